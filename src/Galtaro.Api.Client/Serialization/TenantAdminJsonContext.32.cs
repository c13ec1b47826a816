/*
 * Supplies System.Text.Json metadata and direct-write serializers for three tenant-admin request
 * types: SaveTenantSubscriptionRequestDto, SetCapabilityRequestDto and
 * SetCustomTenantKeyRequestDto. Each Create_ method first asks
 * TryGetTypeInfoForRuntimeCustomConverter for ready-made type info. Only when that returns false
 * does it assemble object metadata from a parameterless constructor, a deferred property
 * initializer and a serialize handler. In both cases it then stamps this context as the
 * originating resolver. Public properties cache each type's info in a backing field, filled on
 * first read through Options.GetTypeInfo.
 */
#pragma warning disable

namespace Galtaro.Api.Client.Serialization
{
    using global::System;
    using global::System.Buffers;
    using global::System.Collections.Generic;
    using global::System.Collections.Immutable;
    using global::System.Diagnostics;
    using global::System.Runtime.CompilerServices;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Converters;
    using global::System.Text.Json.Serialization.Metadata;
    using global::Galtaro.Data.Dto.Ai;
    using global::Galtaro.Data.Dto.Capabilities;
    using global::Galtaro.Data.Dto.ESignature;
    using global::Galtaro.Data.Dto.Sandbox;
    using global::Galtaro.Data.Dto.Security;
    using global::Galtaro.Data.Dto.TenantAdmin;
    using global::Galtaro.Data.Dto.Taxes;

    public partial class TenantAdminJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        private JsonTypeInfo<global::Galtaro.Data.Dto.TenantAdmin.SaveTenantSubscriptionRequestDto> Create_SaveTenantSubscriptionRequestDto(JsonSerializerOptions options)
        {
            // When the helper returns true, its jsonTypeInfo is used unchanged and none of the
            // object metadata below is built; only the OriginatingResolver assignment still runs.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.TenantAdmin.SaveTenantSubscriptionRequestDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.TenantAdmin.SaveTenantSubscriptionRequestDto> jsonTypeInfo))
            {
                // Deserialization creates the object with the parameterless constructor and then
                // assigns properties through setters, because no parameterized creator or
                // constructor-parameter metadata is given. PropertyMetadataInitializer is a
                // lambda, so the property array is built only when the library asks for it.
                JsonObjectInfoValues<global::Galtaro.Data.Dto.TenantAdmin.SaveTenantSubscriptionRequestDto> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.TenantAdmin.SaveTenantSubscriptionRequestDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => SaveTenantSubscriptionRequestDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.TenantAdmin.SaveTenantSubscriptionRequestDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = SaveTenantSubscriptionRequestDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                // CreateObjectInfo joins the creator, the lazy property list and SerializeHandler
                // into one JsonTypeInfo bound to these options.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // NumberHandling is nullable on JsonTypeInfo, so default (null) means this type
                // sets no number handling of its own and the options' setting applies.
                jsonTypeInfo.NumberHandling = default;
            }

