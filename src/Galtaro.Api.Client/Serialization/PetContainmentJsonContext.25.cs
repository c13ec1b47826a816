#pragma warning disable
namespace Galtaro.Api.Client.Serialization
{
    using global::System;
    using global::System.Buffers;
    using global::System.Buffers.Text;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Collections.Immutable;
    using global::System.Diagnostics;
    using global::System.Globalization;
    using global::System.Linq;
    using global::System.Reflection;
    using global::System.Runtime.Serialization;
    using global::System.Text;
    using global::System.Text.Encodings.Web;
    using global::System.Text.Json;
    using global::System.Text.Json.Nodes;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Converters;
    using global::System.Text.Json.Serialization.Metadata;
    using global::Galtaro.Data.Dto.ConsumerActions.Models;
    using global::Galtaro.Data.Dto.CustomFields;
    using global::Galtaro.Data.Dto.Entities.Search;
    using global::Galtaro.Data.Dto.Messaging;
    using global::Galtaro.Data.Dto.PetContainment;
    using global::Galtaro.Data.Dto.PetContainment.Search;
    using global::Galtaro.Data.Dto.Search;

    /// <summary>
    /// Pet-containment-specific source-generated serializer context covering the
    /// process, battery-plan, renewal, fulfillment, auto-renew and advanced-search DTOs.
    /// </summary>
    [JsonSourceGenerationOptions(
        PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
        WriteIndented = false,
        GenerationMode = JsonSourceGenerationMode.Default)]
    [JsonSerializable(typeof(IReadOnlyList<ProcessDto>))]
    [JsonSerializable(typeof(List<ProcessDto>))]
    [JsonSerializable(typeof(ProcessDto))]
    [JsonSerializable(typeof(List<PetLiteDto>))]
    [JsonSerializable(typeof(PetLiteDto))]
    [JsonSerializable(typeof(IReadOnlyList<ShippingCalculationRequest>))]
    [JsonSerializable(typeof(List<ShippingCalculationRequest>))]
    [JsonSerializable(typeof(ShippingCalculationRequest))]
    [JsonSerializable(typeof(RenewBatteryPlanModelDto))]
    [JsonSerializable(typeof(SendRenewalNoticesDto))]
    [JsonSerializable(typeof(List<MessageDto>))]
    [JsonSerializable(typeof(List<RenewalNoticeResultDto>))]
    [JsonSerializable(typeof(RenewalNoticeResultDto))]
    [JsonSerializable(typeof(IReadOnlyList<PetListItemDto>))]
    [JsonSerializable(typeof(List<PetListItemDto>))]
    [JsonSerializable(typeof(PetListItemDto))]
    [JsonSerializable(typeof(PetDetailDto))]
    [JsonSerializable(typeof(IReadOnlyList<CustomFieldLinkDto>))]
    [JsonSerializable(typeof(List<CustomFieldLinkDto>))]
    [JsonSerializable(typeof(CustomFieldLinkDto))]
    [JsonSerializable(typeof(CustomFieldValueDto))]
    [JsonSerializable(typeof(IReadOnlyList<ReceiverOptionDto>))]
    [JsonSerializable(typeof(List<ReceiverOptionDto>))]
    [JsonSerializable(typeof(ReceiverOptionDto))]
    [JsonSerializable(typeof(IReadOnlyList<PetBatteryPlanSummaryDto>))]
    [JsonSerializable(typeof(List<PetBatteryPlanSummaryDto>))]
    [JsonSerializable(typeof(PetBatteryPlanSummaryDto))]
    [JsonSerializable(typeof(IReadOnlyList<BatteryPlanListItemDto>))]
    [JsonSerializable(typeof(List<BatteryPlanListItemDto>))]
    [JsonSerializable(typeof(BatteryPlanListItemDto))]
    [JsonSerializable(typeof(BatteryPlanDetailDto))]
    [JsonSerializable(typeof(List<ScheduledShipmentDto>))]
    [JsonSerializable(typeof(ScheduledShipmentDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.Entities.Search.AdvancedSearchTokenDto))]
    [JsonSerializable(typeof(AdvancedPetSearchRequestDto))]
    [JsonSerializable(typeof(AdvancedPetSearchResultDto))]
    [JsonSerializable(typeof(IReadOnlyList<AdvancedPetSearchRowDto>))]
    [JsonSerializable(typeof(List<AdvancedPetSearchRowDto>))]
    [JsonSerializable(typeof(AdvancedPetSearchRowDto))]
    [JsonSerializable(typeof(IReadOnlyList<FulfillmentSummaryRowDto>))]
    [JsonSerializable(typeof(List<FulfillmentSummaryRowDto>))]
    [JsonSerializable(typeof(FulfillmentSummaryRowDto))]
    [JsonSerializable(typeof(PostFulfillmentDto))]
    [JsonSerializable(typeof(FulfillmentPostResultDto))]
    [JsonSerializable(typeof(IReadOnlyList<AutoRenewEligibleDto>))]
    [JsonSerializable(typeof(List<AutoRenewEligibleDto>))]
    [JsonSerializable(typeof(AutoRenewEligibleDto))]
    [JsonSerializable(typeof(IReadOnlyList<AutoRenewBacklogMonthDto>))]
    [JsonSerializable(typeof(List<AutoRenewBacklogMonthDto>))]
    [JsonSerializable(typeof(AutoRenewBacklogMonthDto))]
    [JsonSerializable(typeof(ProcessAutoRenewRequestDto))]
    [JsonSerializable(typeof(AutoRenewResultDto))]
    [JsonSerializable(typeof(AutoRenewResultLineDto))]
    [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "11.0.15.3018")]
    public partial class PetContainmentJsonContext : JsonSerializerContext
    {
        // Returns the eleven entries that describe AdvancedPetSearchRequestDto: paging, column
        // filters, the inactive flag, three nullable strings, an optional breed id and four id
        // lists. Every entry is created against the supplied options, so converters and naming
        // come from that instance. Nothing is cached inside this method, so each call builds a
        // fresh set.
        private static JsonPropertyInfo[] AdvancedPetSearchRequestDtoPropInit(JsonSerializerOptions options)
        {
            // The length must equal the number of entries filled below. Adding a member without
            // growing the array throws IndexOutOfRangeException at the new index. No entry sets an
            // explicit order, so array order is the order in which properties are written.
            var properties = new JsonPropertyInfo[11];

            // JsonPropertyName is null, so the JSON name comes from the options' naming policy.
            // Under the camel-case policy declared on the context, Paging reads and writes as
            // "paging".
            var info0 = new JsonPropertyInfoValues<global::Galtaro.Data.Dto.Search.AdvancedSearchPaging>
            {
                // The flags describe a public, non-virtual property rather than a field. A null
                // Converter leaves the converter to be resolved from the options by member type.
                // Default IgnoreCondition and NumberHandling mean no per-member override, so the
                // options decide both. The getter casts the object to the DTO and reads the
                // member; the setter casts and assigns. The null-forgiving operator on value only
                // silences nullability warnings. AttributeProviderFactory defers a reflection
                // lookup of the PropertyInfo (by name, binding flags, return type and empty index
                // list) until attributes are actually requested.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto)obj).Paging,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto)obj).Paging = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Paging",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto).GetProperty("Paging", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::Galtaro.Data.Dto.Search.AdvancedSearchPaging), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // CreatePropertyInfo binds the values above to this options instance. Its type
            // argument must match the values' type, here AdvancedSearchPaging.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Galtaro.Data.Dto.Search.AdvancedSearchPaging>(options, info0);
            // Paging is declared non-nullable, so both flags are false. When the options enable
            // RespectNullableAnnotations, writing a DTO whose Paging is null, or reading "paging":
            // null, throws JsonException. With that option off, the flags have no effect and a
            // JSON null is stored as null.
            properties[0].IsGetNullable = false;
            // IsSetNullable guards the read side, where a JSON null would be assigned.
            // IsGetNullable guards the write side, where the getter returns null.
            properties[0].IsSetNullable = false;

            // Under the default Replace object-creation handling, a JSON array such as
            // "columnFilters": [...] is read into a new List, which the setter then assigns. Any
            // list the DTO already held is replaced, not appended to.
            var info1 = new JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Search.SearchColumnFilter>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto)obj).ColumnFilters,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto)obj).ColumnFilters = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ColumnFilters",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto).GetProperty("ColumnFilters", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Search.SearchColumnFilter>), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // If the member's type changes, update this type argument, the values type and the
            // AttributeProviderFactory return type together. Otherwise the code no longer
            // compiles, or the attribute lookup finds no property.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Search.SearchColumnFilter>>(options, info1);
            // As with Paging, a null list is rejected in either direction only when
            // RespectNullableAnnotations is on.
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            // IncludeInactive is a non-nullable bool. JSON true or false sets it, and an absent
            // "includeInactive" leaves the DTO's own value because the setter is not called.
            // "includeInactive": null throws JsonException, since a bool cannot hold null.
            var info2 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto)obj).IncludeInactive,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto)obj).IncludeInactive = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "IncludeInactive",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto).GetProperty("IncludeInactive", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // No nullability flags are assigned here, because a bool can never hold null.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info2);

            // OwnerName is string?, so the entry keeps the nullable defaults, and a JSON null is
            // accepted even with RespectNullableAnnotations on. The values use string? while
            // CreatePropertyInfo uses string; both name the same runtime type, because the
            // annotation does not exist at run time.
            var info3 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto)obj).OwnerName,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto)obj).OwnerName = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "OwnerName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto).GetProperty("OwnerName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Nothing marks this entry non-nullable, so a DTO with OwnerName null writes
            // "ownerName": null, unless the options' DefaultIgnoreCondition skips null values.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info3);

            // City follows the OwnerName pattern: a nullable string written as "city", with no
            // null checks of its own.
            var info4 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto)obj).City,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto)obj).City = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "City",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto).GetProperty("City", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info4);

            // State is the third nullable string. For example, {"city":null} sets City to null and
            // leaves OwnerName and State at whatever values the DTO already had.
            var info5 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto)obj).State,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto)obj).State = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "State",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto).GetProperty("State", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info5);

            // BreedId is int?, so "breedId": null stores null. A number with a fraction or outside
            // the int range throws JsonException. If the options' NumberHandling allows reading
            // from strings, "breedId": "12" also becomes 12.
            var info6 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto)obj).BreedId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto)obj).BreedId = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "BreedId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto).GetProperty("BreedId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(int?), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // A nullable value type carries its own nullability, so no flags follow this entry.
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int?>(options, info6);

            // EntityTypeIds, EntityTagIds, EntityGroupIds and PromotionIds share one shape: a
            // List<int> marked non-nullable. For example, "entityTypeIds": [3, 7] produces a new
            // two-element list, and "entityTypeIds": [] assigns an empty list rather than null.
            var info7 = new JsonPropertyInfoValues<global::System.Collections.Generic.List<int>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto)obj).EntityTypeIds,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto)obj).EntityTypeIds = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "EntityTypeIds",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto).GetProperty("EntityTypeIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.Collections.Generic.List<int>), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // The type argument must match info7's type parameter, or the values object will not
            // convert and the code fails to compile.
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<int>>(options, info7);
            // With RespectNullableAnnotations on, writing stops with JsonException when this
            // getter returns null.
            properties[7].IsGetNullable = false;
            // Reading "entityTypeIds": null fails under the same option. Without the option, the
            // member ends up null.
            properties[7].IsSetNullable = false;

            // EntityTagIds repeats the same layout at index 8 and is written as "entityTagIds".
            var info8 = new JsonPropertyInfoValues<global::System.Collections.Generic.List<int>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto)obj).EntityTagIds,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto)obj).EntityTagIds = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "EntityTagIds",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto).GetProperty("EntityTagIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.Collections.Generic.List<int>), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<int>>(options, info8);
            // If the DTO makes any of the four id lists nullable, remove these two assignments for
            // that member only.
            properties[8].IsGetNullable = false;
            properties[8].IsSetNullable = false;

            // EntityGroupIds sits at index 9. Duplicate ids in the JSON array, as in [4, 4], stay
            // as two elements because the list converter adds every item it reads.
            var info9 = new JsonPropertyInfoValues<global::System.Collections.Generic.List<int>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto)obj).EntityGroupIds,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto)obj).EntityGroupIds = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "EntityGroupIds",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto).GetProperty("EntityGroupIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.Collections.Generic.List<int>), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[9] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<int>>(options, info9);
            properties[9].IsGetNullable = false;
            properties[9].IsSetNullable = false;

            // PromotionIds fills the last slot, index 10. A new member added after it needs index
            // 11 and a larger array.
            var info10 = new JsonPropertyInfoValues<global::System.Collections.Generic.List<int>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto)obj).PromotionIds,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto)obj).PromotionIds = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "PromotionIds",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.Search.AdvancedPetSearchRequestDto).GetProperty("PromotionIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.Collections.Generic.List<int>), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[10] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<int>>(options, info10);
            properties[10].IsGetNullable = false;
            properties[10].IsSetNullable = false;

            // Every slot from 0 to 10 has been filled, so the returned array holds no null entry.
            return properties;
        }
    }
}
