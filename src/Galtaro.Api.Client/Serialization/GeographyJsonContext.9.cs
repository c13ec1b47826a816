/*
 * Tells System.Text.Json how to read and write three geography transfer objects, reaching each
 * member through fixed getter and setter delegates. For each type, a Create_ method builds the
 * object metadata and a PropInit method lists the type's properties. A SerializeHandler on each
 * type writes the object directly to a Utf8JsonWriter. The public type-info properties cache
 * whatever the options resolve for their type, and property lists are built only when the
 * serializer first asks for them. Nested members are passed to other handlers and type infos on
 * the same context, so the class acts as one shared resolver.
 */
namespace Galtaro.Api.Client.Serialization;

using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Converters;
using System.Text.Json.Serialization.Metadata;
using global::Galtaro.Api.Client.Serialization;
using global::Galtaro.Data.Dto.Geography;

/// <summary>
/// Source-generated JSON serialization support.
/// </summary>
public partial class GeographyJsonContext : JsonSerializerContext
{
    /// <summary>
    /// Builds the six property descriptors for PlaceDetailsDto, and the array index sets the order
    /// the metadata path sees them in. Each getter casts the boxed object and reads the property.
    /// Each setter calls a __set_PlaceDetailsDto_ helper instead of assigning the property itself.
    /// </summary>
    private static JsonPropertyInfo[] PlaceDetailsDtoPropInit(JsonSerializerOptions options)
    {
        // The array size must equal the number of infoN blocks below; adding a seventh property
        // without growing it makes the assignment throw IndexOutOfRangeException.
        var properties = new JsonPropertyInfo[6];

        // PropertyName holds the CLR name, and because JsonPropertyName is null the JSON name is
        // derived from it through the options' naming policy. Converter null leaves the string
        // converter to the options. AttributeProviderFactory reflects only when attributes are
        // requested, and it finds the property by name, declared type and an empty index-parameter
        // list.
        var info0 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(PlaceDetailsDto),
            Converter = null,
            Getter = static obj => ((PlaceDetailsDto)obj).PlaceId,
            Setter = static (obj, value) => __set_PlaceDetailsDto_PlaceId((PlaceDetailsDto)obj, value!),
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "PlaceId",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(PlaceDetailsDto).GetProperty("PlaceId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, typeof(string), [], modifiers: null)
        };
        // CreatePropertyInfo binds these values to the given options; the nullability flags on the
        // returned info are set separately just after.
        properties[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
        // Marking both getter and setter non-nullable lets the serializer reject a null PlaceId
        // when the options enforce nullable annotations; with that option off, these flags change
        // nothing.
        properties[0].IsGetNullable = false;
        properties[0].IsSetNullable = false;
        var info1 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(PlaceDetailsDto),
            Converter = null,
            Getter = static obj => ((PlaceDetailsDto)obj).Name,
            Setter = static (obj, value) => __set_PlaceDetailsDto_Name((PlaceDetailsDto)obj, value!),
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Name",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(PlaceDetailsDto).GetProperty("Name", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, typeof(string), [], modifiers: null)
        };
        properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
        properties[1].IsGetNullable = false;
        properties[1].IsSetNullable = false;
        var info2 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(PlaceDetailsDto),
            Converter = null,
            Getter = static obj => ((PlaceDetailsDto)obj).FormattedAddress,
            Setter = static (obj, value) => __set_PlaceDetailsDto_FormattedAddress((PlaceDetailsDto)obj, value!),
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "FormattedAddress",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(PlaceDetailsDto).GetProperty("FormattedAddress", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, typeof(string), [], modifiers: null)
        };
        properties[2] = JsonMetadataServices.CreatePropertyInfo<string>(options, info2);
        properties[2].IsGetNullable = false;
        properties[2].IsSetNullable = false;
        var info3 = new JsonPropertyInfoValues<Geocode>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(PlaceDetailsDto),
            Converter = null,
            Getter = static obj => ((PlaceDetailsDto)obj).Location,
            Setter = static (obj, value) => __set_PlaceDetailsDto_Location((PlaceDetailsDto)obj, value!),
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Location",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(PlaceDetailsDto).GetProperty("Location", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, typeof(Geocode), [], modifiers: null)
        };
        // Location is typed as Geocode, so its converter comes from the Geocode metadata resolved
        // through the options, not from this method.
        properties[3] = JsonMetadataServices.CreatePropertyInfo<Geocode>(options, info3);
        properties[3].IsGetNullable = false;
        properties[3].IsSetNullable = false;
        // AddressComponents is described as a single PlaceAddressComponentDto, not a collection,
        // so its JSON value is one object rather than an array.
        var info4 = new JsonPropertyInfoValues<PlaceAddressComponentDto>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(PlaceDetailsDto),
            Converter = null,
            Getter = static obj => ((PlaceDetailsDto)obj).AddressComponents,
            Setter = static (obj, value) => __set_PlaceDetailsDto_AddressComponents((PlaceDetailsDto)obj, value!),
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "AddressComponents",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(PlaceDetailsDto).GetProperty("AddressComponents", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, typeof(PlaceAddressComponentDto), [], modifiers: null)
        };
        properties[4] = JsonMetadataServices.CreatePropertyInfo<PlaceAddressComponentDto>(options, info4);
        properties[4].IsGetNullable = false;
        properties[4].IsSetNullable = false;
        // Converter null leaves the enum converter to the options, which decide whether Precision
        // is read and written as a number or as a name.
        var info5 = new JsonPropertyInfoValues<GeocodePrecisionEnum>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(PlaceDetailsDto),
            Converter = null,
            Getter = static obj => ((PlaceDetailsDto)obj).Precision,
            Setter = static (obj, value) => __set_PlaceDetailsDto_Precision((PlaceDetailsDto)obj, value!),
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Precision",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(PlaceDetailsDto).GetProperty("Precision", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, typeof(GeocodePrecisionEnum), [], modifiers: null)
        };
        // Precision gets no nullability flags because an enum value can never be null.
        properties[5] = JsonMetadataServices.CreatePropertyInfo<GeocodePrecisionEnum>(options, info5);

        return properties;
    }

    /// <summary>
    /// Writes a PlaceDetailsDto in a fixed order: three strings first, then the nested Location,
    /// AddressComponents and Precision values. The JSON names come from the PropName_ fields rather
    /// than from the PropertyName strings above. Renaming a property therefore means keeping both
    /// places in step, or the two paths will write different names.
    /// </summary>
    private void PlaceDetailsDtoSerializeHandler(Utf8JsonWriter writer, PlaceDetailsDto? value)
    {
        // A null object is written as the JSON literal null, not as an empty object, and no
        // property names are written.
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();

        // WriteString writes JSON null for a null string, so a missing PlaceId, Name or
        // FormattedAddress still appears as a property with a null value.
        writer.WriteString(PropName_placeId, value.PlaceId);
        writer.WriteString(PropName_name, value.Name);
        writer.WriteString(PropName_formattedAddress, value.FormattedAddress);
        // The property name is written here so that the nested handler call which follows only has
        // to supply the value.
        writer.WritePropertyName(PropName_location);
        GeocodeSerializeHandler(writer, value.Location);
        writer.WritePropertyName(PropName_addressComponents);
        PlaceAddressComponentDtoSerializeHandler(writer, value.AddressComponents);
        writer.WritePropertyName(PropName_precision);
        // Precision goes through JsonSerializer with the context's GeocodePrecisionEnum type info,
        // so its format follows whatever converter that info carries.
        JsonSerializer.Serialize(writer, value.Precision, GeocodePrecisionEnum);

        writer.WriteEndObject();
    }

    /// <summary>
    /// Defines the source generated <see cref="JsonTypeInfo{T}"/> for <see cref="global::Galtaro.Data.Dto.Geography.PlacePerdictionsResult"/>.
    /// </summary>
    public JsonTypeInfo<global::Galtaro.Data.Dto.Geography.PlacePerdictionsResult> PlacePerdictionsResult => _PlacePerdictionsResult ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Geography.PlacePerdictionsResult>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Geography.PlacePerdictionsResult));

    /// <summary>
    /// Builds the metadata for PlacePerdictionsResult under the given options. Either branch ends
    /// with the result marked as coming from this context.
    /// </summary>
    private JsonTypeInfo<global::Galtaro.Data.Dto.Geography.PlacePerdictionsResult> Create_PlacePerdictionsResult(JsonSerializerOptions options)
    {
        // When the helper returns a type info for these options, it is used as it is, and none of
        // the object metadata below is built.
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Geography.PlacePerdictionsResult>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Geography.PlacePerdictionsResult> jsonTypeInfo))
        {
            // Otherwise the type is described as an object made by its parameterless constructor,
            // with its properties set afterwards. The property initializer ignores its own
            // argument and captures options, so the property list is built later from those same
            // options.
            var objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Geography.PlacePerdictionsResult>
            {
                ObjectCreator = static () => new global::Galtaro.Data.Dto.Geography.PlacePerdictionsResult(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => PlacePerdictionsResultPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Geography.PlacePerdictionsResult).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, [], modifiers: null),
                SerializeHandler = PlacePerdictionsResultSerializeHandler,
                PolymorphismOptions = new JsonPolymorphismOptions(),
                TypeClassifierFactory = null
            };

            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Geography.PlacePerdictionsResult>(options, objectInfo);
            // Null NumberHandling means the type adds no number rule of its own and defers to the
            // options and property settings.
            jsonTypeInfo.NumberHandling = null;
        }

        // This is set in both branches, so the serializer can tell that this context produced the
        // metadata, including when a runtime converter was used.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Lists the two properties of PlacePerdictionsResult, predictions and status. Unlike
    /// PlaceDetailsDto, its setters assign the lowercase members directly, with no helper call.
    /// </summary>
    private static JsonPropertyInfo[] PlacePerdictionsResultPropInit(JsonSerializerOptions options)
    {
        var properties = new JsonPropertyInfo[2];

        // predictions is an array of Prediction, so handling of each element comes from the
        // array's own metadata resolved through the options.
        var info0 = new JsonPropertyInfoValues<global::Galtaro.Data.Dto.Geography.Prediction[]>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Geography.PlacePerdictionsResult),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Geography.PlacePerdictionsResult)obj).predictions,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Geography.PlacePerdictionsResult)obj).predictions = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "predictions",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Geography.PlacePerdictionsResult).GetProperty("predictions", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, typeof(global::Galtaro.Data.Dto.Geography.Prediction[]), [], modifiers: null)
        };
        properties[0] = JsonMetadataServices.CreatePropertyInfo<global::Galtaro.Data.Dto.Geography.Prediction[]>(options, info0);
        // Both properties are declared non-nullable, which matters only when the options enforce
        // nullable annotations; a null predictions array or status is then rejected.
        properties[0].IsGetNullable = false;
        properties[0].IsSetNullable = false;
        var info1 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Geography.PlacePerdictionsResult),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Geography.PlacePerdictionsResult)obj).status,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Geography.PlacePerdictionsResult)obj).status = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "status",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Geography.PlacePerdictionsResult).GetProperty("status", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, typeof(string), [], modifiers: null)
        };
        properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
        properties[1].IsGetNullable = false;
        properties[1].IsSetNullable = false;

        return properties;
    }

    /// <summary>
    /// Writes the predictions array followed by the status string. The array body is written by
    /// PredictionArraySerializeHandler after its name has been written here.
    /// </summary>
    private void PlacePerdictionsResultSerializeHandler(Utf8JsonWriter writer, global::Galtaro.Data.Dto.Geography.PlacePerdictionsResult? value)
    {
        // A null result becomes the JSON literal null, so a caller that serializes nothing still
        // gets valid JSON.
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();

        writer.WritePropertyName(PropName_predictions);
        PredictionArraySerializeHandler(writer, value.predictions);
        // A null status is written as a JSON null value rather than left out of the object.
        writer.WriteString(PropName_status, value.status);

        writer.WriteEndObject();
    }

    /// <summary>
    /// Defines the source generated <see cref="JsonTypeInfo{T}"/> for <see cref="global::Galtaro.Data.Dto.Geography.PlaceResult"/>.
    /// </summary>
    public JsonTypeInfo<global::Galtaro.Data.Dto.Geography.PlaceResult> PlaceResult => _PlaceResult ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Geography.PlaceResult>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Geography.PlaceResult));

    /// <summary>
    /// Follows the same steps as Create_PlacePerdictionsResult, but for PlaceResult.
    /// PlaceResultPropInit supplies the property list when it is first needed, and
    /// PlaceResultSerializeHandler is used as the direct writer.
    /// </summary>
    private JsonTypeInfo<global::Galtaro.Data.Dto.Geography.PlaceResult> Create_PlaceResult(JsonSerializerOptions options)
    {
        // A type info returned by the helper takes the place of the object metadata for these
        // options, and the block below is skipped.
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Geography.PlaceResult>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Geography.PlaceResult> jsonTypeInfo))
        {
            var objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Geography.PlaceResult>
            {
                // PlaceResult instances are made with the parameterless constructor, so reading
                // JSON fills properties after construction and never through constructor
                // parameters.
                ObjectCreator = static () => new global::Galtaro.Data.Dto.Geography.PlaceResult(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => PlaceResultPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Geography.PlaceResult).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, [], modifiers: null),
                SerializeHandler = PlaceResultSerializeHandler,
                PolymorphismOptions = new JsonPolymorphismOptions(),
                TypeClassifierFactory = null
            };

            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Geography.PlaceResult>(options, objectInfo);
            // Clearing NumberHandling keeps PlaceResult from adding its own number rule, as for
            // the other types here.
            jsonTypeInfo.NumberHandling = null;
        }

        // As in the other Create_ methods, the originating resolver is set on whichever type info
        // is returned.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
}
