/*
 * Supplies System.Text.Json metadata and write paths for the user-invitation and password-link
 * types so the serializer can handle them without reflecting over their members. For
 * InviteUserRequestDto and InviteUserResultDto, the PropInit methods describe each property with a
 * getter, a setter and a name. The SerializeHandler methods write the same properties directly, in
 * a fixed order, to a Utf8JsonWriter. Create_InviteUserResultDto and Create_PasswordLinkResultEnum
 * build type info once per options instance, and any converter registered in the options takes
 * precedence. The public properties lazily fetch type info through Options and cache it in backing
 * fields.
 */
using System;
using System.CodeDom.Compiler;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Collections.Generic;
using System.Collections.Immutable;
using Galtaro.Api.Client.Areas.User;
using Galtaro.Data.Dto.Security;
using Galtaro.Data.Dto.TenantAdmin;

namespace Galtaro.Api.Client.Serialization
{
    public partial class UserJsonContext : JsonSerializerContext
    {
#nullable disable
        /// <summary>
        /// Builds the six property descriptors for InviteUserRequestDto in the order FirstName,
        /// LastName, Email, EntityId, CompanyId, RoleIds. Each descriptor is created from a
        /// JsonPropertyInfoValues record and stored at the next array index.
        /// </summary>
        private static JsonPropertyInfo[] InviteUserRequestDtoPropInit(JsonSerializerOptions options)
        {
            // The array length of 6 must equal the number of descriptors filled below. Adding a
            // property means raising this size and assigning the next index, or an unfilled null
            // slot would remain.
            JsonPropertyInfo[] objectInfo0 = new JsonPropertyInfo[6];
            JsonPropertyInfoValues<string> info1 = new JsonPropertyInfoValues<string>();
            info1.IsProperty = true;
            info1.IsPublic = true;
            info1.IsVirtual = false;
            info1.DeclaringType = typeof(InviteUserRequestDto);
            info1.Converter = null;
            // Getter and setter cast the untyped object to InviteUserRequestDto, so the serializer
            // must only pass instances of that type here; any other object throws
            // InvalidCastException.
            info1.Getter = static (obj) => ((InviteUserRequestDto)obj).FirstName;
            info1.Setter = static (obj, value) => ((InviteUserRequestDto)obj).FirstName = value;
            info1.IgnoreCondition = null;
            info1.HasJsonInclude = false;
            info1.IsExtensionData = false;
            info1.NumberHandling = null;
            info1.PropertyName = "FirstName";
            // A null JsonPropertyName means no rename attribute is applied, so the JSON name comes
            // from PropertyName after any naming policy set in the options.
            info1.JsonPropertyName = null;
            // Reflection runs only if attribute data for this property is requested. The lookup
            // needs a property named FirstName of exact type string with no index parameters;
            // renaming or retyping the property makes it return null.
            info1.AttributeProviderFactory = static () => typeof(InviteUserRequestDto).GetProperty("FirstName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null);
            objectInfo0[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
            JsonPropertyInfoValues<string> info2 = new JsonPropertyInfoValues<string>();
            info2.IsProperty = true;
            info2.IsPublic = true;
            info2.IsVirtual = false;
            info2.DeclaringType = typeof(InviteUserRequestDto);
            info2.Converter = null;
            info2.Getter = static (obj) => ((InviteUserRequestDto)obj).LastName;
            info2.Setter = static (obj, value) => ((InviteUserRequestDto)obj).LastName = value;
            info2.IgnoreCondition = null;
            info2.HasJsonInclude = false;
            info2.IsExtensionData = false;
            info2.NumberHandling = null;
            info2.PropertyName = "LastName";
            info2.JsonPropertyName = null;
            info2.AttributeProviderFactory = static () => typeof(InviteUserRequestDto).GetProperty("LastName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null);
            objectInfo0[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info2);
            JsonPropertyInfoValues<string> info3 = new JsonPropertyInfoValues<string>();
            info3.IsProperty = true;
            info3.IsPublic = true;
            info3.IsVirtual = false;
            info3.DeclaringType = typeof(InviteUserRequestDto);
            info3.Converter = null;
            info3.Getter = static (obj) => ((InviteUserRequestDto)obj).Email;
            info3.Setter = static (obj, value) => ((InviteUserRequestDto)obj).Email = value;
            info3.IgnoreCondition = null;
            info3.HasJsonInclude = false;
            info3.IsExtensionData = false;
            info3.NumberHandling = null;
            info3.PropertyName = "Email";
            info3.JsonPropertyName = null;
            info3.AttributeProviderFactory = static () => typeof(InviteUserRequestDto).GetProperty("Email", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null);
            objectInfo0[2] = JsonMetadataServices.CreatePropertyInfo<string>(options, info3);
            // Email is marked non-nullable for both reading and writing. When the options respect
            // nullable annotations, a null Email is rejected in either direction; otherwise these
            // flags change nothing.
            objectInfo0[2].IsGetNullable = false;
            objectInfo0[2].IsSetNullable = false;
            // EntityId and CompanyId are int?, so a JSON null or a missing value maps to null
            // rather than 0.
            JsonPropertyInfoValues<int?> info4 = new JsonPropertyInfoValues<int?>();
            info4.IsProperty = true;
            info4.IsPublic = true;
            info4.IsVirtual = false;
            info4.DeclaringType = typeof(InviteUserRequestDto);
            info4.Converter = null;
            info4.Getter = static (obj) => ((InviteUserRequestDto)obj).EntityId;
            info4.Setter = static (obj, value) => ((InviteUserRequestDto)obj).EntityId = value;
            info4.IgnoreCondition = null;
            info4.HasJsonInclude = false;
            info4.IsExtensionData = false;
            info4.NumberHandling = null;
            info4.PropertyName = "EntityId";
            info4.JsonPropertyName = null;
            info4.AttributeProviderFactory = static () => typeof(InviteUserRequestDto).GetProperty("EntityId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int?), global::System.Array.Empty<global::System.Type>(), null);
            objectInfo0[3] = JsonMetadataServices.CreatePropertyInfo<int?>(options, info4);
            JsonPropertyInfoValues<int?> info5 = new JsonPropertyInfoValues<int?>();
            info5.IsProperty = true;
            info5.IsPublic = true;
            info5.IsVirtual = false;
            info5.DeclaringType = typeof(InviteUserRequestDto);
            info5.Converter = null;
            info5.Getter = static (obj) => ((InviteUserRequestDto)obj).CompanyId;
            info5.Setter = static (obj, value) => ((InviteUserRequestDto)obj).CompanyId = value;
            info5.IgnoreCondition = null;
            info5.HasJsonInclude = false;
            info5.IsExtensionData = false;
            info5.NumberHandling = null;
            info5.PropertyName = "CompanyId";
            info5.JsonPropertyName = null;
            info5.AttributeProviderFactory = static () => typeof(InviteUserRequestDto).GetProperty("CompanyId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int?), global::System.Array.Empty<global::System.Type>(), null);
            objectInfo0[4] = JsonMetadataServices.CreatePropertyInfo<int?>(options, info5);
            JsonPropertyInfoValues<List<int>> info6 = new JsonPropertyInfoValues<List<int>>();
            info6.IsProperty = true;
            info6.IsPublic = true;
            info6.IsVirtual = false;
            info6.DeclaringType = typeof(InviteUserRequestDto);
            info6.Converter = null;
            info6.Getter = static (obj) => ((InviteUserRequestDto)obj).RoleIds;
            info6.Setter = static (obj, value) => ((InviteUserRequestDto)obj).RoleIds = value;
            info6.IgnoreCondition = null;
            info6.HasJsonInclude = false;
            info6.IsExtensionData = false;
            info6.NumberHandling = null;
            info6.PropertyName = "RoleIds";
            info6.JsonPropertyName = null;
            info6.AttributeProviderFactory = static () => typeof(InviteUserRequestDto).GetProperty("RoleIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(List<int>), global::System.Array.Empty<global::System.Type>(), null);
            objectInfo0[5] = JsonMetadataServices.CreatePropertyInfo<List<int>>(options, info6);
            // RoleIds gets the same non-nullable marking as Email, which applies to the list
            // reference only, not to its int elements.
            objectInfo0[5].IsGetNullable = false;
            objectInfo0[5].IsSetNullable = false;
            return objectInfo0;
        }

        /// <summary>
        /// Writes an InviteUserRequestDto straight to the writer without going through the property
        /// descriptors above. A null DTO produces the JSON literal null instead of an object.
        /// </summary>
        private void InviteUserRequestDtoSerializeHandler(Utf8JsonWriter writer, InviteUserRequestDto? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // The JSON names come from the PropName_ fields, not from the descriptors, so a
            // renamed property has to be changed in both places. WriteString writes JSON null when
            // the string is null, e.g. FirstName = null gives "firstName-field-name": null.
            writer.WriteString(PropName_firstName, value.FirstName);
            writer.WriteString(PropName_lastName, value.LastName);
            writer.WriteString(PropName_email, value.Email);
            // Each nullable int is written by name first, then serialized through the
            // NullableInt32 type info, which writes null or the number. It writes a value only,
            // which is why the name must come before it.
            writer.WritePropertyName(PropName_entityId);
            JsonSerializer.Serialize(writer, value.EntityId, NullableInt32);
            writer.WritePropertyName(PropName_companyId);
            JsonSerializer.Serialize(writer, value.CompanyId, NullableInt32);
            writer.WritePropertyName(PropName_roleIds);
            // RoleIds is handed to ListInt32SerializeHandler, which writes only the array value
            // after the name written above.
            ListInt32SerializeHandler(writer, value.RoleIds);
            writer.WriteEndObject();
        }
#nullable restore

        
#nullable disable
        /// <summary>
        /// Produces the type info for InviteUserResultDto. If the options hold a converter for this
        /// type, that converter's type info is used as is. Otherwise object metadata is built from
        /// a parameterless constructor, lazily initialised properties and the direct serialize
        /// handler.
        /// </summary>
        private JsonTypeInfo<InviteUserResultDto> Create_InviteUserResultDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<InviteUserResultDto>(options, out JsonTypeInfo<InviteUserResultDto> jsonTypeInfo))
            {
                // ObjectCreator lets deserialization start from new InviteUserResultDto() and fill
                // properties through the setters. PropertyMetadataInitializer captures options, so
                // the descriptors are built against the same options that requested this type.
                JsonObjectInfoValues<InviteUserResultDto> objectInfo = new JsonObjectInfoValues<InviteUserResultDto>
                {
                    ObjectCreator = static () => new InviteUserResultDto(),
                    PropertyMetadataInitializer = _ => InviteUserResultDtoPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(InviteUserResultDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = InviteUserResultDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions()
                };

                // NumberHandling left null means the type falls back to the number handling
                // configured in the options.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<InviteUserResultDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            // Set in both branches, so type info from a custom converter is also tied to this
            // context as its resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds five descriptors for InviteUserResultDto in the order Success, Warning,
        /// Invitation, EmailSent, Message. Unlike the request DTO, none is marked non-nullable, so
        /// null Warning, Invitation or Message values pass even when nullable annotations are
        /// respected.
        /// </summary>
        private static JsonPropertyInfo[] InviteUserResultDtoPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[5];
            
            JsonPropertyInfoValues<bool> successInfo = new JsonPropertyInfoValues<bool>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(InviteUserResultDto),
                Converter = null,
                Getter = static obj => ((InviteUserResultDto)obj).Success,
                Setter = static (obj, value) => ((InviteUserResultDto)obj).Success = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Success",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(InviteUserResultDto).GetProperty("Success", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
            };
            // The bool descriptor needs no null handling; a JSON null for Success is not a valid
            // bool and fails on read.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<bool>(options, successInfo);

            JsonPropertyInfoValues<string> warningInfo = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(InviteUserResultDto),
                Converter = null,
                Getter = static obj => ((InviteUserResultDto)obj).Warning,
                Setter = static (obj, value) => ((InviteUserResultDto)obj).Warning = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Warning",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(InviteUserResultDto).GetProperty("Warning", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, warningInfo);

            // Invitation is a nested object. Its own type info is resolved from the options when
            // this descriptor is used, so UserInvitationDto must be registered with this context.
            JsonPropertyInfoValues<UserInvitationDto> invitationInfo = new JsonPropertyInfoValues<UserInvitationDto>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(InviteUserResultDto),
                Converter = null,
                Getter = static obj => ((InviteUserResultDto)obj).Invitation,
                Setter = static (obj, value) => ((InviteUserResultDto)obj).Invitation = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Invitation",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(InviteUserResultDto).GetProperty("Invitation", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(UserInvitationDto), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo<UserInvitationDto>(options, invitationInfo);

            JsonPropertyInfoValues<bool> emailSentInfo = new JsonPropertyInfoValues<bool>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(InviteUserResultDto),
                Converter = null,
                Getter = static obj => ((InviteUserResultDto)obj).EmailSent,
                Setter = static (obj, value) => ((InviteUserResultDto)obj).EmailSent = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EmailSent",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(InviteUserResultDto).GetProperty("EmailSent", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo<bool>(options, emailSentInfo);

            JsonPropertyInfoValues<string> messageInfo = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(InviteUserResultDto),
                Converter = null,
                Getter = static obj => ((InviteUserResultDto)obj).Message,
                Setter = static (obj, value) => ((InviteUserResultDto)obj).Message = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Message",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(InviteUserResultDto).GetProperty("Message", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[4] = JsonMetadataServices.CreatePropertyInfo<string>(options, messageInfo);

            return properties;
        }

        /// <summary>
        /// Writes an InviteUserResultDto directly in the same member order as the descriptors. A
        /// null DTO becomes the JSON literal null.
        /// </summary>
        private void InviteUserResultDtoSerializeHandler(Utf8JsonWriter writer, InviteUserResultDto? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // Booleans are written as JSON true or false, never as null.
            writer.WriteBoolean(PropName_success, value.Success);
            writer.WriteString(PropName_warning, value.Warning);
            // The nested invitation is written by calling UserInvitationDtoSerializeHandler
            // directly after its property name. That handler must write exactly one JSON value, or
            // the object becomes malformed.
            writer.WritePropertyName(PropName_invitation);
            UserInvitationDtoSerializeHandler(writer, value.Invitation);
            writer.WriteBoolean(PropName_emailSent, value.EmailSent);
            writer.WriteString(PropName_message, value.Message);
            writer.WriteEndObject();
        }
#nullable restore

        
        /// <summary>
        /// On first read, asks Options for the type info, which resolves through this context, and
        /// stores it in _InviteUserResultDto. Later reads return the stored instance. Two threads
        /// reading at the same time may both call GetTypeInfo, and the last assignment remains.
        /// </summary>
        public JsonTypeInfo<InviteUserResultDto> InviteUserResultDto
        {
            get => this._InviteUserResultDto ?? (this._InviteUserResultDto = (JsonTypeInfo<InviteUserResultDto>)this.Options.GetTypeInfo(typeof(InviteUserResultDto)));
        }
        
        
#nullable disable
        /// <summary>
        /// Enums are JSON values, not objects, so only a value converter is needed here. The
        /// converter comes from GetEnumConverter unless the options already hold a converter for
        /// PasswordLinkResultEnum, which is checked first and then used instead.
        /// </summary>
        private JsonTypeInfo<PasswordLinkResultEnum> Create_PasswordLinkResultEnum(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<PasswordLinkResultEnum>(options, out JsonTypeInfo<PasswordLinkResultEnum> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<PasswordLinkResultEnum>(options, JsonMetadataServices.GetEnumConverter<PasswordLinkResultEnum>(options));
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
#nullable restore

        
        /// <summary>
        /// Lazily caches the enum's type info the same way, so callers get one instance per context
        /// after the first read.
        /// </summary>
        public JsonTypeInfo<PasswordLinkResultEnum> PasswordLinkResultEnum
        {
            get => this._PasswordLinkResultEnum ?? (this._PasswordLinkResultEnum = (JsonTypeInfo<PasswordLinkResultEnum>)this.Options.GetTypeInfo(typeof(PasswordLinkResultEnum)));
        }
        
        
        /// <summary>
        /// Caches SendPasswordLinkResultDto type info in _SendPasswordLinkResultDto on first
        /// access. The cast fails if Options returns type info of a different generic type.
        /// </summary>
        public JsonTypeInfo<SendPasswordLinkResultDto> SendPasswordLinkResultDto
        {
            get => this._SendPasswordLinkResultDto ?? (this._SendPasswordLinkResultDto = (JsonTypeInfo<SendPasswordLinkResultDto>)this.Options.GetTypeInfo(typeof(SendPasswordLinkResultDto)));
        }
    }
}
