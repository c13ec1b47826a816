using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Pipelines;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// Source-gen context for the Pipelines DTOs.
/// </summary>
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
[JsonSerializable(typeof(PipelineDto))]
[JsonSerializable(typeof(List<PipelineDto>))]
[JsonSerializable(typeof(PipelineStageDto))]
[JsonSerializable(typeof(List<PipelineStageDto>))]
[JsonSerializable(typeof(PipelineStageActionDto))]
[JsonSerializable(typeof(List<PipelineStageActionDto>))]
[JsonSerializable(typeof(PipelineTransitionDto))]
[JsonSerializable(typeof(List<PipelineTransitionDto>))]
[JsonSerializable(typeof(PipelineConditionDto))]
[JsonSerializable(typeof(List<PipelineConditionDto>))]
[JsonSerializable(typeof(Dictionary<string, string>))]
[JsonSerializable(typeof(List<string>))]
[JsonSerializable(typeof(OpportunityDto))]
[JsonSerializable(typeof(List<OpportunityDto>))]
[JsonSerializable(typeof(OpportunityExternalLinkDto))]
[JsonSerializable(typeof(List<OpportunityExternalLinkDto>))]
[JsonSerializable(typeof(OpportunityLinkDto))]
[JsonSerializable(typeof(List<OpportunityLinkDto>))]
[JsonSerializable(typeof(OpportunityStageHistoryDto))]
[JsonSerializable(typeof(List<OpportunityStageHistoryDto>))]
[JsonSerializable(typeof(OpportunityMoveRequestDto))]
[JsonSerializable(typeof(OpportunityPauseRequestDto))]
[JsonSerializable(typeof(OpportunityMoveOptionDto))]
[JsonSerializable(typeof(List<OpportunityMoveOptionDto>))]
[JsonSerializable(typeof(OpportunityChangedPayload))]
[JsonSerializable(typeof(PipelineTemplateDto))]
[JsonSerializable(typeof(List<PipelineTemplateDto>))]
[JsonSerializable(typeof(PipelineTemplatePipelineDto))]
[JsonSerializable(typeof(PipelineTemplateStageDto))]
[JsonSerializable(typeof(PipelineTemplateRuleDto))]
[JsonSerializable(typeof(PipelineTemplateActionDto))]
[JsonSerializable(typeof(PipelineTemplateMessageDto))]
[JsonSerializable(typeof(PipelineTemplateCallQueueDto))]
[JsonSerializable(typeof(PipelineTemplateCallOutcomeDto))]
[JsonSerializable(typeof(PipelineCatalogPublishRequestDto))]
[JsonSerializable(typeof(PipelineCatalogPublishResultDto))]
[JsonSerializable(typeof(AppointmentActivateRequestDto))]
[JsonSerializable(typeof(AppointmentActivationDto))]
[JsonSerializable(typeof(NextAppointmentDto))]
public partial class PipelinesJsonContext : JsonSerializerContext
{
}
