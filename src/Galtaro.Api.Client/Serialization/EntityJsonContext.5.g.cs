#pragma warning disable
namespace Galtaro.Api.Client.Serialization
{
    using global::Galtaro.Api.Client;
    using global::Galtaro.Data.Dto.Entities;
    using global::Galtaro.Data.Dto.Entities.Search;
    using global::System;
    using global::System.Buffers;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Collections.Immutable;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Globalization;
    using global::System.IO;
    using global::System.Reflection;
    using global::System.Text.Encodings.Web;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Converters;
    using global::System.Text.Json.Serialization.Metadata;
    using global::System.Text.Json.Nodes;

    public partial class EntityJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
#nullable disable annotations // Marked as obliviously-nullable
        private void PossibleDuplicateDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Entities.PossibleDuplicateDto value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_entityId, value.EntityId);
            writer.WriteString(PropName_name, value.Name);
            writer.WriteString(PropName_address, value.Address);
            writer.WriteString(PropName_createTime, value.CreateTime);
            writer.WriteBoolean(PropName_isNewer, value.IsNewer);
            writer.WritePropertyName(PropName_reasons);
            ListStringSerializeHandler(writer, value.Reasons);
            writer.WriteBoolean(PropName_isDismissed, value.IsDismissed);
            writer.WriteString(PropName_dismissedBy, value.DismissedBy);
            writer.WritePropertyName(PropName_dismissedTime);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.DismissedTime, NullableDateTime);
            writer.WriteEndObject();
        }
#nullable restore

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.Search.AdvancedCustomFieldSearchRequestDto> AdvancedCustomFieldSearchRequestDto
        {
            get => _AdvancedCustomFieldSearchRequestDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.Search.AdvancedCustomFieldSearchRequestDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedCustomFieldSearchRequestDto));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.Search.AdvancedCustomFieldSearchRequestDto> Create_AdvancedCustomFieldSearchRequestDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Entities.Search.AdvancedCustomFieldSearchRequestDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.Search.AdvancedCustomFieldSearchRequestDto> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Entities.Search.AdvancedCustomFieldSearchRequestDto> objectInfo = new()
                {
                    ObjectCreator = () => new global::Galtaro.Data.Dto.Entities.Search.AdvancedCustomFieldSearchRequestDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => AdvancedCustomFieldSearchRequestDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedCustomFieldSearchRequestDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = AdvancedCustomFieldSearchRequestDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Entities.Search.AdvancedCustomFieldSearchRequestDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
