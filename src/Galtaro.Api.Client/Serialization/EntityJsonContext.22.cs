/*
 * Converts geocode-update and address-resolve DTOs to and from JSON for one shared
 * System.Text.Json context. The writer method streams an AddressGeocodeUpdateDto straight into a
 * Utf8JsonWriter in a fixed property order. The public property looks up the
 * AddressResolveResultDto metadata once through Options and caches it. The factory method builds
 * that metadata, unless a custom converter registered in the options takes precedence.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.CustomFields;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Geography;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Data.Dto.Search;
namespace Galtaro.Api.Client.Serialization
{
    public partial class EntityJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        private void AddressGeocodeUpdateDtoSerializeHandler(Utf8JsonWriter writer, AddressGeocodeUpdateDto value)
        {
            // A null DTO becomes a JSON null literal instead of an empty object, so callers can
            // pass null without a check.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            writer.WriteNumber(PropName_addressId, value.AddressId);
            writer.WritePropertyName(PropName_latitude);
            // The nullable values go through JsonSerializer with their own type info, so a missing
            // value is written as null. For example, Latitude null and Longitude 4.5 give
            // "latitude":null,"longitude":4.5.
            JsonSerializer.Serialize(writer, value.Latitude, NullableDouble);
            writer.WritePropertyName(PropName_longitude);
            JsonSerializer.Serialize(writer, value.Longitude, NullableDouble);
            writer.WritePropertyName(PropName_precision);
            JsonSerializer.Serialize(writer, value.Precision, NullableGeocodePrecisionEnum);
            // A null County is written as a JSON null rather than being omitted. Every property is
            // therefore always present in the output.
            writer.WriteString(PropName_county, value.County);
            writer.WriteBoolean(PropName_setNormalized, value.SetNormalized);
            writer.WriteBoolean(PropName_setManualEntry, value.SetManualEntry);
            writer.WriteEndObject();
        }
        /// <summary>Gets the JsonTypeInfo for <see cref="global::Galtaro.Data.Dto.Entities.AddressResolveResultDto"/>.</summary>
        public JsonTypeInfo<AddressResolveResultDto> AddressResolveResultDto
        {
            // The ??= operator stores the first lookup in the backing field, so later reads skip
            // the resolver chain.
            get => _AddressResolveResultDto ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Entities.AddressResolveResultDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Entities.AddressResolveResultDto));
        }
        private JsonTypeInfo<global::Galtaro.Data.Dto.Entities.AddressResolveResultDto> Create_AddressResolveResultDto(JsonSerializerOptions options)
        {
            JsonTypeInfo<global::Galtaro.Data.Dto.Entities.AddressResolveResultDto> jsonTypeInfo = null;
            // When the options hold a converter for this type, the converter's type info is used
            // and the object metadata below is not built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Entities.AddressResolveResultDto>(options, out jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Galtaro.Data.Dto.Entities.AddressResolveResultDto> objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Entities.AddressResolveResultDto>
                {
                    // Deserialization uses the parameterless constructor. Property metadata is
                    // built only when first needed, through AddressResolveResultDtoPropInit.
                    ObjectCreator = () => new global::Galtaro.Data.Dto.Entities.AddressResolveResultDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => AddressResolveResultDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Entities.AddressResolveResultDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, Array.Empty<global::System.Type>(), null),
                    SerializeHandler = AddressResolveResultDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Entities.AddressResolveResultDto>(options, objectInfo);
                // A null NumberHandling means the number handling set in the options applies.
                jsonTypeInfo.NumberHandling = null;
            }
            // This runs on both paths, so either kind of type info reports this context as its
            // origin.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
