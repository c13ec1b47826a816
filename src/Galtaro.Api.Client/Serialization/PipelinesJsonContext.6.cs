/*
 * Provides compile-time System.Text.Json metadata for the pipeline, opportunity,
 * pipeline-template, catalog-publish and appointment DTOs, so callers can serialize these payloads
 * through the generated type info instead of runtime reflection. Each attribute below registers
 * one root type. Most DTOs are registered both alone and as a List, so collection responses have
 * their own generated metadata.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Generic;
using Galtaro.Data.Dto.Pipelines;

namespace Galtaro.Api.Client.Serialization;


// Default mode generates both metadata and the fast-path writer. Property names are camelCased for
// every type in this context, and output has no whitespace. A type is covered only if it is listed
// here or reached through a registered type's properties. For example,
// List<OpportunityMoveRequestDto> would need its own attribute before the context could serialize
// it as a root. The source generator fills in the rest of this partial class.
[JsonSourceGenerationOptions(
    GenerationMode = JsonSourceGenerationMode.Default,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
    WriteIndented = false)]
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
