#pragma warning disable CS1591

namespace Galtaro.Api.Client.Serialization
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "11.0.15.3018")]
    [global::System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(global::System.Text.Json.JsonSerializerDefaults.General, PropertyNamingPolicy = global::System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase)]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.OrderInformationDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.Actions.OrderActionConfigDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Orders.Actions.OrderActionConfigDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.Actions.OrderItemImportPreviewRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.Actions.OrderItemImportPreviewDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.Actions.OrderItemImportCommitRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.Actions.OrderItemImportResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.OrderListItemDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Orders.OrderListItemDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Orders.OrderListItemDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.NewOrderRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.OrderPatchRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.OrderItemPatchRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.UpsellFilterDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.AddOrderItemRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.ReplaceOrderItemProductRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.AddOrderPaymentRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.OrderPaymentDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Orders.OrderPaymentDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.OrderCommissionDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Orders.OrderCommissionDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.CommissionPayrollEmployeeDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Orders.CommissionPayrollEmployeeDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.CommissionPayrollLineDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Orders.CommissionPayrollLineDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.CommissionPayrollDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.CommissionPayrollStampRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.CommissionPayrollUnstampRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.CommissionPayrollResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.OrderPostResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.OrderDeleteResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.EventOrderLinkResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.ReturnConfigOptionsDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.OrderItemReturnDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.ConfigureBatteryPlanDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.PetContainment.ConfigureBatteryPlanOptionsDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.OrderEntityDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.OrderRoleDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Orders.OrderRoleDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.AddOrderEntityRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.OrderEntityPatchRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.OrderTypeDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.OrderTermDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.OrderCategoryDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.AccountingClassDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.InvoiceDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(string))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<string>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.AvailableSerialDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Orders.AvailableSerialDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.OrderStatusDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.Search.AdvancedOrderSearchRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedSearchTokenDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.Search.AdvancedOrderSearchResultDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.Search.AdvancedOrderSearchRowDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.Search.AdvancedOrderRoleEntityDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusChangeRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto>))]
    public partial class OrderJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] EntityLiteDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[7];
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Int32>(
                options,
                new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Int32>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.EntityLiteDto),
                    Converter = null,
                    Getter = static obj => ((global::Galtaro.Data.Dto.Entities.EntityLiteDto)obj).Id,
                    Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Entities.EntityLiteDto)obj).Id = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "Id",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.EntityLiteDto).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Array.Empty<global::System.Type>(), null),
                });
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Int32?>(
                options,
                new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Int32?>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.EntityLiteDto),
                    Converter = null,
                    Getter = static obj => ((global::Galtaro.Data.Dto.Entities.EntityLiteDto)obj).PricePlanId,
                    Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Entities.EntityLiteDto)obj).PricePlanId = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "PricePlanId",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.EntityLiteDto).GetProperty("PricePlanId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32?), global::System.Array.Empty<global::System.Type>(), null),
                });
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(
                options,
                new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.EntityLiteDto),
                    Converter = null,
                    Getter = static obj => ((global::Galtaro.Data.Dto.Entities.EntityLiteDto)obj).Name,
                    Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Entities.EntityLiteDto)obj).Name = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "Name",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.EntityLiteDto).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null),
                });
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(
                options,
                new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.EntityLiteDto),
                    Converter = null,
                    Getter = static obj => ((global::Galtaro.Data.Dto.Entities.EntityLiteDto)obj).FileAs,
                    Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Entities.EntityLiteDto)obj).FileAs = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "FileAs",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.EntityLiteDto).GetProperty("FileAs", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null),
                });
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(
                options,
                new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.EntityLiteDto),
                    Converter = null,
                    Getter = static obj => ((global::Galtaro.Data.Dto.Entities.EntityLiteDto)obj).IsInactive,
                    Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Entities.EntityLiteDto)obj).IsInactive = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "IsInactive",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.EntityLiteDto).GetProperty("IsInactive", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Boolean), global::System.Array.Empty<global::System.Type>(), null),
                });
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string[]>(
                options,
                new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string[]>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.EntityLiteDto),
                    Converter = null,
                    Getter = static obj => ((global::Galtaro.Data.Dto.Entities.EntityLiteDto)obj).Matches,
                    Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Entities.EntityLiteDto)obj).Matches = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "Matches",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.EntityLiteDto).GetProperty("Matches", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.String[]), global::System.Array.Empty<global::System.Type>(), null),
                });
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string[]>(
                options,
                new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string[]>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.EntityLiteDto),
                    Converter = null,
                    Getter = static obj => ((global::Galtaro.Data.Dto.Entities.EntityLiteDto)obj).NameMatches,
                    Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Entities.EntityLiteDto)obj).NameMatches = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "NameMatches",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.EntityLiteDto).GetProperty("NameMatches", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.String[]), global::System.Array.Empty<global::System.Type>(), null),
                });
            return properties;
        }

        private void EntityLiteDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Entities.EntityLiteDto? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_id, value.Id);
            writer.WritePropertyName(PropName_pricePlanId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.PricePlanId, NullableInt32);
            writer.WriteString(PropName_name, value.Name);
            writer.WriteString(PropName_fileAs, value.FileAs);
            writer.WriteBoolean(PropName_isInactive, value.IsInactive);
            writer.WritePropertyName(PropName_matches);
            StringArraySerializeHandler(writer, value.Matches);
            writer.WritePropertyName(PropName_nameMatches);
            StringArraySerializeHandler(writer, value.NameMatches);
            writer.WriteEndObject();
        }

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto> AdvancedEntityAddressDto => _AdvancedEntityAddressDto ?? (_AdvancedEntityAddressDto = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto)));

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto> Create_AdvancedEntityAddressDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => AdvancedEntityAddressDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = AdvancedEntityAddressDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
#pragma warning restore CS1591
