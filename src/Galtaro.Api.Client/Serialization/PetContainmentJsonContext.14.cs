/*
 * Supplies System.Text.Json contract metadata for two pet-containment DTOs as part of a larger
 * serializer context. Each Create_ method either takes a type info from a run-time custom
 * converter or builds an object contract. That contract uses a parameterless constructor, a
 * property-initializer callback that builds per-property getters and setters lazily, and, for the
 * backlog month DTO, a direct-write serialize handler. The public AutoRenewChargeItemDto property
 * lazily resolves and caches its contract through Options, so callers get one shared instance per
 * context.
 */
#pragma warning disable
namespace Galtaro.Api.Client.Serialization
{
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Collections.Immutable;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Linq;
    using global::System.Text.Encodings.Web;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Converters;
    using global::System.Text.Json.Serialization.Metadata;
    using global::System.Threading.Tasks;
    using global::AGUI.Abstractions;
    using global::AGUI.Client;
    using global::Galtaro.Data.Dto.ConsumerActions.Models;
    using global::Galtaro.Data.Dto.CustomFields;
    using global::Galtaro.Data.Dto.Entities.Search;
    using global::Galtaro.Data.Dto.Messaging;
    using global::Galtaro.Data.Dto.PetContainment;
    using global::Galtaro.Data.Dto.PetContainment.Search;
    using global::Galtaro.Data.Dto.Payments;

    public partial class PetContainmentJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {

        /// <summary>
        /// Builds the contract for AutoRenewBacklogMonthDto against the given options. When the
        /// converter helper returns true, its out value is used as is and none of the object
        /// metadata below is created.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.AutoRenewBacklogMonthDto> Create_AutoRenewBacklogMonthDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.PetContainment.AutoRenewBacklogMonthDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.AutoRenewBacklogMonthDto> jsonTypeInfo))
            {
                // Describes how to create, populate and write the object, and feeds
                // CreateObjectInfo. The property initializer ignores its lambda argument and
                // captures options, so the property array is built only when the library first
                // asks for it.
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.PetContainment.AutoRenewBacklogMonthDto>
                {
                    // Deserialization creates instances through the public parameterless
                    // constructor and then assigns each property through the Setter delegates
                    // built in AutoRenewBacklogMonthDtoPropInit.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.PetContainment.AutoRenewBacklogMonthDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => AutoRenewBacklogMonthDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewBacklogMonthDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = AutoRenewBacklogMonthDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.PetContainment.AutoRenewBacklogMonthDto>(options, objectInfo);
                // Null means this type sets no number handling of its own and the options-level
                // setting applies.
                jsonTypeInfo.NumberHandling = null;
            }

            // Set on both branches, including a type info that came from the converter helper, so
            // every returned info is tied to this context as its resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Returns one JsonPropertyInfo per serialized member. The array length of 3 must equal the
        /// number of slots filled below, and the slot order is the order the metadata-based path
        /// reads and writes members.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] AutoRenewBacklogMonthDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[3];
            // Converter is null, so CreatePropertyInfo takes the DateOnly converter from options.
            // JsonPropertyName is null, so the JSON name comes from PropertyName after any naming
            // policy in options is applied.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateOnly>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewBacklogMonthDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PetContainment.AutoRenewBacklogMonthDto)obj).ProcessDate,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.AutoRenewBacklogMonthDto)obj).ProcessDate = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ProcessDate",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewBacklogMonthDto).GetProperty("ProcessDate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.DateOnly), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.DateOnly>(options, info0);
            // PlanCount is a non-nullable int. On reading, a JSON null for it fails conversion
            // rather than producing zero.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewBacklogMonthDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PetContainment.AutoRenewBacklogMonthDto)obj).PlanCount,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.AutoRenewBacklogMonthDto)obj).PlanCount = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PlanCount",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewBacklogMonthDto).GetProperty("PlanCount", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info1);
            // CustomerCount follows the same pattern as PlanCount. A third property is why the
            // array above has length 3.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewBacklogMonthDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PetContainment.AutoRenewBacklogMonthDto)obj).CustomerCount,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.AutoRenewBacklogMonthDto)obj).CustomerCount = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CustomerCount",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewBacklogMonthDto).GetProperty("CustomerCount", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info2);
            return properties;
        }

