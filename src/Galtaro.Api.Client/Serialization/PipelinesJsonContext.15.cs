using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Pipelines;

namespace Galtaro.Api.Client.Serialization
{
	// Source-generated serializer metadata for the Pipelines API DTOs, so that
	// serialization works without reflection in trimmed builds. Property names
	// are written in camelCase and output is not indented.
	[JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Default, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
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
	public partial class PipelinesJsonContext : JsonSerializerContext { }
}
