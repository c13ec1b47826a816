/*
 * Declares a System.Text.Json source-generation context for the pipeline and opportunity DTOs, so
 * that they can be serialized and deserialized without reflection. The System.Text.Json source
 * generator fills in the other half of this empty partial class with type metadata for each type
 * named in a JsonSerializable attribute. Callers hand the context, or one of its generated
 * type-info properties such as those reached through Default, to JsonSerializer or to HTTP JSON
 * helpers. The single options attribute sets the naming and formatting shared by every registered
 * type, so the client's payloads follow one consistent wire shape.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Pipelines;

namespace Galtaro.Api.Client.Serialization
{
    // These options apply to all types registered below: property names are written and matched in
    // camelCase, so a DTO property PipelineId appears on the wire as pipelineId, and output has no
    // indentation or line breaks. Each type the client sends or receives through this context
    // needs its own registration, which is why every List form used as a whole request or response
    // body, along with Dictionary<string, string> and List<string>, is listed separately next to
    // its element type.
    [JsonSourceGenerationOptions(WriteIndented = false, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Pipelines.PipelineDto))]
    [JsonSerializable(typeof(List<Galtaro.Data.Dto.Pipelines.PipelineDto>))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Pipelines.PipelineStageDto))]
    [JsonSerializable(typeof(List<Galtaro.Data.Dto.Pipelines.PipelineStageDto>))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Pipelines.PipelineStageActionDto))]
    [JsonSerializable(typeof(List<Galtaro.Data.Dto.Pipelines.PipelineStageActionDto>))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Pipelines.PipelineTransitionDto))]
    [JsonSerializable(typeof(List<Galtaro.Data.Dto.Pipelines.PipelineTransitionDto>))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Pipelines.PipelineConditionDto))]
    [JsonSerializable(typeof(List<Galtaro.Data.Dto.Pipelines.PipelineConditionDto>))]
    [JsonSerializable(typeof(Dictionary<string, string>))]
    [JsonSerializable(typeof(List<string>))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Pipelines.OpportunityDto))]
    [JsonSerializable(typeof(List<Galtaro.Data.Dto.Pipelines.OpportunityDto>))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Pipelines.OpportunityExternalLinkDto))]
    [JsonSerializable(typeof(List<Galtaro.Data.Dto.Pipelines.OpportunityExternalLinkDto>))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Pipelines.OpportunityLinkDto))]
    [JsonSerializable(typeof(List<Galtaro.Data.Dto.Pipelines.OpportunityLinkDto>))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Pipelines.OpportunityStageHistoryDto))]
    [JsonSerializable(typeof(List<Galtaro.Data.Dto.Pipelines.OpportunityStageHistoryDto>))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Pipelines.OpportunityMoveRequestDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Pipelines.OpportunityPauseRequestDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Pipelines.OpportunityMoveOptionDto))]
    [JsonSerializable(typeof(List<Galtaro.Data.Dto.Pipelines.OpportunityMoveOptionDto>))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Pipelines.OpportunityChangedPayload))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Pipelines.PipelineTemplateDto))]
    [JsonSerializable(typeof(List<Galtaro.Data.Dto.Pipelines.PipelineTemplateDto>))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Pipelines.PipelineTemplatePipelineDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Pipelines.PipelineTemplateStageDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Pipelines.PipelineTemplateRuleDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Pipelines.PipelineTemplateActionDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Pipelines.PipelineTemplateCallQueueDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Pipelines.PipelineCatalogPublishRequestDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Pipelines.PipelineCatalogPublishResultDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Pipelines.AppointmentActivateRequestDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Pipelines.AppointmentActivationDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Pipelines.NextAppointmentDto))]
    public partial class PipelinesJsonContext : JsonSerializerContext
    {
    }
}
