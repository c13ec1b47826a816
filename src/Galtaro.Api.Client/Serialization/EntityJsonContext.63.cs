/*
 * Supplies System.Text.Json metadata and writers for SearchRecipientsResultDto and
 * SetEquipmentInactiveRequest inside a JsonSerializerContext. Each type has a public JsonTypeInfo
 * property that caches the first result of Options.GetTypeInfo. For SetEquipmentInactiveRequest, a
 * Create_ method builds the object metadata from a constructor delegate, a property-initializer
 * method and a serialize handler. The initializers describe each property with typed getter and
 * setter delegates, so reading and writing need no reflection; reflection runs only inside the
 * attribute-provider factories. The serialize handlers write the JSON directly to a Utf8JsonWriter
 * in a fixed property order, using the PropName_ name fields.
 */
#pragma warning disable
namespace Galtaro.Api.Client.Serialization
{
    using System;
    using System.Buffers;
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using System.Diagnostics.CodeAnalysis;
    using System.Numerics;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Text.Encodings.Web;
    using System.Text.Json;
    using System.Text.Json.Nodes;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Converters;
    using System.Text.Json.Serialization.Metadata;
    using Galtaro.Data.Dto.CustomFields;
    using Galtaro.Data.Dto.Entities;
    using Galtaro.Data.Dto.Entities.Search;
    using Galtaro.Data.Dto.Messaging;
    using Galtaro.Data.Dto.Search;
    using Galtaro.Data.Helpers.DataStructs;
    using Galtaro.Data.Helpers.System;

    public partial class EntityJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds metadata for the three SearchRecipientsResultDto properties in array order:
        /// Recipients, EntitiesWithoutContacts, Truncated. The array length must match the number
        /// of slots filled, because an unfilled slot would stay null.
        /// </summary>
        private static JsonPropertyInfo[] SearchRecipientsResultDtoPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[3];

            // Each entry pairs the property name with getter and setter lambdas that cast the
            // boxed object to the DTO. JsonPropertyName is null, so the JSON name comes from
            // PropertyName after the options' naming policy is applied. The reflection lookup in
            // AttributeProviderFactory runs only when attributes are asked for.
            var info0 = new JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.SearchRecipientDto>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.SearchRecipientsResultDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.SearchRecipientsResultDto)obj).Recipients,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Entities.SearchRecipientsResultDto)obj).Recipients = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Recipients",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.SearchRecipientsResultDto).GetProperty("Recipients", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.SearchRecipientDto>), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            // Recipients is marked non-nullable for both reading and writing. When the options
            // respect nullable annotations, a null list is therefore rejected instead of being
            // written or assigned. The int and bool properties get no such flags because they
            // cannot hold null.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.SearchRecipientsResultDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.SearchRecipientsResultDto)obj).EntitiesWithoutContacts,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Entities.SearchRecipientsResultDto)obj).EntitiesWithoutContacts = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "EntitiesWithoutContacts",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.SearchRecipientsResultDto).GetProperty("EntitiesWithoutContacts", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);

            var info2 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.SearchRecipientsResultDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.SearchRecipientsResultDto)obj).Truncated,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Entities.SearchRecipientsResultDto)obj).Truncated = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Truncated",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.SearchRecipientsResultDto).GetProperty("Truncated", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            return properties;
        }

        /// <summary>
        /// Writes the object directly instead of walking the property metadata. The properties come
        /// out in the same order as the initializer, and their names come from the PropName_
        /// fields. For example, a result with 2 entities lacking contacts and no truncation ends
        /// with the number 2 and the literal false under the EntitiesWithoutContacts and Truncated
        /// names.
        /// </summary>
        private void SearchRecipientsResultDtoSerializeHandler(Utf8JsonWriter writer, global::Galtaro.Data.Dto.Entities.SearchRecipientsResultDto? value)
        {
            // A null DTO becomes a JSON null literal rather than an empty object, and nothing else
            // is written.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WritePropertyName(PropName_recipients);
            // The property name has already been written, so the list handler must write exactly
            // one JSON value to keep the writer's state valid. How a null Recipients is written is
            // decided inside that handler.
            this.ListSearchRecipientDtoSerializeHandler(writer, value.Recipients);
            // Value-type properties are written inline without checking any ignore condition or
            // number handling. For a non-null DTO, all three properties therefore appear in the
            // output.
            writer.WriteNumber(PropName_entitiesWithoutContacts, value.EntitiesWithoutContacts);
            writer.WriteBoolean(PropName_truncated, value.Truncated);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Metadata for global::Galtaro.Data.Dto.Entities.SetEquipmentInactiveRequest.
        /// </summary>
        public JsonTypeInfo<SetEquipmentInactiveRequest> SetEquipmentInactiveRequest => _SetEquipmentInactiveRequest ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Entities.SetEquipmentInactiveRequest>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Entities.SetEquipmentInactiveRequest))!;

        /// <summary>
        /// Builds the metadata for SetEquipmentInactiveRequest from the given options. When
        /// TryGetTypeInfoForRuntimeCustomConverter returns true, its out value is used unchanged.
        /// Only when it returns false is object metadata assembled here.
        /// </summary>
        private JsonTypeInfo<SetEquipmentInactiveRequest> Create_SetEquipmentInactiveRequest(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Entities.SetEquipmentInactiveRequest>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Entities.SetEquipmentInactiveRequest>? jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Entities.SetEquipmentInactiveRequest>
                {
                    // New instances come from the parameterless constructor and are then filled
                    // through the property setters. The initializer lambda ignores its own
                    // argument and uses the options captured by this method. The polymorphism
                    // options list no derived types, so no type discriminator is involved.
                    ObjectCreator = () => new global::Galtaro.Data.Dto.Entities.SetEquipmentInactiveRequest(),
                    PropertyMetadataInitializer = _ => SetEquipmentInactiveRequestPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.SetEquipmentInactiveRequest).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = SetEquipmentInactiveRequestSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions
                    {
                    },
                };

                // NumberHandling is set to default after creation, so the type adds no number
                // handling of its own on top of the options.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Entities.SetEquipmentInactiveRequest>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            // Runs on both paths, so even metadata from the runtime-converter branch records this
            // context as the resolver that produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// The request has a single boolean property, IsInactive, so the array has exactly one
        /// slot.
        /// </summary>
        private static JsonPropertyInfo[] SetEquipmentInactiveRequestPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[1];

            var info0 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.SetEquipmentInactiveRequest),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.SetEquipmentInactiveRequest)obj).IsInactive,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Entities.SetEquipmentInactiveRequest)obj).IsInactive = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "IsInactive",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.SetEquipmentInactiveRequest).GetProperty("IsInactive", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            return properties;
        }

        /// <summary>
        /// Follows the same pattern as the result handler. A null request writes a JSON null;
        /// otherwise it writes an object holding only the boolean, so an inactive request gives the
        /// IsInactive name with the literal true.
        /// </summary>
        private void SetEquipmentInactiveRequestSerializeHandler(Utf8JsonWriter writer, global::Galtaro.Data.Dto.Entities.SetEquipmentInactiveRequest? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteBoolean(PropName_isInactive, value.IsInactive);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Metadata for global::Galtaro.Data.Dto.Entities.TimelineEventParticipantDto.
        /// </summary>
        public JsonTypeInfo<TimelineEventParticipantDto> TimelineEventParticipantDto => _TimelineEventParticipantDto ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Entities.TimelineEventParticipantDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Entities.TimelineEventParticipantDto))!;
    }
}
