using System.Collections.Generic;

using Galtaro.Data.Dto.Tenants.Enums;

namespace Galtaro.Data.Dto.Pipelines;

/// <summary>
/// A reusable package of pipeline blueprints — the pipelines themselves plus the SMS/email messages they reference.
/// </summary>
public class PipelineTemplateDto
{
    /// <summary>
    /// Whether this is a built-in template the product ships, as opposed to one saved by a tenant.
    /// </summary>
    public bool IsCatalog
    {
        // Only this flag tells a product-shipped template from one a tenant saved, since nothing
        // else on the class differs between the two. It defaults to false, so a template built or
        // deserialized without it set is treated as tenant-saved.
        get; set;
    }


    /// <summary>
    /// The template's stable key.
    /// </summary>
    public string Key { get; set; } = string.Empty;
    /// <summary>
    /// The template's display name.
    /// </summary>
    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// Free text describing what the template sets up.
    /// </summary>
    public string Description { get; set; } = string.Empty;
    /// <summary>
    /// The pipelines the template creates.
    /// </summary>
    public List<PipelineTemplatePipelineDto> Pipelines { get; set; } = new();
    /// <summary>
    /// The SMS and email messages the templated stages send, one copy per template however many pipelines use them.
    /// </summary>
    public List<PipelineTemplateMessageDto> MessageTemplates { get; set; } = new();
    /// <summary>
    /// Free-text capability tags the template expects the target tenant to have.
    /// </summary>
    public List<string> Capabilities { get; set; } = new();
}

/// <summary>
/// One message a template ships: an SMS body, an email, or both.
/// </summary>
public class PipelineTemplateMessageDto
{
    /// <summary>
    /// The message's stable token within its provider type ('sms' or 'email'), referenced by the template's send-message
    /// actions.
    /// </summary>
    public string Key { get; set; } = string.Empty;
    /// <summary>
    /// The name given to the tenant's copy.
    /// </summary>
    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// The provider type the message is sent through ('sms' or 'email').
    /// </summary>
    public string ProviderKey { get; set; } = string.Empty;
    /// <summary>
    /// The copy's description, when it has one.
    /// </summary>
    public string? Description { get; set; }
    /// <summary>
    /// With an SMS provider key: the SMS body.
    /// </summary>
    public string? SmsBody { get; set; }
    /// <summary>
    /// With an email provider key: the email subject.
    /// </summary>
    public string? EmailSubject { get; set; }
    /// <summary>
    /// With an email provider key: the email body.
    /// </summary>
    public string? EmailBody { get; set; }

    /// <summary>
    /// The tenant capability this message tests, or <c>null</c> when the message has one plain version. When set, the
    /// <c>SmsBodyWithout</c>/<c>EmailBodyWithout</c> fields hold the version for a tenant that lacks the capability.
    /// </summary>
    public CapabilityEnum? WithoutCapability { get; set; }
    /// <summary>
    /// The SMS body used where the tenant lacks the capability named by <see cref="WithoutCapability"/>.
    /// </summary>
    public string? SmsBodyWithout { get; set; }
    /// <summary>
    /// The email body used where the tenant lacks the capability named by <see cref="WithoutCapability"/>.
    /// </summary>
    public string? EmailBodyWithout { get; set; }
}

/// <summary>
/// One pipeline a template creates on apply.
/// </summary>
public class PipelineTemplatePipelineDto
{
    /// <summary>
    /// The pipeline's name on the tenant.
    /// </summary>
    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// Free text describing the pipeline.
    /// </summary>
    public string? Description { get; set; }
    /// <summary>
    /// Color dot for the pipeline's cards.
    /// </summary>
    public int Color { get; set; }
    /// <summary>
    /// What kind of record the pipeline tracks.
    /// </summary>
    public PipelineSubjectEnum Subject { get; set; } = PipelineSubjectEnum.Customer;
    /// <summary>
    /// The pipeline's call-queue section, when it has one.
    /// </summary>
    public PipelineTemplateCallQueueDto? CallQueue { get; set; }
    /// <summary>
    /// The pipeline's entry query key, when it has one.
    /// </summary>
    public string? EntryQueryKey { get; set; }
    /// <summary>
    /// The pipeline's stages, in order.
    /// </summary>
    public List<PipelineTemplateStageDto> Stages { get; set; } = new();
    /// <summary>
    /// The pipeline's transitions.
    /// </summary>
    public List<PipelineTemplateRuleDto> Rules { get; set; } = new();
}

