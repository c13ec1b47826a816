namespace Galtaro.Api.Client.Serialization;

using global::Galtaro.Data.Dto.Scheduler;
public partial class SchedulerJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
{
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.DeletedAppointmentDto>> Create_ListDeletedAppointmentDto(global::System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.DeletedAppointmentDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.DeletedAppointmentDto>>? jsonTypeInfo))
        {
            global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.DeletedAppointmentDto>> objectInfo = new()
            {
                ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.DeletedAppointmentDto>(),
                SerializeHandler = ListDeletedAppointmentDtoSerializeHandler,
                PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                TypeClassifierFactory = null
            };
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.DeletedAppointmentDto>, global::Galtaro.Data.Dto.Scheduler.DeletedAppointmentDto>(options, objectInfo);
            jsonTypeInfo.NumberHandling = null;
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    private void ListDeletedAppointmentDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.DeletedAppointmentDto>? value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartArray();
        for (int i = 0; i < value.Count; i++)
        {
            DeletedAppointmentDtoSerializeHandler(writer, value[i]);
        }
        writer.WriteEndArray();
    }

    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.EventFilterRuleDto>> ListEventFilterRuleDto => _ListEventFilterRuleDto ?? (_ListEventFilterRuleDto = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.EventFilterRuleDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.EventFilterRuleDto>)));

    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.EventFilterRuleDto>> Create_ListEventFilterRuleDto(global::System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.EventFilterRuleDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.EventFilterRuleDto>>? jsonTypeInfo))
        {
            global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.EventFilterRuleDto>> objectInfo = new()
            {
                ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.EventFilterRuleDto>(),
                SerializeHandler = ListEventFilterRuleDtoSerializeHandler,
                PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                TypeClassifierFactory = null
            };
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.EventFilterRuleDto>, global::Galtaro.Data.Dto.Scheduler.EventFilterRuleDto>(options, objectInfo);
            jsonTypeInfo.NumberHandling = null;
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    private void ListEventFilterRuleDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.EventFilterRuleDto>? value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartArray();
        for (int i = 0; i < value.Count; i++)
        {
            EventFilterRuleDtoSerializeHandler(writer, value[i]);
        }
        writer.WriteEndArray();
    }

    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.OptimizerSlotDto>> ListOptimizerSlotDto => _ListOptimizerSlotDto ?? (_ListOptimizerSlotDto = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.OptimizerSlotDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.OptimizerSlotDto>)));

    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.OptimizerSlotDto>> Create_ListOptimizerSlotDto(global::System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.OptimizerSlotDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.OptimizerSlotDto>>? jsonTypeInfo))
        {
            global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.OptimizerSlotDto>> objectInfo = new()
            {
                ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.OptimizerSlotDto>(),
                SerializeHandler = ListOptimizerSlotDtoSerializeHandler,
                PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                TypeClassifierFactory = null
            };
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.OptimizerSlotDto>, global::Galtaro.Data.Dto.Scheduler.OptimizerSlotDto>(options, objectInfo);
            jsonTypeInfo.NumberHandling = null;
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    private void ListOptimizerSlotDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.OptimizerSlotDto>? value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartArray();
        for (int i = 0; i < value.Count; i++)
        {
            OptimizerSlotDtoSerializeHandler(writer, value[i]);
        }
        writer.WriteEndArray();
    }

    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.ReoptimizeMoveDto>> ListReoptimizeMoveDto => _ListReoptimizeMoveDto ?? (_ListReoptimizeMoveDto = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.ReoptimizeMoveDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.ReoptimizeMoveDto>)));

    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.ReoptimizeMoveDto>> Create_ListReoptimizeMoveDto(global::System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.ReoptimizeMoveDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.ReoptimizeMoveDto>>? jsonTypeInfo))
        {
            global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.ReoptimizeMoveDto>> objectInfo = new()
            {
                ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.ReoptimizeMoveDto>(),
                SerializeHandler = ListReoptimizeMoveDtoSerializeHandler,
                PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                TypeClassifierFactory = null
            };
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.ReoptimizeMoveDto>, global::Galtaro.Data.Dto.Scheduler.ReoptimizeMoveDto>(options, objectInfo);
            jsonTypeInfo.NumberHandling = null;
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    private void ListReoptimizeMoveDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.ReoptimizeMoveDto>? value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartArray();
        for (int i = 0; i < value.Count; i++)
        {
            ReoptimizeMoveDtoSerializeHandler(writer, value[i]);
        }
        writer.WriteEndArray();
    }

    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.ResourceDto>> ListResourceDto => _ListResourceDto ?? (_ListResourceDto = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.ResourceDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.ResourceDto>)));

    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.ResourceDto>> Create_ListResourceDto(global::System.Text.Json.JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.ResourceDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.ResourceDto>>? jsonTypeInfo))
        {
            global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.ResourceDto>> objectInfo = new()
            {
                ObjectCreator = static () => new global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.ResourceDto>(),
                SerializeHandler = ListResourceDtoSerializeHandler,
                PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                TypeClassifierFactory = null
            };
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.ResourceDto>, global::Galtaro.Data.Dto.Scheduler.ResourceDto>(options, objectInfo);
            jsonTypeInfo.NumberHandling = null;
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    private void ListResourceDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.ResourceDto>? value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartArray();
        for (int i = 0; i < value.Count; i++)
        {
            ResourceDtoSerializeHandler(writer, value[i]);
        }
        writer.WriteEndArray();
    }

    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentDto>> ListSchedulerAppointmentDto => _ListSchedulerAppointmentDto ?? (_ListSchedulerAppointmentDto = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentDto>)));
}
