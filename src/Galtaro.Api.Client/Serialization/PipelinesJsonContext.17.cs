/*
 * Provides compile-time System.Text.Json metadata for the pipeline, opportunity, template, catalog
 * and appointment DTOs, plus their list forms. The source generator fills in this partial class,
 * including a static Default instance and one typed property per listed type. Callers pass one of
 * these to JsonSerializer so that no reflection is needed at run time.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Pipelines;

namespace Galtaro.Api.Client.Serialization;

// These options apply to every listed type: output has no indentation, and a property named
// StageName is written as stageName. Dictionary keys are left as they are, because only
// DictionaryKeyPolicy would rename them. Types reached through DTO properties are generated
// automatically. A new DTO or collection shape that is serialized directly must get its own
// JsonSerializable entry, or serializing it through this context fails.
[JsonSourceGenerationOptions(
    WriteIndented = false,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
    GenerationMode = JsonSourceGenerationMode.Default)]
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
