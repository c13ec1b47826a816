/*
 * Supplies System.Text.Json with ready-made metadata for the prospect signup DTOs, lookup types
 * and primitives named in the attributes, so their members are not discovered at run time.
 * Requests come in through the cached public properties or GetTypeInfo. Both ask the options,
 * which call back into the explicit IJsonTypeInfoResolver.GetTypeInfo, and that picks a Create_
 * method by exact type. Each Create_ method first lets a converter registered on the options take
 * over the type, and otherwise builds metadata from fixed converters or property tables. Serialize
 * handlers write objects straight to a Utf8JsonWriter, using the property-name fields shared
 * across handlers.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.ProspectSignup;
using Galtaro.Data.Dto.Scheduler;

namespace Galtaro.Api.Client.Serialization;

// These options give compact output and camel-case names. Default mode lets the context supply
// both property metadata and the direct-write handlers. Each List<> type needs its own entry
// because the dispatch below compares exact types. The dispatch also handles bool, DateTime,
// DateTime?, int, int? and string, which this list does not name.
[JsonSourceGenerationOptions(WriteIndented = false, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, GenerationMode = JsonSourceGenerationMode.Default)]
// Admin settings
[JsonSerializable(typeof(ProspectSignupAdminSettingsDto))]
[JsonSerializable(typeof(ProspectSignupAdminOptionsDto))]
[JsonSerializable(typeof(ProspectSignupCapabilityPayloadDto))]
[JsonSerializable(typeof(SignupFormDto))]
[JsonSerializable(typeof(List<SignupFormDto>))]
[JsonSerializable(typeof(SignupFieldSettingDto))]
[JsonSerializable(typeof(List<SignupFieldSettingDto>))]
[JsonSerializable(typeof(SignupCustomQuestionDto))]
[JsonSerializable(typeof(List<SignupCustomQuestionDto>))]
[JsonSerializable(typeof(SignupFieldEnum))]
[JsonSerializable(typeof(SignupQuestionTypeEnum))]
[JsonSerializable(typeof(SendableSignupFormsDto))]
[JsonSerializable(typeof(SendableSignupFormDto))]
[JsonSerializable(typeof(List<SendableSignupFormDto>))]
// Personal signup link
[JsonSerializable(typeof(CreatePersonalSignupLinkRequestDto))]
[JsonSerializable(typeof(PersonalSignupLinkDto))]
[JsonSerializable(typeof(SendSignupLinkTextRequestDto))]
[JsonSerializable(typeof(SendSignupLinkResultDto))]
// Submission review
[JsonSerializable(typeof(SignupSubmissionDto))]
[JsonSerializable(typeof(List<SignupSubmissionDto>))]
[JsonSerializable(typeof(SignupAnswerLineDto))]
[JsonSerializable(typeof(List<SignupAnswerLineDto>))]
[JsonSerializable(typeof(SignupMatchDto))]
[JsonSerializable(typeof(List<SignupMatchDto>))]
[JsonSerializable(typeof(SignupSubmissionStatus))]
[JsonSerializable(typeof(ApplySignupSubmissionRequestDto))]
[JsonSerializable(typeof(SignupSubmissionResultDto))]
// Lookups
[JsonSerializable(typeof(CalendarLookupOptionDto))]
[JsonSerializable(typeof(List<CalendarLookupOptionDto>))]
[JsonSerializable(typeof(Dictionary<string, string>))]
[JsonSerializable(typeof(List<string>))]
[JsonSerializable(typeof(List<int>))]
public partial class ProspectSignupJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
{
    // Writes one object with its members in a fixed order: the done flag, the entity id, then the
    // message.
    private void SignupSubmissionResultDtoSerializeHandler(Utf8JsonWriter writer, SignupSubmissionResultDto? value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartObject();
        writer.WriteBoolean(PropName_done, value.Done);
        writer.WritePropertyName(PropName_entityId);
        // WritePropertyName must come first because Serialize writes only a value. Through
        // NullableInt32, an id of 42 is written as 42 and a null id as a JSON null.
        JsonSerializer.Serialize(writer, value.EntityId, NullableInt32);
        // A null Message is written as a JSON null; the member is not skipped.
        writer.WriteString(PropName_message, value.Message);
        writer.WriteEndObject();
    }

    // The first read asks Options for the metadata, which reaches Create_SignupSubmissionStatus,
    // and stores it in the field. Later reads reuse the field instead of going back to the
    // options.
    public JsonTypeInfo<SignupSubmissionStatus> SignupSubmissionStatus => _SignupSubmissionStatus ??= (JsonTypeInfo<SignupSubmissionStatus>)Options.GetTypeInfo(typeof(SignupSubmissionStatus));

    private JsonTypeInfo<SignupSubmissionStatus> Create_SignupSubmissionStatus(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<SignupSubmissionStatus>(options, out JsonTypeInfo<SignupSubmissionStatus>? jsonTypeInfo))
        {
            // JsonStringEnumConverter<T> is a converter factory, so ExpandConverter asks it for
            // the concrete converter, and values are then written as enum member names instead of
            // numbers. Passing validateCanConvert true makes an incompatible converter throw here.
            JsonConverter converter = ExpandConverter(typeof(SignupSubmissionStatus), new JsonStringEnumConverter<SignupSubmissionStatus>(), options, validateCanConvert: true);
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<SignupSubmissionStatus>(options, converter);
        }
        // Set on both the custom-converter path and the default path, so the metadata always
        // records this context as the resolver that produced it.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    public JsonTypeInfo<CalendarLookupOptionDto> CalendarLookupOptionDto => _CalendarLookupOptionDto ??= (JsonTypeInfo<CalendarLookupOptionDto>)Options.GetTypeInfo(typeof(CalendarLookupOptionDto));

    private JsonTypeInfo<CalendarLookupOptionDto> Create_CalendarLookupOptionDto(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<CalendarLookupOptionDto>(options, out JsonTypeInfo<CalendarLookupOptionDto>? jsonTypeInfo))
        {
            // The parameterless constructor creates an empty instance, and Id and Name are then
            // filled through the setters in the property table. No parameterized constructor takes
            // part. The property table is built only when the initializer is first invoked.
            JsonObjectInfoValues<CalendarLookupOptionDto> objectInfo = new()
            {
                ObjectCreator = static () => new CalendarLookupOptionDto(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => CalendarLookupOptionDtoPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(CalendarLookupOptionDto).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, [], null),
                SerializeHandler = CalendarLookupOptionDtoSerializeHandler,
                PolymorphismOptions = new JsonPolymorphismOptions(),
                TypeClassifierFactory = null,
            };
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<CalendarLookupOptionDto>(options, objectInfo);
            // Null means this type adds no number handling of its own, so whatever the options set
            // applies.
            jsonTypeInfo.NumberHandling = null;
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    // Builds the two-entry table used by the metadata path, with Id first and Name second. The
    // array length must match the entries filled. PropertyName is the member name, and because
    // JsonPropertyName is null the naming policy gives the JSON name, so under the camel-case
    // policy "Id" becomes "id". AttributeProviderFactory finds the property by name and type so
    // its attributes can be read when asked for.
    private static JsonPropertyInfo[] CalendarLookupOptionDtoPropInit(JsonSerializerOptions options)
    {
        JsonPropertyInfo[] properties = new JsonPropertyInfo[2];
        JsonPropertyInfoValues<int> propInfo1 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(CalendarLookupOptionDto),
            Converter = null,
            Getter = static obj => ((CalendarLookupOptionDto)obj).Id,
            Setter = static (obj, value) => ((CalendarLookupOptionDto)obj).Id = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Id",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(CalendarLookupOptionDto).GetProperty("Id", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, typeof(int), [], null),
        };
        properties[0] = JsonMetadataServices.CreatePropertyInfo(options, propInfo1);
        JsonPropertyInfoValues<string?> propInfo2 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(CalendarLookupOptionDto),
            Converter = null,
            Getter = static obj => ((CalendarLookupOptionDto)obj).Name,
            Setter = static (obj, value) => ((CalendarLookupOptionDto)obj).Name = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Name",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(CalendarLookupOptionDto).GetProperty("Name", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, typeof(string), [], null),
        };
        properties[1] = JsonMetadataServices.CreatePropertyInfo(options, propInfo2);
        // Name is marked as not taking null on read or write. The serializer acts on these flags
        // only when the options respect nullable annotations.
        properties[1].IsGetNullable = false;
        properties[1].IsSetNullable = false;
        return properties;
    }
    // The direct-write path handles this DTO: a null instance becomes a JSON null literal.
    // Otherwise Id is written as a number and Name as a string, and a null Name is written as a
    // JSON null.
    private void CalendarLookupOptionDtoSerializeHandler(Utf8JsonWriter writer, CalendarLookupOptionDto? value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartObject();
        writer.WriteNumber(PropName_id, value.Id);
        writer.WriteString(PropName_name, value.Name);
        writer.WriteEndObject();
    }

    // Cached in its field after the first read, like the other type-info properties.
    public JsonTypeInfo<int> Int32 => _Int32 ??= (JsonTypeInfo<int>)Options.GetTypeInfo(typeof(int));

    private JsonTypeInfo<int> Create_Int32(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<int>(options, out JsonTypeInfo<int>? jsonTypeInfo))
        {
            // With no custom int converter on the options, the built-in Int32 converter is used.
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<int>(options, JsonMetadataServices.Int32Converter);
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    public JsonTypeInfo<int?> NullableInt32 => _NullableInt32 ??= (JsonTypeInfo<int?>)Options.GetTypeInfo(typeof(int?));

    private JsonTypeInfo<int?> Create_NullableInt32(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<int?>(options, out JsonTypeInfo<int?>? jsonTypeInfo))
        {
            // Wraps an int converter taken from the options in a nullable converter. Null maps to
            // a JSON null, and any other value goes through the int conversion.
            JsonConverter converter = JsonMetadataServices.GetNullableConverter<int>(options);
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<int?>(options, converter);
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    public JsonTypeInfo<string?> String => _String ??= (JsonTypeInfo<string?>)Options.GetTypeInfo(typeof(string));

    private JsonTypeInfo<string?> Create_String(JsonSerializerOptions options)
    {
        // The lookup uses string rather than string? because both are the same runtime type.
        if (!TryGetTypeInfoForRuntimeCustomConverter<string>(options, out JsonTypeInfo<string?>? jsonTypeInfo))
        {
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<string?>(options, JsonMetadataServices.StringConverter);
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    // Used as the options when the parameterless constructor passes no options.
    protected override JsonSerializerOptions? GeneratedSerializerOptions { get; } = s_defaultOptions;

    // With null passed to the base, the context's Options come from GeneratedSerializerOptions and
    // resolve through this context.
    public ProspectSignupJsonContext() : base(null)
    {
    }
    // The given options are bound to this context as their resolver, so their settings, such as
    // the naming policy, take the place of the attribute defaults.
    public ProspectSignupJsonContext(JsonSerializerOptions options) : base(options)
    {
    }
    // Lets a converter registered on the options override the built-in metadata for the type. When
    // none matches, it returns false with a null out value, and the caller builds its own
    // metadata.
    private static bool TryGetTypeInfoForRuntimeCustomConverter<TJsonMetadataType>(JsonSerializerOptions options, out JsonTypeInfo<TJsonMetadataType> jsonTypeInfo)
    {
        JsonConverter? runtimeConverter = GetRuntimeConverterForType(typeof(TJsonMetadataType), options);
        if (runtimeConverter != null)
        {
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<TJsonMetadataType>(options, runtimeConverter);
            return true;
        }
        jsonTypeInfo = null!;
        return false;
    }

    // Scans options.Converters in order and takes the first one that accepts the type. For
    // example, with converters [A, B] where only B accepts int, B is used. An empty list gives
    // null.
    private static JsonConverter? GetRuntimeConverterForType(Type type, JsonSerializerOptions options)
    {
        for (int i = 0; i < options.Converters.Count; i++)
        {
            JsonConverter? c = options.Converters[i];
            if (c != null && c.CanConvert(type))
            {
                // validateCanConvert is false because CanConvert was checked just above.
                return ExpandConverter(type, c, options, validateCanConvert: false);
            }
        }
        return null;
    }

    // Turns a converter into one usable for a single type. If asked, it checks compatibility, and
    // it replaces a factory with the converter the factory creates for the type. Only one level of
    // expansion is done, so a factory that returns null or another factory is rejected with
    // InvalidOperationException.
    private static JsonConverter ExpandConverter(Type type, JsonConverter converter, JsonSerializerOptions options, bool validateCanConvert = true)
    {
        if (validateCanConvert && !converter.CanConvert(type))
        {
            throw new InvalidOperationException(string.Format("The converter '{0}' is not compatible with the type '{1}'.", converter.GetType(), type));
        }
        if (converter is JsonConverterFactory factory)
        {
            converter = factory.CreateConverter(type, options)!;
            if (converter == null || converter is JsonConverterFactory)
            {
                throw new InvalidOperationException(string.Format("The converter '{0}' cannot return null or a JsonConverterFactory instance.", factory.GetType()));
            }
        }
        return converter;
    }
    // TryGetTypeInfo makes an unsupported type give null instead of an exception. The options
    // cache results and call the explicit resolver method below for types they have not seen yet.
    public override JsonTypeInfo? GetTypeInfo(Type type)
    {
        Options.TryGetTypeInfo(type, out JsonTypeInfo? typeInfo);
        return typeInfo;
    }

    // Matches by exact Type equality, so a derived type, or a List with an unlisted element type,
    // falls through to null. Each call builds fresh metadata, and keeping it is left to the
    // options. Primitives such as bool and DateTime are handled here because they appear as member
    // types of the DTOs.
    JsonTypeInfo? IJsonTypeInfoResolver.GetTypeInfo(Type type, JsonSerializerOptions options)
    {
        if (type == typeof(bool))
        {
            return Create_Boolean(options);
        }
        if (type == typeof(Dictionary<string, string>))
        {
            return Create_DictionaryStringString(options);
        }
        if (type == typeof(List<SendableSignupFormDto>))
        {
            return Create_ListSendableSignupFormDto(options);
        }
        if (type == typeof(List<SignupAnswerLineDto>))
        {
            return Create_ListSignupAnswerLineDto(options);
        }
        if (type == typeof(List<SignupCustomQuestionDto>))
        {
            return Create_ListSignupCustomQuestionDto(options);
        }
        if (type == typeof(List<SignupFieldSettingDto>))
        {
            return Create_ListSignupFieldSettingDto(options);
        }
        if (type == typeof(List<SignupFormDto>))
        {
            return Create_ListSignupFormDto(options);
        }
        if (type == typeof(List<SignupMatchDto>))
        {
            return Create_ListSignupMatchDto(options);
        }
        if (type == typeof(List<SignupSubmissionDto>))
        {
            return Create_ListSignupSubmissionDto(options);
        }
        if (type == typeof(List<CalendarLookupOptionDto>))
        {
            return Create_ListCalendarLookupOptionDto(options);
        }
        if (type == typeof(List<int>))
        {
            return Create_ListInt32(options);
        }
        if (type == typeof(List<string>))
        {
            return Create_ListString(options);
        }
        if (type == typeof(DateTime))
        {
            return Create_DateTime(options);
        }
        if (type == typeof(DateTime?))
        {
            return Create_NullableDateTime(options);
        }
        if (type == typeof(ApplySignupSubmissionRequestDto))
        {
            return Create_ApplySignupSubmissionRequestDto(options);
        }
        if (type == typeof(CreatePersonalSignupLinkRequestDto))
        {
            return Create_CreatePersonalSignupLinkRequestDto(options);
        }
        if (type == typeof(PersonalSignupLinkDto))
        {
            return Create_PersonalSignupLinkDto(options);
        }
        if (type == typeof(ProspectSignupAdminOptionsDto))
        {
            return Create_ProspectSignupAdminOptionsDto(options);
        }
        if (type == typeof(ProspectSignupAdminSettingsDto))
        {
            return Create_ProspectSignupAdminSettingsDto(options);
        }
        if (type == typeof(ProspectSignupCapabilityPayloadDto))
        {
            return Create_ProspectSignupCapabilityPayloadDto(options);
        }
        if (type == typeof(SendableSignupFormDto))
        {
            return Create_SendableSignupFormDto(options);
        }
        if (type == typeof(SendableSignupFormsDto))
        {
            return Create_SendableSignupFormsDto(options);
        }
        if (type == typeof(SendSignupLinkResultDto))
        {
            return Create_SendSignupLinkResultDto(options);
        }
        if (type == typeof(SendSignupLinkTextRequestDto))
        {
            return Create_SendSignupLinkTextRequestDto(options);
        }
        if (type == typeof(SignupAnswerLineDto))
        {
            return Create_SignupAnswerLineDto(options);
        }
        if (type == typeof(SignupCustomQuestionDto))
        {
            return Create_SignupCustomQuestionDto(options);
        }
        if (type == typeof(SignupFieldEnum))
        {
            return Create_SignupFieldEnum(options);
        }
        if (type == typeof(SignupFieldSettingDto))
        {
            return Create_SignupFieldSettingDto(options);
        }
        if (type == typeof(SignupFormDto))
        {
            return Create_SignupFormDto(options);
        }
        if (type == typeof(SignupMatchDto))
        {
            return Create_SignupMatchDto(options);
        }
        if (type == typeof(SignupQuestionTypeEnum))
        {
            return Create_SignupQuestionTypeEnum(options);
        }
        if (type == typeof(SignupSubmissionDto))
        {
            return Create_SignupSubmissionDto(options);
        }
        if (type == typeof(SignupSubmissionResultDto))
        {
            return Create_SignupSubmissionResultDto(options);
        }
        if (type == typeof(SignupSubmissionStatus))
        {
            return Create_SignupSubmissionStatus(options);
        }
        if (type == typeof(CalendarLookupOptionDto))
        {
            return Create_CalendarLookupOptionDto(options);
        }
        if (type == typeof(int))
        {
            return Create_Int32(options);
        }
        if (type == typeof(int?))
        {
            return Create_NullableInt32(options);
        }
        if (type == typeof(string))
        {
            return Create_String(options);
        }
        // This null is what makes the public GetTypeInfo return null for types the context does
        // not cover.
        return null;
    }
}
