#nullable enable annotations

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Galtaro.Api.Client.Serialization
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "11.0.15.3018")]
    [JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Default, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntitySearchResultDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntitySearchResultDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntitySearchRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityViewHistoryDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityViewHistoryDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityFilterLiteDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.NegatableIdDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.NegatableIdDto>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.NegatableIdDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.CurrentEntityDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityUpdateResult))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.PersonUpsertResult))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.PersonDeleteResult))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityPersonDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityIntakeDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityAddressDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityAddressDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.AutoGeocodeSettingDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.AddressResolveResultDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.AddressCandidateDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.AddressCandidateDto>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.AddressCandidateDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.AddressGeocodeUpdateDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.SearchRecipientsRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.SearchRecipientsResultDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.SearchRecipientDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.SearchRecipientDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityContactDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.ContactTagDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.ContactTagDto>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.ContactTagDto>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<int>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<int>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityCustomFieldDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.CustomerPromotionDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.CustomerCardDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.VendorCardDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EmployeeCardDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityRelationshipDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityRelationshipDto>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityRelationshipDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityRelationshipTypeDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityRelationshipTypeDto>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityRelationshipTypeDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityRelationshipUpsertDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.CustomFields.CustomFieldLinkDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.CustomFields.CustomFieldDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.CustomFields.CustomFieldValueDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.CustomFields.CustomListFieldValueDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomListFieldValueDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.CustomFields.CustomFieldLookupDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldLookupDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.CustomFields.CustomFieldTemplateDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.CustomFieldTemplateDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.CustomFields.FilterAdminDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.FilterAdminDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.CustomFields.EntityFilterRuleDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.CustomFields.EntityFilterRuleDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.CreateEntityResponseDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityDuplicateCandidateDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityDuplicateCandidateDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.DuplicateContactDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.DuplicateContactDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.Entities.EntityTimelineItemDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityTimelineItemDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.TimelineEventParticipantDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.TimelineEventParticipantDto>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.MessageAttachmentDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityEquipmentDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityEquipmentDto>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityEquipmentDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EquipmentMaintenanceDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EquipmentServiceHistoryDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.UpdateEquipmentMaintenanceScheduleRequest))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.SetEquipmentInactiveRequest))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedEntitySearchRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedSearchTokenDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Search.SearchColumnValuesDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedEntitySearchResultDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedEntitySearchRowDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityContactDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityPersonDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedCustomFieldSearchRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedCustomFieldSearchResultDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedCustomFieldSearchRowDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityMergeRequest))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityMergePreviewDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityMergeTableCountDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityMergeTableCountDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityMergeHistoryDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityMergeHistoryDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.EntityMergeUndoResultDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto>))]
    public partial class EntityJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        private void CustomerPaymentAccountDtoSerializeHandler(System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_id, value.Id);
            writer.WriteNumber(PropName_entityId, value.EntityId);
            writer.WriteNumber(PropName_paymentMethodId, value.PaymentMethodId);
            writer.WriteString(PropName_name, value.Name);
            writer.WriteString(PropName_accountNumberMasked, value.AccountNumberMasked);
            writer.WriteString(PropName_accountNumber, value.AccountNumber);
            writer.WriteString(PropName_routingNumber, value.RoutingNumber);
            writer.WriteBoolean(PropName_isDefault, value.IsDefault);
            writer.WritePropertyName(PropName_expirationDate);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ExpirationDate, DateOnly);
            writer.WritePropertyName(PropName_paymentMethod);
            this.PaymentMethodDtoSerializeHandler(writer, value.PaymentMethod);
            writer.WriteBoolean(PropName_ccFeeApplies, value.CcFeeApplies);
            writer.WriteEndObject();
        }

        [UnconditionalSuppressMessage("ReflectionAnalysis", "IL3050:RequiresDynamicCode", Justification = "The statically generated context has source-gen-supported metadata for this type.")]
        public JsonTypeInfo<global::Galtaro.Data.Dto.Entities.CustomerPromotionDto> CustomerPromotionDto
        {
            get => field ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Entities.CustomerPromotionDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Entities.CustomerPromotionDto));
        }

        private JsonTypeInfo<global::Galtaro.Data.Dto.Entities.CustomerPromotionDto> Create_CustomerPromotionDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Entities.CustomerPromotionDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Entities.CustomerPromotionDto>? jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Galtaro.Data.Dto.Entities.CustomerPromotionDto> objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Entities.CustomerPromotionDto>()
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Entities.CustomerPromotionDto(),
                    PropertyMetadataInitializer = _ => CustomerPromotionDtoPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.CustomerPromotionDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = CustomerPromotionDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Entities.CustomerPromotionDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static JsonPropertyInfo[] CustomerPromotionDtoPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[5];
            JsonPropertyInfoValues<global::System.Int32> info0 = new JsonPropertyInfoValues<global::System.Int32>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.CustomerPromotionDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.CustomerPromotionDto)obj).Id,
                Setter = static (obj, value) => __set_CustomerPromotionDto_Id((global::Galtaro.Data.Dto.Entities.CustomerPromotionDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.CustomerPromotionDto).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.Int32), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            JsonPropertyInfoValues<global::System.Int32> info1 = new JsonPropertyInfoValues<global::System.Int32>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.CustomerPromotionDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.CustomerPromotionDto)obj).EntityId,
                Setter = static (obj, value) => __set_CustomerPromotionDto_EntityId((global::Galtaro.Data.Dto.Entities.CustomerPromotionDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EntityId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.CustomerPromotionDto).GetProperty("EntityId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.Int32), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            JsonPropertyInfoValues<global::System.Int32> info2 = new JsonPropertyInfoValues<global::System.Int32>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.CustomerPromotionDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.CustomerPromotionDto)obj).PromotionId,
                Setter = static (obj, value) => __set_CustomerPromotionDto_PromotionId((global::Galtaro.Data.Dto.Entities.CustomerPromotionDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PromotionId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.CustomerPromotionDto).GetProperty("PromotionId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.Int32), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);
            JsonPropertyInfoValues<global::System.String> info3 = new JsonPropertyInfoValues<global::System.String>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.CustomerPromotionDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.CustomerPromotionDto)obj).PromotionCode!,
                Setter = static (obj, value) => __set_CustomerPromotionDto_PromotionCode((global::Galtaro.Data.Dto.Entities.CustomerPromotionDto)obj, value!),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PromotionCode",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.CustomerPromotionDto).GetProperty("PromotionCode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.String), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;
            JsonPropertyInfoValues<global::System.DateTime> info4 = new JsonPropertyInfoValues<global::System.DateTime>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.CustomerPromotionDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.CustomerPromotionDto)obj).PromotionDate,
                Setter = static (obj, value) => __set_CustomerPromotionDto_PromotionDate((global::Galtaro.Data.Dto.Entities.CustomerPromotionDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PromotionDate",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.CustomerPromotionDto).GetProperty("PromotionDate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.DateTime), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);
            return properties;
        }
    }
}