        /// <summary>
        /// Writes the object in one pass without consulting the property array. Members are written
        /// in a fixed order: ProcessDate, then PlanCount, then CustomerCount. Any member added to
        /// the DTO must also be written here, or this path will silently omit it.
        /// </summary>
        private void AutoRenewBacklogMonthDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.PetContainment.AutoRenewBacklogMonthDto? value)
        {
            // A null reference is written as a JSON null literal rather than as an empty object.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // The DateOnly value has no dedicated writer method, so the property name is written
            // first and the value is then serialized through the context's DateOnly type info. For
            // a value of 2024-03-01, the output is the name followed by a JSON string.
            writer.WritePropertyName(PropName_processDate);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ProcessDate, DateOnly);
            // Integers are written with WriteNumber under precomputed encoded names, so PlanCount
            // 12 and CustomerCount 7 become two numeric members without going through a converter.
            writer.WriteNumber(PropName_planCount, value.PlanCount);
            writer.WriteNumber(PropName_customerCount, value.CustomerCount);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        #nullable disable annotations // Marking the property type as nullable-oblivious.
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.AutoRenewChargeItemDto> AutoRenewChargeItemDto
        {
            get
            {
                // The ??= caches the first resolved info in the backing field, so later reads skip
                // Options.GetTypeInfo. The cast assumes the options' resolver chain returns the
                // generic info for exactly this type.
                return _AutoRenewChargeItemDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.AutoRenewChargeItemDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewChargeItemDto));
            }
        }
        #nullable enable annotations

        /// <summary>
        /// Same two-branch pattern as Create_AutoRenewBacklogMonthDto, applied to
        /// AutoRenewChargeItemDto with a four-property initializer.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.AutoRenewChargeItemDto> Create_AutoRenewChargeItemDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.PetContainment.AutoRenewChargeItemDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.PetContainment.AutoRenewChargeItemDto> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.PetContainment.AutoRenewChargeItemDto>
                {
                    // Instances for deserialization come from the parameterless constructor. All
                    // four members are then filled only by setters, so properties missing from the
                    // JSON keep the constructor's defaults.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.PetContainment.AutoRenewChargeItemDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => AutoRenewChargeItemDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewChargeItemDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = AutoRenewChargeItemDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.PetContainment.AutoRenewChargeItemDto>(options, objectInfo);
                // Leaving this null makes the type inherit number handling from options, matching
                // the other contract in this file.
                jsonTypeInfo.NumberHandling = null;
            }

            // The resolver is assigned after both branches so the returned info always points back
            // to this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds four property infos in slot order: EntityId, PaymentAccountId, NewCard,
        /// UpdateDefaultCard. The array length of 4 must match the number of slots filled.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] AutoRenewChargeItemDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[4];
            // EntityId is a non-nullable int, so reading a JSON null for it fails instead of
            // defaulting to zero.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewChargeItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PetContainment.AutoRenewChargeItemDto)obj).EntityId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.AutoRenewChargeItemDto)obj).EntityId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EntityId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewChargeItemDto).GetProperty("EntityId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);
            // PaymentAccountId is int?, so a JSON null or a missing member both leave it null,
            // while a number such as 42 becomes 42.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewChargeItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PetContainment.AutoRenewChargeItemDto)obj).PaymentAccountId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.AutoRenewChargeItemDto)obj).PaymentAccountId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PaymentAccountId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewChargeItemDto).GetProperty("PaymentAccountId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int?), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int?>(options, info1);
            // NewCard is a nested object. With Converter null, its contract is resolved from
            // options when this property info is built, which links this DTO's metadata to the
            // PaymentProcessCreditCardKeyed contract.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewChargeItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PetContainment.AutoRenewChargeItemDto)obj).NewCard,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.AutoRenewChargeItemDto)obj).NewCard = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "NewCard",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewChargeItemDto).GetProperty("NewCard", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed>(options, info2);
            // UpdateDefaultCard is a plain bool read from JSON true or false. When the member is
            // absent, it keeps whatever the constructor set.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewChargeItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.PetContainment.AutoRenewChargeItemDto)obj).UpdateDefaultCard,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.PetContainment.AutoRenewChargeItemDto)obj).UpdateDefaultCard = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "UpdateDefaultCard",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PetContainment.AutoRenewChargeItemDto).GetProperty("UpdateDefaultCard", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // The last slot is filled before the array is returned. A slot left empty would leave
            // a null entry in the array the library receives.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info3);
            return properties;
        }
    }
}
