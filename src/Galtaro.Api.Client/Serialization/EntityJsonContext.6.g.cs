#pragma warning disable
namespace Galtaro.Api.Client.Serialization
{
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Collections.Immutable;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;
    using global::Galtaro.Data.Dto.Entities;

    public partial class EntityJsonContext : JsonSerializerContext
    {
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::Galtaro.Data.Dto.Geography.GeocodePrecisionEnum> GeocodePrecisionEnum
        {
            get => _GeocodePrecisionEnum ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Geography.GeocodePrecisionEnum>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Geography.GeocodePrecisionEnum));
        }

        private JsonTypeInfo<global::Galtaro.Data.Dto.Geography.GeocodePrecisionEnum> Create_GeocodePrecisionEnum(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Geography.GeocodePrecisionEnum>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Geography.GeocodePrecisionEnum> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::Galtaro.Data.Dto.Geography.GeocodePrecisionEnum>(options, JsonMetadataServices.GetEnumConverter<global::Galtaro.Data.Dto.Geography.GeocodePrecisionEnum>(options));
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static JsonPropertyInfo[] VendorCardDtoPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[4];
            var info0 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.VendorCardDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.VendorCardDto)obj).Id,
                Setter = static (obj, value) => __set_VendorCardDto_Id((global::Galtaro.Data.Dto.Entities.VendorCardDto)obj, (int)value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.VendorCardDto).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.VendorCardDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.VendorCardDto)obj).Name,
                Setter = static (obj, value) => __set_VendorCardDto_Name((global::Galtaro.Data.Dto.Entities.VendorCardDto)obj, (string)value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.VendorCardDto).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            var info2 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.VendorCardDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.VendorCardDto)obj).AccountingId,
                Setter = static (obj, value) => __set_VendorCardDto_AccountingId((global::Galtaro.Data.Dto.Entities.VendorCardDto)obj, (string)value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "AccountingId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.VendorCardDto).GetProperty("AccountingId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);
            var info3 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.VendorCardDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.VendorCardDto)obj).ClearAccountingLink,
                Setter = static (obj, value) => __set_VendorCardDto_ClearAccountingLink((global::Galtaro.Data.Dto.Entities.VendorCardDto)obj, (bool)value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ClearAccountingLink",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.VendorCardDto).GetProperty("ClearAccountingLink", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);
            return properties;
        }

        private void VendorCardDtoSerializeHandler(Utf8JsonWriter writer, global::Galtaro.Data.Dto.Entities.VendorCardDto? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_id, value.Id);
            writer.WriteString(PropName_name, value.Name);
            writer.WriteString(PropName_accountingId, value.AccountingId);
            writer.WriteBoolean(PropName_clearAccountingLink, value.ClearAccountingLink);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::Galtaro.Data.Dto.Geography.GeocodePrecisionEnum?> NullableGeocodePrecisionEnum
        {
            get => _NullableGeocodePrecisionEnum ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Geography.GeocodePrecisionEnum?>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Geography.GeocodePrecisionEnum?));
        }

        private JsonTypeInfo<global::Galtaro.Data.Dto.Geography.GeocodePrecisionEnum?> Create_NullableGeocodePrecisionEnum(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Geography.GeocodePrecisionEnum?>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Geography.GeocodePrecisionEnum?> jsonTypeInfo))
            {
                JsonConverter converter = JsonMetadataServices.GetNullableConverter<global::Galtaro.Data.Dto.Geography.GeocodePrecisionEnum>(options);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::Galtaro.Data.Dto.Geography.GeocodePrecisionEnum?>(options, converter);
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::Galtaro.Data.Dto.Messaging.MessageAttachmentDto> MessageAttachmentDto
        {
            get => _MessageAttachmentDto ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Messaging.MessageAttachmentDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Messaging.MessageAttachmentDto));
        }
    }
}
