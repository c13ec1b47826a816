/*
 * Describes to System.Text.Json how the prospect-signup DTOs are built, read and written, and
 * writes them straight to a Utf8JsonWriter. A public JsonTypeInfo property looks up its type's
 * metadata through Options and caches it. A Create_ method builds the object metadata, with a
 * PropInit method as the lazy source of per-property getter and setter descriptions. A
 * SerializeHandler writes fields in a fixed order and hands nested lists to the matching list
 * handler, so the sendable-forms envelope writes its forms through the single-form shape.
 */
using System;
using System.Text.Json.Serialization.Metadata;

namespace Galtaro.Api.Client.Serialization
{
    public partial class ProspectSignupJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the one-slot property table for the capability payload, describing Forms with
        /// delegates so reads and writes go through the property without reflection.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ProspectSignupCapabilityPayloadDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The array length must match the number of slots filled below; an unfilled slot would
            // leave a null entry in the contract.
            var properties = new JsonPropertyInfo[1];
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupFormDto>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupCapabilityPayloadDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupCapabilityPayloadDto)obj).Forms,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupCapabilityPayloadDto)obj).Forms = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Forms",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupCapabilityPayloadDto).GetProperty("Forms", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupFormDto>), global::System.Array.Empty<global::System.Type>(), null),
            };
            
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupFormDto>>(options, info0);
            // Marking Forms as non-nullable for both get and set means that, with
            // nullable-annotation enforcement turned on in the options, writing a null list or
            // reading a JSON null into it is rejected rather than passed through.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;
            return properties;
        }
        
        /// <summary>
        /// Writes the payload as a single-member object, naming the member from PropName_forms and
        /// handing the list to the list handler, which lets this path skip the converter lookup.
        /// </summary>
        private void ProspectSignupCapabilityPayloadDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupCapabilityPayloadDto? value)
        {
            // A null payload becomes a JSON null literal, not an empty object, and nothing else is
            // written.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            
            writer.WriteStartObject();
            writer.WritePropertyName(PropName_forms);
            ListSignupFormDtoSerializeHandler(writer, value.Forms);
            
            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        #nullable disable annotations // Marked as disable here for backward compatibility, to be removed when the getter is unannotated.
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormDto?> SendableSignupFormDto
        #nullable enable
        {
            // The ??= runs Options.GetTypeInfo only while the backing field is still null; later
            // reads return the stored instance. Two threads reading at the same time may both do
            // the lookup, and the last store wins.
            get => _SendableSignupFormDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormDto?>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormDto));
        }

        /// <summary>
        /// Produces the metadata for a single sendable form. The object path is built only when the
        /// helper call returns false; otherwise its out value is used unchanged.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormDto?> Create_SendableSignupFormDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormDto?> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormDto> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormDto>
                {
                    // Deserialization creates the form with the parameterless constructor and then
                    // assigns Id and Name through the setters. No parameterized constructor or
                    // constructor-parameter metadata is supplied, so constructor binding is not
                    // used.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = (_) => SendableSignupFormDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormDto).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = SendableSignupFormDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null          
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormDto?>(options, objectInfo);
                // A null NumberHandling leaves number handling to whatever the options specify.
                jsonTypeInfo.NumberHandling = null;
            }
            
            // Set on both paths, so every returned instance records this context as its source,
            // including one obtained from the helper.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes Id and Name, both strings, in that order. The slot order here matches the
        /// order the serialize handler writes them.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] SendableSignupFormDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Two slots, one per described property; adding a property to the DTO contract means
            // growing this and filling the new slot.
            var properties = new JsonPropertyInfo[2];
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormDto)obj).Id,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormDto)obj).Id = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormDto).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null),
            };
            
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info0);
            properties[0].IsGetNullable = false;
            // Id and Name are both flagged non-nullable, so under nullable enforcement a
            // missing-as-null string is rejected in either direction.
            properties[0].IsSetNullable = false;
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormDto)obj).Name,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormDto)obj).Name = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormDto).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null),
            };
            
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;
            return properties;
        }
        
        /// <summary>
        /// Writes a form as an object with its id and then its name. For example, Id "f1" with Name
        /// null gives an object whose id member holds "f1" and whose name member holds a JSON null,
        /// because WriteString writes null for a null string.
        /// </summary>
        private void SendableSignupFormDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormDto? value)
        {
            // A null form writes JSON null instead of an object, so a list containing a null entry
            // still yields valid JSON.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            
            writer.WriteStartObject();
            writer.WriteString(PropName_id, value.Id);
            writer.WriteString(PropName_name, value.Name);
            
            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        #nullable disable annotations // Marked as disable here for backward compatibility, to be removed when the getter is unannotated.
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormsDto?> SendableSignupFormsDto
        #nullable enable
        {
            get => _SendableSignupFormsDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormsDto?>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormsDto));
        }

        /// <summary>
        /// Builds metadata for the sendable-forms envelope in the same way as the single-form case.
        /// The envelope's Forms list refers to the single-form type, whose metadata is resolved
        /// separately.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormsDto?> Create_SendableSignupFormsDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormsDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormsDto?> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormsDto> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormsDto>
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormsDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = (_) => SendableSignupFormsDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormsDto).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = SendableSignupFormsDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null          
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormsDto?>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }
            
            // As with the single form, the originating resolver is set whether the helper supplied
            // the info or the object path built it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes Forms, DefaultTextBody and CanText in slots 0 to 2. This order matches the
        /// write order in the envelope's serialize handler.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] SendableSignupFormsDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Three slots, matching the three JsonPropertyInfoValues blocks filled below.
            var properties = new JsonPropertyInfo[3];
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormDto>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormsDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormsDto)obj).Forms,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormsDto)obj).Forms = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Forms",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormsDto).GetProperty("Forms", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormDto>), global::System.Array.Empty<global::System.Type>(), null),
            };
            
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormDto>>(options, info0);
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormsDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormsDto)obj).DefaultTextBody,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormsDto)obj).DefaultTextBody = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DefaultTextBody",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormsDto).GetProperty("DefaultTextBody", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null),
            };
            
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Boolean>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormsDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormsDto)obj).CanText,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormsDto)obj).CanText = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CanText",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormsDto).GetProperty("CanText", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Boolean), global::System.Array.Empty<global::System.Type>(), null),
            };
            
            // CanText gets no nullability flags because a Boolean can never hold null, so there is
            // nothing to enforce.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Boolean>(options, info2);
            return properties;
        }
        
        /// <summary>
        /// Writes the envelope as an object: first the forms list, then the default text body, then
        /// the boolean. With a one-item list, a null body and CanText true, the result is the forms
        /// array, a JSON null for the body, and true.
        /// </summary>
        private void SendableSignupFormsDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormsDto? value)
        {
            // A null envelope is written as a JSON null and its members are not touched, so a null
            // Forms inside a missing envelope is never reached.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            
            writer.WriteStartObject();
            // The property name is written here because the list handler writes only the array
            // value, not a member name.
            writer.WritePropertyName(PropName_forms);
            ListSendableSignupFormDtoSerializeHandler(writer, value.Forms);
            // A null DefaultTextBody is emitted as a JSON null rather than omitted, since no
            // ignore condition is applied on this path.
            writer.WriteString(PropName_defaultTextBody, value.DefaultTextBody);
            // Written last, and always present, because a Boolean has no null state to skip.
            writer.WriteBoolean(PropName_canText, value.CanText);
            
            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        #nullable disable annotations // Marked as disable here for backward compatibility, to be removed when the getter is unannotated.
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ProspectSignup.SendSignupLinkResultDto?> SendSignupLinkResultDto
        #nullable enable
        {
            // Only the cached accessor for the send-link result appears here. It follows the same
            // lookup-once pattern, with the first read going through Options.GetTypeInfo.
            get => _SendSignupLinkResultDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ProspectSignup.SendSignupLinkResultDto?>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.ProspectSignup.SendSignupLinkResultDto));
        }
    }
}