            // This runs on both branches, so even info returned by the runtime-converter helper
            // reports this context as its resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private static JsonPropertyInfo[] SaveTenantSubscriptionRequestDtoPropInit(JsonSerializerOptions options)
        {
            // The array has exactly one slot, because Picks is the only property described for
            // this type.
            var properties = new JsonPropertyInfo[1];
            // Converter is null, so the list's converter comes from the options when the property
            // is resolved. With JsonPropertyName null, the JSON name is derived from PropertyName
            // "Picks" under the options' naming policy.
            var info0 = new JsonPropertyInfoValues<List<global::Galtaro.Data.Dto.TenantAdmin.SubscriptionPickDto>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.TenantAdmin.SaveTenantSubscriptionRequestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.TenantAdmin.SaveTenantSubscriptionRequestDto)obj).Picks,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.TenantAdmin.SaveTenantSubscriptionRequestDto)obj).Picks = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Picks",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.TenantAdmin.SaveTenantSubscriptionRequestDto).GetProperty("Picks", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(List<global::Galtaro.Data.Dto.TenantAdmin.SubscriptionPickDto>), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // CreatePropertyInfo turns the descriptor into a live JsonPropertyInfo using the
            // options; the getter and setter cast obj without checking, so obj must be a
            // SaveTenantSubscriptionRequestDto.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<List<global::Galtaro.Data.Dto.TenantAdmin.SubscriptionPickDto>>(options, info0);
            // Marking both directions non-nullable lets options that respect nullable annotations
            // reject a null Picks on write and on read.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;
            return properties;
        }

        /// <summary>
        /// Writes the object straight to the writer without going through property metadata, so the
        /// output depends only on this method and the handlers it calls.
        /// </summary>
        private void SaveTenantSubscriptionRequestDtoSerializeHandler(Utf8JsonWriter writer, global::Galtaro.Data.Dto.TenantAdmin.SaveTenantSubscriptionRequestDto? value)
        {
            // A null DTO becomes a JSON null literal, not an empty object.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // The name written here is whatever PropName_picks holds, not the "Picks" string in
            // the metadata; if one is renamed, the other must be changed to match.
            writer.WritePropertyName(PropName_picks);
            // Writing the list is handed to ListSubscriptionPickDtoSerializeHandler, which
            // receives Picks exactly as it is, including null.
            ListSubscriptionPickDtoSerializeHandler(writer, value.Picks);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The first read resolves the info through Options.GetTypeInfo and stores it in
        /// _SetCapabilityRequestDto, and later reads return the stored instance. Because the ??
        /// check is not synchronized, two threads reading at the same moment may each resolve the
        /// info before one stored value remains.
        /// </summary>
        public JsonTypeInfo<global::Galtaro.Data.Dto.TenantAdmin.SetCapabilityRequestDto> SetCapabilityRequestDto => _SetCapabilityRequestDto ?? (_SetCapabilityRequestDto = (JsonTypeInfo<global::Galtaro.Data.Dto.TenantAdmin.SetCapabilityRequestDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.TenantAdmin.SetCapabilityRequestDto)));

        /// <summary>
        /// Follows the same sequence as Create_SaveTenantSubscriptionRequestDto: ask the
        /// runtime-converter helper, build object metadata only if it declines, then set the
        /// resolver.
        /// </summary>
        private JsonTypeInfo<global::Galtaro.Data.Dto.TenantAdmin.SetCapabilityRequestDto> Create_SetCapabilityRequestDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.TenantAdmin.SetCapabilityRequestDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.TenantAdmin.SetCapabilityRequestDto> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Galtaro.Data.Dto.TenantAdmin.SetCapabilityRequestDto> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.TenantAdmin.SetCapabilityRequestDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => SetCapabilityRequestDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.TenantAdmin.SetCapabilityRequestDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = SetCapabilityRequestDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                // The resulting info has a single string property, supplied lazily by
                // SetCapabilityRequestDtoPropInit.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            // The originating resolver is set whichever way jsonTypeInfo was obtained.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Describes Payload as the only serializable member of SetCapabilityRequestDto.
        /// </summary>
        private static JsonPropertyInfo[] SetCapabilityRequestDtoPropInit(JsonSerializerOptions options)
        {
            // A one-element array, matching the single Payload descriptor below.
            var properties = new JsonPropertyInfo[1];
            // The string descriptor uses a null Converter, so the converter comes from the
            // options, and PropertyName "Payload" is subject to the naming policy.
            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.TenantAdmin.SetCapabilityRequestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.TenantAdmin.SetCapabilityRequestDto)obj).Payload,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.TenantAdmin.SetCapabilityRequestDto)obj).Payload = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Payload",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.TenantAdmin.SetCapabilityRequestDto).GetProperty("Payload", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Unlike Picks, IsGetNullable and IsSetNullable are not set here, so their defaults
            // apply and Payload is not flagged as non-nullable.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
            return properties;
        }

        /// <summary>
        /// Writes SetCapabilityRequestDto directly as an object with one string member.
        /// </summary>
        private void SetCapabilityRequestDtoSerializeHandler(Utf8JsonWriter writer, global::Galtaro.Data.Dto.TenantAdmin.SetCapabilityRequestDto? value)
        {
            // A null DTO is written as JSON null.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // Utf8JsonWriter.WriteString writes a JSON null value when Payload is null. For
            // example, Payload "x" produces the member with value "x", and a null Payload produces
            // the same member name with value null.
            writer.WriteString(PropName_payload, value.Payload);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Cached on first read in the same way as SetCapabilityRequestDto, using the
        /// _SetCustomTenantKeyRequestDto field.
        /// </summary>
        public JsonTypeInfo<global::Galtaro.Data.Dto.TenantAdmin.SetCustomTenantKeyRequestDto> SetCustomTenantKeyRequestDto => _SetCustomTenantKeyRequestDto ?? (_SetCustomTenantKeyRequestDto = (JsonTypeInfo<global::Galtaro.Data.Dto.TenantAdmin.SetCustomTenantKeyRequestDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.TenantAdmin.SetCustomTenantKeyRequestDto)));

        /// <summary>
        /// Builds metadata for SetCustomTenantKeyRequestDto in the same order as the two types
        /// above.
        /// </summary>
        private JsonTypeInfo<global::Galtaro.Data.Dto.TenantAdmin.SetCustomTenantKeyRequestDto> Create_SetCustomTenantKeyRequestDto(JsonSerializerOptions options)
        {
            // A true result from the helper skips building the object metadata.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.TenantAdmin.SetCustomTenantKeyRequestDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.TenantAdmin.SetCustomTenantKeyRequestDto> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Galtaro.Data.Dto.TenantAdmin.SetCustomTenantKeyRequestDto> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.TenantAdmin.SetCustomTenantKeyRequestDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => SetCustomTenantKeyRequestDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.TenantAdmin.SetCustomTenantKeyRequestDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = SetCustomTenantKeyRequestDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                // The property list comes lazily from SetCustomTenantKeyRequestDtoPropInit, and
                // writing goes through SetCustomTenantKeyRequestDtoSerializeHandler.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            // Stamped with this context as its resolver on both branches, like the other types.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