/// <summary>
/// The call-queue section of a template's pipeline.
/// </summary>
public class PipelineTemplateCallQueueDto
{
    /// <summary>
    /// The stage a call outcome sends the record to, by name.
    /// </summary>
    public string Stage { get; set; } = string.Empty;
    /// <summary>
    /// Free text describing the queue.
    /// </summary>
    public string Description { get; set; } = string.Empty;
    /// <summary>
    /// Whether the call queue offers a renew outcome alongside its own outcomes.
    /// </summary>
    public bool IncludeRenew { get; set; }
    /// <summary>
    /// The call queue's outcomes.
    /// </summary>
    public List<PipelineTemplateCallOutcomeDto> Outcomes { get; set; } = new();
}

/// <summary>
/// One outcome of a template's call queue.
/// </summary>
public class PipelineTemplateCallOutcomeDto
{
    /// <summary>
    /// The outcome's name.
    /// </summary>
    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// Whether a call ending in this outcome counts as a contact attempt on the dialled number.
    /// </summary>
    public bool CountsAsContactAttempt { get; set; }
    /// <summary>
    /// How many days the number is held back from being dialled again after this outcome.
    /// </summary>
    public int? SnoozeDays { get; set; }
    /// <summary>
    /// The provider's cancel-reason verb for this outcome.
    /// </summary>
    public string? ProviderCancelReason { get; set; }
    /// <summary>
    /// The stage this outcome sends the record to, by name, overriding the one the call queue itself names.
    /// </summary>
    public string? MovesTo { get; set; }
}

/// <summary>
/// One stage a template's pipeline carries, referenced by name.
/// </summary>
public class PipelineTemplateStageDto
{
    /// <summary>
    /// The stage's name — a cross-reference target for this template's transitions and call-queue references.
    /// </summary>
    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// Open, won or lost.
    /// </summary>
    public PipelineStageKindEnum Kind { get; set; } = PipelineStageKindEnum.Open;
    /// <summary>
    /// Free text describing the stage.
    /// </summary>
    public string? Description { get; set; }
    /// <summary>
    /// The customer fields this stage needs populated before a record can be in it.
    /// </summary>
    public List<string> RequiredFields { get; set; } = new();
    /// <summary>
    /// The won-value estimate this stage stands for, as a 0–1 fraction.
    /// </summary>
    public decimal? Probability { get; set; }
    /// <summary>
    /// Color dot for the stage's column header.
    /// </summary>
    public int Color { get; set; }
    /// <summary>
    /// Horizontal position on the designer canvas.
    /// </summary>
    public int? DesignerX { get; set; }
    /// <summary>
    /// Vertical position on the designer canvas.
    /// </summary>
    public int? DesignerY { get; set; }
    /// <summary>
    /// The actions the stage runs, in order.
    /// </summary>
    public List<PipelineTemplateActionDto> Actions { get; set; } = new();
}

/// <summary>
/// One stage action a template's pipeline declares.
/// </summary>
public class PipelineTemplateActionDto
{
    /// <summary>
    /// What the action does.
    /// </summary>
    public PipelineStageActionTypeEnum ActionType { get; set; }
    /// <summary>
    /// The action's settings.
    /// </summary>
    public Dictionary<string, string> Config { get; set; } = new();
}

/// <summary>
/// One transition a template's pipeline declares, with its stages referenced by name.
/// </summary>
public class PipelineTemplateRuleDto
{
    /// <summary>
    /// The rule's name, when it has one.
    /// </summary>
    public string? Name { get; set; }
    /// <summary>
    /// What fires the transition.
    /// </summary>
    public PipelineTriggerTypeEnum TriggerType { get; set; }
    /// <summary>
    /// Whether the transition is also offered as a manual move.
    /// </summary>
    public bool AllowManual { get; set; }
    /// <summary>
    /// The trigger's settings.
    /// </summary>
    public Dictionary<string, string> Config { get; set; } = new();
    /// <summary>
    /// The destination stage, by name.
    /// </summary>
    public string To { get; set; } = string.Empty;
    /// <summary>
    /// The source stage, by name, or null for any-stage.
    /// </summary>
    public string? From { get; set; }
    /// <summary>
    /// When false the transition is disabled.
    /// </summary>
    public bool IsActive { get; set; } = true;
    /// <summary>
    /// The conditions that must all hold for the rule to fire. Empty when the rule has no conditions.
    /// </summary>
    public List<PipelineConditionDto> Conditions { get; set; } = new();
}
