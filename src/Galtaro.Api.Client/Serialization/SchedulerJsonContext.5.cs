/*
 * Describes AppointmentAdornmentDto to System.Text.Json in two forms and keeps cached metadata for
 * AppointmentChangesDto. AppointmentAdornmentDtoPropInit turns each of the ten DTO properties into
 * a JsonPropertyInfo bound to the given options, with lambdas that read and write the property
 * without reflection. The serializer uses this list when it reads or writes the type through
 * metadata. AppointmentAdornmentDtoSerializeHandler is a separate write-only path that sends the
 * same ten properties straight to a Utf8JsonWriter, using the PropName_ fields of this class as
 * keys. The AppointmentChangesDto property resolves its type info once through Options and keeps
 * it in a field for later calls.
 */
namespace Galtaro.Api.Client.Serialization
{
    public partial class SchedulerJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Returns a fresh array on each call, since nothing here is cached. The slot order,
        /// EventId through ImageData, matches the order the serialize handler below writes, so both
        /// paths put members in the same sequence.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] AppointmentAdornmentDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The array holds exactly ten entries. Adding a DTO property means growing this
            // length, adding a descriptor and adding a matching write in the serialize handler;
            // otherwise the new property is absent from one of the two paths.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[10];

            // The type argument int must match the property's CLR type, because CreatePropertyInfo
            // builds a typed getter and setter from it. Since Converter is null, the int converter
            // is taken from the options.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>()
            {
                // The getter and setter cast the object to AppointmentAdornmentDto, so passing any
                // other type throws InvalidCastException. PropertyName is the CLR name and
                // JsonPropertyName is null, so on this path the options' naming policy chooses the
                // JSON key. IgnoreCondition and NumberHandling are left at default (null), so they
                // also defer to the options. AttributeProviderFactory looks the property up by
                // name only when its attributes are requested, and yields null if the name no
                // longer matches.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto)obj).EventId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto)obj).EventId = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "EventId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto).GetProperty("EventId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            // Binds the descriptor to these options; from here on, the property's converter and
            // naming follow the options rather than this method.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            // Follows the same pattern as EventId: an int property with no attributes, so only its
            // name and accessors differ.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto)obj).EventAdornmentTemplateId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto)obj).EventAdornmentTemplateId = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "EventAdornmentTemplateId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto).GetProperty("EventAdornmentTemplateId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            // Location is a string, and the two lines after its creation mark it non-nullable.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto)obj).Location,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto)obj).Location = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Location",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto).GetProperty("Location", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);
            // With IsGetNullable false, a serializer set to respect nullable annotations rejects a
            // null Location on write instead of writing null. Without that setting, these flags
            // change nothing.
            properties[2].IsGetNullable = false;
            // IsSetNullable false covers the read side: under the same setting, a JSON null for
            // Location fails deserialization instead of storing null.
            properties[2].IsSetNullable = false;
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto)obj).Alignment,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto)obj).Alignment = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Alignment",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto).GetProperty("Alignment", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);
            // Alignment gets the same non-null rules as Location, so a null read or written here
            // raises JsonException only when the options enforce nullable annotations.
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;
            // Xoffset and Yoffset are plain ints. Because NumberHandling is default, the options
            // decide whether quoted numbers such as "12" are accepted when reading.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto)obj).Xoffset,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto)obj).Xoffset = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Xoffset",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto).GetProperty("Xoffset", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto)obj).Yoffset,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto)obj).Yoffset = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Yoffset",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto).GetProperty("Yoffset", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info5);
            // Unlike Location and Alignment, Text is left nullable, so a null Text passes in both
            // directions even when annotations are enforced.
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto)obj).Text,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto)obj).Text = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Text",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto).GetProperty("Text", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info6);
            // BackColor and ForeColor are stored as ints, so a colour travels as a single number:
            // a value of 255 stays 255, not a string or an object.
            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto)obj).BackColor,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto)obj).BackColor = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "BackColor",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto).GetProperty("BackColor", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info7);
            var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto)obj).ForeColor,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto)obj).ForeColor = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ForeColor",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto).GetProperty("ForeColor", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info8);
            // ImageData is the only property declared with a nullable annotation here. With
            // Converter null, the options' byte[] converter applies, and it writes the bytes as
            // Base64 text.
            var info9 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<byte[]?>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto)obj).ImageData,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto)obj).ImageData = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ImageData",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto).GetProperty("ImageData", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance),
            };
            properties[9] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info9);
            // Every slot from 0 to 9 has been filled above; a skipped slot would leave a null
            // entry in the returned array.
            return properties;
        }

        /// <summary>
        /// Writes every property unconditionally and does not consult the naming policy, ignore
        /// conditions or number handling. Its output therefore depends only on the PropName_ keys
        /// and the order of the calls below.
        /// </summary>
        private void AppointmentAdornmentDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto? value)
        {
            // A null DTO becomes the JSON literal null rather than an empty object.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // Members are written in a fixed order, with the EventId entry first and the ImageData
            // entry last, matching the descriptor array.
            writer.WriteStartObject();
            // WriteNumber always writes a bare number, never a quoted string. For example, an
            // EventId of 42 becomes 42 and an Xoffset of -5 becomes -5.
            writer.WriteNumber(PropName_eventId, value.EventId);
            writer.WriteNumber(PropName_eventAdornmentTemplateId, value.EventAdornmentTemplateId);
            // Utf8JsonWriter writes a null string as the JSON null literal. On this path, a null
            // Location or Alignment therefore goes out as null without the nullability check that
            // the descriptors carry.
            writer.WriteString(PropName_location, value.Location);
            writer.WriteString(PropName_alignment, value.Alignment);
            writer.WriteNumber(PropName_xoffset, value.Xoffset);
            writer.WriteNumber(PropName_yoffset, value.Yoffset);
            // A null Text appears as a null member; it is not omitted.
            writer.WriteString(PropName_text, value.Text);
            writer.WriteNumber(PropName_backColor, value.BackColor);
            writer.WriteNumber(PropName_foreColor, value.ForeColor);
            // The name is written separately because the byte array goes through a helper. After
            // WritePropertyName the writer expects exactly one value, so the helper must write
            // one, and nothing may be written between these two calls.
            writer.WritePropertyName(PropName_imageData);
            WriteByteArrayValue(writer, value.ImageData);
            // Closes the object opened above. Every path past the null check must reach this call,
            // or the writer is left unbalanced.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Resolves through Options.GetTypeInfo on first access and stores the result in
        /// _AppointmentChangesDto; later reads return the stored instance. The ??= operator takes
        /// no lock, so two threads reading first may both call GetTypeInfo, and the field keeps
        /// whichever assignment lands last. The cast assumes Options returns type info for exactly
        /// AppointmentChangesDto.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.AppointmentChangesDto> AppointmentChangesDto => _AppointmentChangesDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.AppointmentChangesDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentChangesDto));
    }
}
