/*
 * Supplies System.Text.Json metadata and direct write routines for the prospect signup admin DTOs,
 * within a serializer context that uses camel-case names and compact output. Each public type-info
 * property asks the context's options for its type on first use and caches what comes back. The
 * Create_ methods build object metadata whose property list comes from a PropInit method and whose
 * writes go through a SerializeHandler. The handlers nest: the settings handler passes its
 * Settings value to the capability payload handler and its dictionary to a dictionary handler,
 * while the options handler passes each of its four lists to one shared list handler.
 */
#pragma warning disable CS1591

namespace Galtaro.Api.Client.Serialization
{
    using System;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    using Galtaro.Data.Dto.ProspectSignup;
    using Galtaro.Data.Dto.Scheduler;

    // Each JsonSerializable entry registers a root type the context can resolve, and the List and
    // Dictionary entries give the DTOs' collection properties metadata of their own. CamelCase
    // turns a CLR name such as SharedLinkUrls into sharedLinkUrls, and WriteIndented false leaves
    // no whitespace between tokens.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "11.0.15.3018")]
    [JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Default, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
    [JsonSerializable(typeof(ProspectSignupAdminSettingsDto))]
    [JsonSerializable(typeof(ProspectSignupAdminOptionsDto))]
    [JsonSerializable(typeof(ProspectSignupCapabilityPayloadDto))]
    [JsonSerializable(typeof(SignupFormDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<SignupFormDto>))]
    [JsonSerializable(typeof(SignupFieldSettingDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<SignupFieldSettingDto>))]
    [JsonSerializable(typeof(SignupCustomQuestionDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<SignupCustomQuestionDto>))]
    [JsonSerializable(typeof(SignupFieldEnum))]
    [JsonSerializable(typeof(SignupQuestionTypeEnum))]
    [JsonSerializable(typeof(SendableSignupFormsDto))]
    [JsonSerializable(typeof(SendableSignupFormDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<SendableSignupFormDto>))]
    [JsonSerializable(typeof(CreatePersonalSignupLinkRequestDto))]
    [JsonSerializable(typeof(PersonalSignupLinkDto))]
    [JsonSerializable(typeof(SendSignupLinkTextRequestDto))]
    [JsonSerializable(typeof(SendSignupLinkResultDto))]
    [JsonSerializable(typeof(SignupSubmissionDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<SignupSubmissionDto>))]
    [JsonSerializable(typeof(SignupAnswerLineDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<SignupAnswerLineDto>))]
    [JsonSerializable(typeof(SignupMatchDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<SignupMatchDto>))]
    [JsonSerializable(typeof(SignupSubmissionStatus))]
    [JsonSerializable(typeof(ApplySignupSubmissionRequestDto))]
    [JsonSerializable(typeof(SignupSubmissionResultDto))]
    [JsonSerializable(typeof(CalendarLookupOptionDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<CalendarLookupOptionDto>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.Dictionary<string, string>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<string>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::System.Int32>))]
    public partial class ProspectSignupJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        // Builds the property list for the admin options DTO. All four properties have the same
        // type, a list of CalendarLookupOptionDto, so they differ only in name and accessors. The
        // serializer calls this through the PropertyMetadataInitializer of the type's object info,
        // which it runs only when it first needs the properties.
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ProspectSignupAdminOptionsDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The array length must equal the number of infoN blocks filled below. A larger size
            // would leave null slots, and a smaller one would throw on the last assignment.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[4];
            // Describes Tags. The getter and setter cast the boxed instance to the DTO, so they
            // are only valid for objects of that exact declaring type.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>> info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>>()
            {
                // Converter null makes the serializer use the converter it resolves for the list
                // type. IgnoreCondition null falls back to the options default. JsonPropertyName
                // null sends PropertyName through the camel-case policy, so "Tags" is read and
                // written as "tags". The attribute factory looks up the property by reflection,
                // matching its exact list type and no index parameters, and only runs if
                // attributes are requested.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminOptionsDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminOptionsDto)obj).Tags,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminOptionsDto)obj).Tags = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Tags",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminOptionsDto).GetProperty("Tags", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Binds the description to these options and yields the JsonPropertyInfo that the
            // serializer uses when reading and writing this member.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>>(options, info0);
            // Marks the getter and setter as non-nullable. When the options respect nullable
            // annotations, writing a null Tags or reading a JSON null into it raises an exception
            // instead of passing silently.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;
            // Describes Companies in the same shape as Tags. With the camel-case policy its JSON
            // name becomes "companies".
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>> info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminOptionsDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminOptionsDto)obj).Companies,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminOptionsDto)obj).Companies = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Companies",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminOptionsDto).GetProperty("Companies", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Fills slot 1. The slot order here sets the order in which the metadata-based path
            // visits the properties.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>>(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;
            // Describes Promotions, which becomes "promotions" in JSON. Its nullability flags are
            // set just below, the same way as for the first two lists.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>> info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminOptionsDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminOptionsDto)obj).Promotions,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminOptionsDto)obj).Promotions = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Promotions",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminOptionsDto).GetProperty("Promotions", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>>(options, info2);
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;
            // Describes EntityCustomFields. The policy lowers only the leading letter, giving
            // "entityCustomFields".
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>> info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminOptionsDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminOptionsDto)obj).EntityCustomFields,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminOptionsDto)obj).EntityCustomFields = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EntityCustomFields",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminOptionsDto).GetProperty("EntityCustomFields", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Fills the last of the four slots. After this the array has no nulls left, which the
            // serializer relies on when it walks the list.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>>(options, info3);
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;
            // The array is built fresh on every call, so each options instance that initializes
            // this type gets its own property infos.
            return properties;
        }

        // Writes the admin options DTO straight to the writer without walking property metadata.
        // The properties are written in the same order as the PropInit array and pass no ignore
        // checks, so all four names always appear for a non-null value.
        private void ProspectSignupAdminOptionsDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminOptionsDto value)
        {
            // A null DTO becomes the JSON literal null rather than an empty object. Returning here
            // keeps the start and end object calls below balanced.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            // The PropName_ values hold the camel-cased names, so this path writes the same keys
            // as the metadata path, for example "tags" here.
            writer.WritePropertyName(PropName_tags);
            // Each list value goes to the shared list handler, which writes the value that follows
            // the property name written just above. Whatever that handler emits for a null list
            // therefore appears under the key.
            this.ListCalendarLookupOptionDtoSerializeHandler(writer, value.Tags);
            writer.WritePropertyName(PropName_companies);
            this.ListCalendarLookupOptionDtoSerializeHandler(writer, value.Companies);
            writer.WritePropertyName(PropName_promotions);
            this.ListCalendarLookupOptionDtoSerializeHandler(writer, value.Promotions);
            writer.WritePropertyName(PropName_entityCustomFields);
            this.ListCalendarLookupOptionDtoSerializeHandler(writer, value.EntityCustomFields);
            // Closes the object opened above. Leaving this out would leave the writer mid-object
            // and make the output invalid JSON.
            writer.WriteEndObject();
        }

        // Typed entry point for callers who pass metadata explicitly, for example to a
        // JsonSerializer overload that takes a JsonTypeInfo.
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminSettingsDto> ProspectSignupAdminSettingsDto
        {
            get
            {
                // On the first access the options resolve the type and the result is stored in the
                // backing field; later accesses return that stored instance. The cast holds
                // because the options return the typed info for the requested type.
                return this._ProspectSignupAdminSettingsDto ?? (this._ProspectSignupAdminSettingsDto = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminSettingsDto>)this.Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminSettingsDto)));
            }
        }

        // Builds the metadata for the admin settings DTO against the given options. The instance
        // is stamped with this context on both paths of the branch.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminSettingsDto> Create_ProspectSignupAdminSettingsDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // If the call yields a converter-based type info for this type, that info is kept and
            // none of the property metadata below is built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminSettingsDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminSettingsDto> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminSettingsDto> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminSettingsDto>()
                {
                    // ObjectCreator uses the parameterless constructor, so deserialization creates
                    // an empty DTO and then assigns each property through its setter. The property
                    // initializer ignores its argument and uses the options passed to this method.
                    // SerializeHandler lets the writer skip the per-property metadata walk. The
                    // empty polymorphism options declare no derived types, so no type
                    // discriminator is read or written.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminSettingsDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ProspectSignupAdminSettingsDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminSettingsDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = this.ProspectSignupAdminSettingsDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };
                // Combines the values into a JsonTypeInfo tied to these options. Property metadata
                // is still pending at this point, because the initializer above runs later.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminSettingsDto>(options, objectInfo);
                // Null leaves number handling to whatever the options specify, with no override
                // for this type.
                jsonTypeInfo.NumberHandling = null;
            }
            // Records this context as the resolver that produced the info; both branches need it,
            // so it sits outside the if.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        // Builds the two properties of the settings DTO. One holds a nested capability payload
        // object and the other a string-to-string dictionary.
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ProspectSignupAdminSettingsDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length 2 matches the two infoN blocks that follow.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];
            // Describes Settings. With no converter given, its value is serialized through the
            // metadata resolved for ProspectSignupCapabilityPayloadDto, and the camel-case policy
            // makes its key "settings".
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupCapabilityPayloadDto> info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupCapabilityPayloadDto>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminSettingsDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminSettingsDto)obj).Settings,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminSettingsDto)obj).Settings = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Settings",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminSettingsDto).GetProperty("Settings", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupCapabilityPayloadDto), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Creates the Settings property info and places it in slot 0, ahead of the dictionary.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupCapabilityPayloadDto>(options, info0);
            // As for the lists, a null Settings is rejected only when the options respect nullable
            // annotations.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;
            // Describes SharedLinkUrls, a Dictionary<string, string> whose keys are written as
            // JSON property names. The property itself is named "sharedLinkUrls" by the policy.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.Dictionary<string, string>> info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.Dictionary<string, string>>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminSettingsDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminSettingsDto)obj).SharedLinkUrls,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminSettingsDto)obj).SharedLinkUrls = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SharedLinkUrls",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminSettingsDto).GetProperty("SharedLinkUrls", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.Dictionary<string, string>), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Fills the last slot, so the array holds both properties with no null entries.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.Dictionary<string, string>>(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;
            // A new array is returned on each call, just as in the options PropInit.
            return properties;
        }

        // Writes the settings DTO as an object with "settings" first and "sharedLinkUrls" second,
        // the same order as its PropInit array.
        private void ProspectSignupAdminSettingsDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminSettingsDto value)
        {
            // A null settings DTO is written as JSON null, and nothing is written for its members.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            writer.WritePropertyName(PropName_settings);
            // Nests the capability payload object under the "settings" key by calling that type's
            // own handler.
            this.ProspectSignupCapabilityPayloadDtoSerializeHandler(writer, value.Settings);
            writer.WritePropertyName(PropName_sharedLinkUrls);
            // Writes the dictionary under its key. Each entry becomes one string-valued member of
            // a nested object.
            this.DictionaryStringStringSerializeHandler(writer, value.SharedLinkUrls);
            writer.WriteEndObject();
        }

        // Typed metadata for the capability payload DTO, cached the same way as the settings
        // accessor.
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupCapabilityPayloadDto> ProspectSignupCapabilityPayloadDto
        {
            get
            {
                // The first read resolves through Options and stores the result. Two first reads
                // that run at once may each call GetTypeInfo before either one stores a value.
                return this._ProspectSignupCapabilityPayloadDto ?? (this._ProspectSignupCapabilityPayloadDto = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupCapabilityPayloadDto>)this.Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupCapabilityPayloadDto)));
            }
        }

        // Follows the same steps as the settings Create_ method, applied to the capability payload
        // DTO.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupCapabilityPayloadDto> Create_ProspectSignupCapabilityPayloadDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A converter-based result for this type skips the object metadata below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupCapabilityPayloadDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupCapabilityPayloadDto> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupCapabilityPayloadDto> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupCapabilityPayloadDto>()
                {
                    // Deserialization calls the parameterless constructor and then sets members
                    // from the PropInit list. The write path uses this type's own
                    // SerializeHandler, which the settings handler also calls for its nested
                    // Settings value.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupCapabilityPayloadDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ProspectSignupCapabilityPayloadDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupCapabilityPayloadDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = this.ProspectSignupCapabilityPayloadDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };
                // Creates the object info for the payload DTO. Its property list is built only
                // when the initializer is first invoked.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupCapabilityPayloadDto>(options, objectInfo);
                // Number handling is inherited from the options.
                jsonTypeInfo.NumberHandling = null;
            }
            // As in the other Create_ method, the info is marked as coming from this context
            // whichever branch produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
