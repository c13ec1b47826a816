using System.Collections.Frozen;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.Maintenance;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Payments;
using Galtaro.Data.Dto.Shared;
using Galtaro.Data.Dto.Taxes;
namespace Galtaro.Api.Client.Serialization;

#pragma warning disable CS0162
#pragma warning disable CS0219
#pragma warning disable CS1591
#pragma warning disable CS8073
#pragma warning disable IL2026
#pragma warning disable IL3050
#pragma warning disable SYSLIB1220
#pragma warning disable SYSLIB1222

[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false, GenerationMode = JsonSourceGenerationMode.Default)]
[JsonSerializable(typeof(NamedLookupDto))]
[JsonSerializable(typeof(List<NamedLookupDto>))]
[JsonSerializable(typeof(TaxAuthorityDto))]
[JsonSerializable(typeof(List<TaxAuthorityDto>))]
[JsonSerializable(typeof(ReturnReasonDto))]
[JsonSerializable(typeof(List<ReturnReasonDto>))]
[JsonSerializable(typeof(CommissionTypeDto))]
[JsonSerializable(typeof(List<CommissionTypeDto>))]
[JsonSerializable(typeof(CommissionDto))]
[JsonSerializable(typeof(List<CommissionDto>))]
[JsonSerializable(typeof(EmployeeCommissionDto))]
[JsonSerializable(typeof(List<EmployeeCommissionDto>))]
[JsonSerializable(typeof(EmployeeCommissionAssignmentDto))]
[JsonSerializable(typeof(OrderRoleAdminDto))]
[JsonSerializable(typeof(List<OrderRoleAdminDto>))]
[JsonSerializable(typeof(EventColorAssignmentDto))]
[JsonSerializable(typeof(List<EventColorAssignmentDto>))]
[JsonSerializable(typeof(EventTypeColorApplyResultDto))]
[JsonSerializable(typeof(OrderTypeMaintenanceDto))]
[JsonSerializable(typeof(OrderTypeMaintenanceOptionsDto))]
[JsonSerializable(typeof(OrderTypeRoleAssignmentDto))]
[JsonSerializable(typeof(List<OrderTypeRoleAssignmentDto>))]
[JsonSerializable(typeof(EntityValueSourceDto))]
[JsonSerializable(typeof(List<EntityValueSourceDto>))]
[JsonSerializable(typeof(DescribedLookupDto))]
[JsonSerializable(typeof(List<DescribedLookupDto>))]
[JsonSerializable(typeof(CountyAdminDto))]
[JsonSerializable(typeof(List<CountyAdminDto>))]
[JsonSerializable(typeof(RelationshipTypeAdminDto))]
[JsonSerializable(typeof(List<RelationshipTypeAdminDto>))]
[JsonSerializable(typeof(EntityTagAdminDto))]
[JsonSerializable(typeof(List<EntityTagAdminDto>))]
[JsonSerializable(typeof(BatteryShippingTierAdminDto))]
[JsonSerializable(typeof(List<BatteryShippingTierAdminDto>))]
[JsonSerializable(typeof(SourceAdminDto))]
[JsonSerializable(typeof(List<SourceAdminDto>))]
[JsonSerializable(typeof(EventRoleAdminDto))]
[JsonSerializable(typeof(List<EventRoleAdminDto>))]
[JsonSerializable(typeof(EventRoleOrderRoleAdminDto))]
[JsonSerializable(typeof(List<EventRoleOrderRoleAdminDto>))]
[JsonSerializable(typeof(EventStatusGroupAdminDto))]
[JsonSerializable(typeof(List<EventStatusGroupAdminDto>))]
[JsonSerializable(typeof(EventFlexibilityAdminDto))]
[JsonSerializable(typeof(List<EventFlexibilityAdminDto>))]
[JsonSerializable(typeof(OrderTermAdminDto))]
[JsonSerializable(typeof(List<OrderTermAdminDto>))]
[JsonSerializable(typeof(PriceMultiplierAdminDto))]
[JsonSerializable(typeof(List<PriceMultiplierAdminDto>))]
[JsonSerializable(typeof(ProductFilterAdminDto))]
[JsonSerializable(typeof(List<ProductFilterAdminDto>))]
[JsonSerializable(typeof(PostalCodeAdminDto))]
[JsonSerializable(typeof(List<PostalCodeAdminDto>))]
[JsonSerializable(typeof(PostalCodeLocationAdminDto))]
[JsonSerializable(typeof(List<PostalCodeLocationAdminDto>))]
[JsonSerializable(typeof(ScheduleGroupAdminDto))]
[JsonSerializable(typeof(List<ScheduleGroupAdminDto>))]
[JsonSerializable(typeof(ScheduleGroupPostalCodeDto))]
[JsonSerializable(typeof(List<ScheduleGroupPostalCodeDto>))]
[JsonSerializable(typeof(EventItemAdminDto))]
[JsonSerializable(typeof(List<EventItemAdminDto>))]
[JsonSerializable(typeof(EventPlanAdminDto))]
[JsonSerializable(typeof(List<EventPlanAdminDto>))]
[JsonSerializable(typeof(EventPlanItemAdminDto))]
[JsonSerializable(typeof(List<EventPlanItemAdminDto>))]
[JsonSerializable(typeof(PaymentMethodAdminDto))]
[JsonSerializable(typeof(List<PaymentMethodAdminDto>))]
[JsonSerializable(typeof(SkillDto))]
[JsonSerializable(typeof(List<SkillDto>))]
[JsonSerializable(typeof(EntitySkillDto))]
[JsonSerializable(typeof(List<EntitySkillDto>))]
[JsonSerializable(typeof(EntitySkillAssignmentDto))]
[System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "11.0.15.3018")]
public partial class LookupAdminJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
{
    public JsonTypeInfo<decimal> Decimal => field ??= (JsonTypeInfo<decimal>)Options.GetTypeInfo(typeof(decimal));
    private JsonTypeInfo<decimal> Create_Decimal(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<decimal>(options, out JsonTypeInfo<decimal> jsonTypeInfo))
        {
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<decimal>(options, JsonMetadataServices.DecimalConverter);
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    public JsonTypeInfo<decimal?> NullableDecimal => field ??= (JsonTypeInfo<decimal?>)Options.GetTypeInfo(typeof(decimal?));
    private JsonTypeInfo<decimal?> Create_NullableDecimal(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<decimal?>(options, out JsonTypeInfo<decimal?> jsonTypeInfo))
        {
            JsonConverter jsonConverter = JsonMetadataServices.GetNullableConverter<decimal>(options);
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<decimal?>(options, jsonConverter);
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    public JsonTypeInfo<List<EventColorAssignmentDto>> ListEventColorAssignmentDto => field ??= (JsonTypeInfo<List<EventColorAssignmentDto>>)Options.GetTypeInfo(typeof(List<EventColorAssignmentDto>));
    private JsonTypeInfo<List<EventColorAssignmentDto>> Create_ListEventColorAssignmentDto(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<List<EventColorAssignmentDto>>(options, out JsonTypeInfo<List<EventColorAssignmentDto>> jsonTypeInfo))
        {
            JsonCollectionInfoValues<List<EventColorAssignmentDto>> values = new JsonCollectionInfoValues<List<EventColorAssignmentDto>>
            {
                ObjectCreator = () => new List<EventColorAssignmentDto>(),
                SerializeHandler = ListEventColorAssignmentDtoSerializeHandler,
                PolymorphismOptions = new JsonPolymorphismOptions(),
                TypeClassifierFactory = null
            };
            jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<EventColorAssignmentDto>, EventColorAssignmentDto>(options, values);
            jsonTypeInfo.NumberHandling = default(JsonNumberHandling?);
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    private void ListEventColorAssignmentDtoSerializeHandler(Utf8JsonWriter writer, List<EventColorAssignmentDto> value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartArray();
        for (int i = 0; i < value.Count; i++)
        {
            EventColorAssignmentDtoSerializeHandler(writer, value[i]);
        }
        writer.WriteEndArray();
    }

    public JsonTypeInfo<List<EventTypeDto>> ListEventTypeDto => field ??= (JsonTypeInfo<List<EventTypeDto>>)Options.GetTypeInfo(typeof(List<EventTypeDto>));
    private JsonTypeInfo<List<EventTypeDto>> Create_ListEventTypeDto(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<List<EventTypeDto>>(options, out JsonTypeInfo<List<EventTypeDto>> jsonTypeInfo))
        {
            JsonCollectionInfoValues<List<EventTypeDto>> values = new JsonCollectionInfoValues<List<EventTypeDto>>
            {
                ObjectCreator = () => new List<EventTypeDto>(),
                SerializeHandler = ListEventTypeDtoSerializeHandler,
                PolymorphismOptions = new JsonPolymorphismOptions(),
                TypeClassifierFactory = null
            };
            jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<EventTypeDto>, EventTypeDto>(options, values);
            jsonTypeInfo.NumberHandling = default(JsonNumberHandling?);
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    private void ListEventTypeDtoSerializeHandler(Utf8JsonWriter writer, List<EventTypeDto> value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartArray();
        for (int i = 0; i < value.Count; i++)
        {
            EventTypeDtoSerializeHandler(writer, value[i]);
        }
        writer.WriteEndArray();
    }

    public JsonTypeInfo<List<BatteryShippingTierAdminDto>> ListBatteryShippingTierAdminDto => field ??= (JsonTypeInfo<List<BatteryShippingTierAdminDto>>)Options.GetTypeInfo(typeof(List<BatteryShippingTierAdminDto>));
    private JsonTypeInfo<List<BatteryShippingTierAdminDto>> Create_ListBatteryShippingTierAdminDto(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<List<BatteryShippingTierAdminDto>>(options, out JsonTypeInfo<List<BatteryShippingTierAdminDto>> jsonTypeInfo))
        {
            JsonCollectionInfoValues<List<BatteryShippingTierAdminDto>> values = new JsonCollectionInfoValues<List<BatteryShippingTierAdminDto>>
            {
                ObjectCreator = () => new List<BatteryShippingTierAdminDto>(),
                SerializeHandler = ListBatteryShippingTierAdminDtoSerializeHandler,
                PolymorphismOptions = new JsonPolymorphismOptions(),
                TypeClassifierFactory = null
            };
            jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<BatteryShippingTierAdminDto>, BatteryShippingTierAdminDto>(options, values);
            jsonTypeInfo.NumberHandling = default(JsonNumberHandling?);
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    private void ListBatteryShippingTierAdminDtoSerializeHandler(Utf8JsonWriter writer, List<BatteryShippingTierAdminDto> value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartArray();
        for (int i = 0; i < value.Count; i++)
        {
            BatteryShippingTierAdminDtoSerializeHandler(writer, value[i]);
        }
        writer.WriteEndArray();
    }

    public JsonTypeInfo<List<CountyAdminDto>> ListCountyAdminDto => field ??= (JsonTypeInfo<List<CountyAdminDto>>)Options.GetTypeInfo(typeof(List<CountyAdminDto>));
    private JsonTypeInfo<List<CountyAdminDto>> Create_ListCountyAdminDto(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<List<CountyAdminDto>>(options, out JsonTypeInfo<List<CountyAdminDto>> jsonTypeInfo))
        {
            JsonCollectionInfoValues<List<CountyAdminDto>> values = new JsonCollectionInfoValues<List<CountyAdminDto>>
            {
                ObjectCreator = () => new List<CountyAdminDto>(),
                SerializeHandler = ListCountyAdminDtoSerializeHandler,
                PolymorphismOptions = new JsonPolymorphismOptions(),
                TypeClassifierFactory = null
            };
            jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<CountyAdminDto>, CountyAdminDto>(options, values);
            jsonTypeInfo.NumberHandling = default(JsonNumberHandling?);
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    private void ListCountyAdminDtoSerializeHandler(Utf8JsonWriter writer, List<CountyAdminDto> value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartArray();
        for (int i = 0; i < value.Count; i++)
        {
            CountyAdminDtoSerializeHandler(writer, value[i]);
        }
        writer.WriteEndArray();
    }

    public JsonTypeInfo<List<DescribedLookupDto>> ListDescribedLookupDto => field ??= (JsonTypeInfo<List<DescribedLookupDto>>)Options.GetTypeInfo(typeof(List<DescribedLookupDto>));
    private JsonTypeInfo<List<DescribedLookupDto>> Create_ListDescribedLookupDto(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<List<DescribedLookupDto>>(options, out JsonTypeInfo<List<DescribedLookupDto>> jsonTypeInfo))
        {
            JsonCollectionInfoValues<List<DescribedLookupDto>> values = new JsonCollectionInfoValues<List<DescribedLookupDto>>
            {
                ObjectCreator = () => new List<DescribedLookupDto>(),
                SerializeHandler = ListDescribedLookupDtoSerializeHandler,
                PolymorphismOptions = new JsonPolymorphismOptions(),
                TypeClassifierFactory = null
            };
            jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<DescribedLookupDto>, DescribedLookupDto>(options, values);
            jsonTypeInfo.NumberHandling = default(JsonNumberHandling?);
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
}
#pragma warning restore CS0162
#pragma warning restore CS0219
#pragma warning restore CS1591
#pragma warning restore CS8073
#pragma warning restore IL2026
#pragma warning restore IL3050
#pragma warning restore SYSLIB1220
#pragma warning restore SYSLIB1222
