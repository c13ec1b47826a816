/*
 * Builds System.Text.Json metadata and a direct writer for UserInvitationDto inside the
 * UserJsonContext serializer context, and adds a cached accessor and metadata factory for
 * UserSummaryDto. Each Create_ method first uses a converter registered at run time in the
 * options, if one exists. Otherwise it builds object metadata whose property list is produced
 * lazily by the matching PropInit method and whose SerializeHandler writes the object straight to
 * a Utf8JsonWriter. The UserInvitationDto metadata and handler cover the same nine properties in
 * the same order, so adding, removing or retyping a DTO property means editing both. Every type
 * info the Create_ methods return is stamped with this context as its originating resolver.
 */
#pragma warning disable CS1591

namespace Galtaro.Api.Client.Serialization
{
    public partial class UserJsonContext
    {
        /// <summary>
        /// Called with the options being resolved, and returns the JsonTypeInfo the serializer uses
        /// to read and write UserInvitationDto under those options.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Security.UserInvitationDto> Create_UserInvitationDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Security.UserInvitationDto> jsonTypeInfo;
            // A converter for UserInvitationDto registered in the options at run time takes
            // priority, and its type info is returned without any of the object metadata below.
            if (TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Security.UserInvitationDto>(options, out jsonTypeInfo))
            {
                // Stamping this context as the resolver also happens on the converter path, so
                // both branches return type info tied to this context.
                jsonTypeInfo.OriginatingResolver = this;
                return jsonTypeInfo;
            }
            var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Security.UserInvitationDto>
            {
                // Deserialization creates the instance through the public parameterless
                // constructor and then fills it through the property setters, because no
                // parameterized creator is supplied.
                ObjectCreator = static () => new global::Galtaro.Data.Dto.Security.UserInvitationDto(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => UserInvitationDtoPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Security.UserInvitationDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                SerializeHandler = UserInvitationDtoSerializeHandler,
                PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                TypeClassifierFactory = null
            };
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Security.UserInvitationDto>(options, objectInfo);
            // Null means the type sets no number-handling override of its own, so the number
            // handling configured on the options applies.
            jsonTypeInfo.NumberHandling = null;
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Returns property metadata in the order Id, Email, FirstName, LastName, CreateTime,
        /// ExpiryTime, SentTime, IsExpired, InvitedBy, which is the order the serializer uses when
        /// it walks the metadata instead of calling the handler.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] UserInvitationDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The array length must equal the number of entries filled below; adding a tenth
            // property without growing it would throw IndexOutOfRangeException.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[9];
            // Each entry pairs a typed getter and setter that cast the boxed object back to
            // UserInvitationDto. With a null Converter, the converter for the value type comes
            // from the options.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Security.UserInvitationDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Security.UserInvitationDto)obj).Id,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Security.UserInvitationDto)obj).Id = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Security.UserInvitationDto).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };
            // With JsonPropertyName null, the serialized name comes from PropertyName after any
            // naming policy in the options is applied.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Security.UserInvitationDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Security.UserInvitationDto)obj).Email,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Security.UserInvitationDto)obj).Email = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Email",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Security.UserInvitationDto).GetProperty("Email", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Email is the only string property whose metadata is adjusted after creation.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            // Marks Email as not nullable when read and when written, even though the value type
            // here is string?. The serializer consults these flags when the options enforce
            // nullable annotations, so a null Email can then be rejected. FirstName, LastName and
            // InvitedBy keep the default nullable setting.
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Security.UserInvitationDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Security.UserInvitationDto)obj).FirstName,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Security.UserInvitationDto)obj).FirstName = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "FirstName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Security.UserInvitationDto).GetProperty("FirstName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Security.UserInvitationDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Security.UserInvitationDto)obj).LastName,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Security.UserInvitationDto)obj).LastName = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "LastName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Security.UserInvitationDto).GetProperty("LastName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);
            // CreateTime and ExpiryTime are non-nullable DateTime, so a JSON null cannot be read
            // into them by the default converter.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateTime>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Security.UserInvitationDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Security.UserInvitationDto)obj).CreateTime,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Security.UserInvitationDto)obj).CreateTime = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CreateTime",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Security.UserInvitationDto).GetProperty("CreateTime", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);
            // The reflection lookup names typeof(DateTime) as the property type. If the DTO
            // property changes type, GetProperty would find no match and attributes could not be
            // read.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateTime>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Security.UserInvitationDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Security.UserInvitationDto)obj).ExpiryTime,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Security.UserInvitationDto)obj).ExpiryTime = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExpiryTime",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Security.UserInvitationDto).GetProperty("ExpiryTime", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info5);
            // SentTime is DateTime?, so it accepts and produces JSON null, unlike the two DateTime
            // properties above.
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateTime?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Security.UserInvitationDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Security.UserInvitationDto)obj).SentTime,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Security.UserInvitationDto)obj).SentTime = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SentTime",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Security.UserInvitationDto).GetProperty("SentTime", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime?), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info6);
            // IsExpired is read and written as a plain JSON boolean, and number handling does not
            // apply to it.
            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Security.UserInvitationDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Security.UserInvitationDto)obj).IsExpired,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Security.UserInvitationDto)obj).IsExpired = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsExpired",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Security.UserInvitationDto).GetProperty("IsExpired", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info7);
            // InvitedBy is the last entry and fills index 8, the final slot of the nine-element
            // array.
            var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Security.UserInvitationDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Security.UserInvitationDto)obj).InvitedBy,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Security.UserInvitationDto)obj).InvitedBy = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "InvitedBy",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Security.UserInvitationDto).GetProperty("InvitedBy", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info8);
            return properties;
        }

        /// <summary>
        /// When the serializer uses this handler, it writes UserInvitationDto without consulting
        /// the property metadata. Names come from the PropName_ fields rather than the PropertyName
        /// strings above, so keep the two in step.
        /// </summary>
        private void UserInvitationDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Security.UserInvitationDto? value)
        {
            // A null DTO is written as the JSON literal null, not as an empty object.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            // Properties are written in the same order as the metadata array, so both paths
            // produce the same field order.
            writer.WriteNumber(PropName_id, value.Id);
            // Utf8JsonWriter.WriteString writes a JSON null for a null string, so a null Email,
            // FirstName, LastName or InvitedBy still produces its property.
            writer.WriteString(PropName_email, value.Email);
            writer.WriteString(PropName_firstName, value.FirstName);
            writer.WriteString(PropName_lastName, value.LastName);
            // DateTime values are written by WriteString in ISO 8601 round-trip format, for
            // example 2000-01-02T03:04:05 with fractional seconds and any offset appended.
            writer.WriteString(PropName_createTime, value.CreateTime);
            writer.WriteString(PropName_expiryTime, value.ExpiryTime);
            // The name is written separately because the nullable value goes through
            // JsonSerializer, which writes only a value.
            writer.WritePropertyName(PropName_sentTime);
            // The NullableDateTime type info writes either the date string or JSON null, so an
            // unset SentTime appears as "null" rather than being left out.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.SentTime, NullableDateTime);
            writer.WriteBoolean(PropName_isExpired, value.IsExpired);
            writer.WriteString(PropName_invitedBy, value.InvitedBy);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The first read asks Options.GetTypeInfo for UserSummaryDto and caches the cast result in
        /// _UserSummaryDto; later reads return the cached instance. The ??= is not synchronized, so
        /// concurrent first reads may each call GetTypeInfo before one result is stored.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Security.UserSummaryDto> UserSummaryDto => _UserSummaryDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Security.UserSummaryDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Security.UserSummaryDto));

        /// <summary>
        /// Follows the same steps as Create_UserInvitationDto but for UserSummaryDto, referring to
        /// UserSummaryDtoPropInit for properties and UserSummaryDtoSerializeHandler for direct
        /// writing.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Security.UserSummaryDto> Create_UserSummaryDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Security.UserSummaryDto> jsonTypeInfo;
            // A converter for UserSummaryDto registered in the options at run time overrides the
            // object metadata built below.
            if (TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Security.UserSummaryDto>(options, out jsonTypeInfo))
            {
                jsonTypeInfo.OriginatingResolver = this;
                return jsonTypeInfo;
            }
            var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Security.UserSummaryDto>
            {
                // Deserialization relies on the parameterless constructor plus setters here too,
                // since no parameterized creator is given.
                ObjectCreator = static () => new global::Galtaro.Data.Dto.Security.UserSummaryDto(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => UserSummaryDtoPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Security.UserSummaryDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                SerializeHandler = UserSummaryDtoSerializeHandler,
                PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                TypeClassifierFactory = null
            };
            // CreateObjectInfo takes the options and the object description; property metadata is
            // still deferred until the lambda above is invoked.
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Security.UserSummaryDto>(options, objectInfo);
            // Leaving NumberHandling null lets the options decide how numbers in UserSummaryDto
            // are read and written.
            jsonTypeInfo.NumberHandling = null;
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
#pragma warning restore CS1591
