/*
 * Supplies System.Text.Json metadata for four user-area request types:
 * SetMonitoredChannelsRequest, SetPasswordRequest, SetRolesRequest and InviteUserRequestDto. Each
 * Create_ method first asks TryGetTypeInfoForRuntimeCustomConverter whether the options carry a
 * converter for the type. Only when none is found does it build object metadata from three pieces:
 * a parameterless creator, a lazily run property initializer and a direct serialize handler. The
 * public properties cache a JsonTypeInfo in a backing field on first read, resolving it through
 * this.Options.GetTypeInfo. Each serialize handler writes a one-key JSON object, using shared
 * PropName_ values for the key and ListInt32SerializeHandler for integer lists.
 */
#pragma warning disable CS8669
#nullable disable annotations // Reason: Input source was not annotated.

namespace Galtaro.Api.Client.Serialization
{
    public partial class UserJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Returns the metadata for SetMonitoredChannelsRequest. When a runtime converter is
        /// registered for the type, the info from TryGetTypeInfoForRuntimeCustomConverter is used
        /// as is and the object description below is skipped. Either way, OriginatingResolver is
        /// then set to this context before the info is returned.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Api.Client.Areas.User.UserArea.SetMonitoredChannelsRequest> Create_SetMonitoredChannelsRequest(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Api.Client.Areas.User.UserArea.SetMonitoredChannelsRequest>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Api.Client.Areas.User.UserArea.SetMonitoredChannelsRequest> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Api.Client.Areas.User.UserArea.SetMonitoredChannelsRequest> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Api.Client.Areas.User.UserArea.SetMonitoredChannelsRequest>
                {
                    // Deserialization needs a parameterless constructor. The instance is created
                    // first, and ChannelIds is filled in afterwards through the property Setter.
                    ObjectCreator = static () => new global::Galtaro.Api.Client.Areas.User.UserArea.SetMonitoredChannelsRequest(),
                    PropertyMetadataInitializer = _ => UserJsonContext.SetMonitoredChannelsRequestPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Api.Client.Areas.User.UserArea.SetMonitoredChannelsRequest).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = SetMonitoredChannelsRequestSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Api.Client.Areas.User.UserArea.SetMonitoredChannelsRequest>(options, objectInfo);
                // Null means the type sets no number-handling override of its own, so the setting
                // on the options applies.
                jsonTypeInfo.NumberHandling = null;
            }

            // Set on both branches, so a converter-based info is also recorded as coming from this
            // context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds the property list for SetMonitoredChannelsRequest. It holds one entry,
        /// ChannelIds, typed as List&lt;int&gt; and read and written through static lambdas.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] SetMonitoredChannelsRequestPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The array length must equal the number of properties described. A second property
            // would need a length of 2 and a properties[1] entry.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[1];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<int>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Api.Client.Areas.User.UserArea.SetMonitoredChannelsRequest),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Api.Client.Areas.User.UserArea.SetMonitoredChannelsRequest)obj).ChannelIds,
                Setter = static (obj, value) => ((global::Galtaro.Api.Client.Areas.User.UserArea.SetMonitoredChannelsRequest)obj).ChannelIds = value,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Api.Client.Areas.User.UserArea.SetMonitoredChannelsRequest).GetProperty("ChannelIds", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.Collections.Generic.List<int>), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
                PropertyName = "ChannelIds"
            };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<int>>(options, info0);
            // Marks ChannelIds as non-nullable in both directions. When the options respect
            // nullable annotations, writing a null list or reading a JSON null for it is rejected.
            // Otherwise the flags have no effect.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            return properties;
        }

        private void SetMonitoredChannelsRequestSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Api.Client.Areas.User.UserArea.SetMonitoredChannelsRequest? value)
        {
            // A null request is written as a JSON null literal rather than an empty object.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // The key written here comes from the shared PropName_channelIds field, not from
            // PropertyName "ChannelIds". Editing PropertyName alone does not change what this
            // handler writes.
            writer.WritePropertyName(UserJsonContext.PropName_channelIds);
            // The list itself, including a null list, is handled by ListInt32SerializeHandler. The
            // same handler is shared with RoleIds below.
            this.ListInt32SerializeHandler(writer, value.ChannelIds);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Lazily caches the SetPasswordRequest metadata. The ?? check takes no lock, so two
        /// threads reading it for the first time may both call GetTypeInfo and both assign. The
        /// cast assumes the options resolve that type to a JsonTypeInfo&lt;SetPasswordRequest&gt;.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Api.Client.Areas.User.UserArea.SetPasswordRequest> SetPasswordRequest => this._SetPasswordRequest ?? (this._SetPasswordRequest = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Api.Client.Areas.User.UserArea.SetPasswordRequest>)this.Options.GetTypeInfo(typeof(global::Galtaro.Api.Client.Areas.User.UserArea.SetPasswordRequest)));


        /// <summary>
        /// Same flow as Create_SetMonitoredChannelsRequest: the converter check comes first, then
        /// the object description, and finally OriginatingResolver is set to this context.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Api.Client.Areas.User.UserArea.SetPasswordRequest> Create_SetPasswordRequest(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Api.Client.Areas.User.UserArea.SetPasswordRequest>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Api.Client.Areas.User.UserArea.SetPasswordRequest> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Api.Client.Areas.User.UserArea.SetPasswordRequest> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Api.Client.Areas.User.UserArea.SetPasswordRequest>
                {
                    ObjectCreator = static () => new global::Galtaro.Api.Client.Areas.User.UserArea.SetPasswordRequest(),
                    PropertyMetadataInitializer = _ => UserJsonContext.SetPasswordRequestPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Api.Client.Areas.User.UserArea.SetPasswordRequest).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = SetPasswordRequestSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Api.Client.Areas.User.UserArea.SetPasswordRequest>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes the single string property Password. The layout matches the ChannelIds entry,
        /// but with a string type argument throughout.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] SetPasswordRequestPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[1];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Api.Client.Areas.User.UserArea.SetPasswordRequest),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Api.Client.Areas.User.UserArea.SetPasswordRequest)obj).Password,
                Setter = static (obj, value) => ((global::Galtaro.Api.Client.Areas.User.UserArea.SetPasswordRequest)obj).Password = value,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Api.Client.Areas.User.UserArea.SetPasswordRequest).GetProperty("Password", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
                PropertyName = "Password"
            };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
            // Password is declared non-nullable for reads and writes. This is enforced only when
            // the options respect nullable annotations.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            return properties;
        }

        private void SetPasswordRequestSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Api.Client.Areas.User.UserArea.SetPasswordRequest? value)
        {
            // A null request produces a JSON null, so the object and its property are not written
            // at all.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // Writes the key and the string value in one call. If Password is null, Utf8JsonWriter
            // writes a JSON null for the value and does not skip the key.
            writer.WriteString(UserJsonContext.PropName_password, value.Password);

            writer.WriteEndObject();
        }
        /// <summary>
        /// Cached accessor for SetRolesRequest metadata. Like SetPasswordRequest, it is filled on
        /// first read with an unlocked ?? assignment.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Api.Client.Areas.User.UserArea.SetRolesRequest> SetRolesRequest => this._SetRolesRequest ?? (this._SetRolesRequest = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Api.Client.Areas.User.UserArea.SetRolesRequest>)this.Options.GetTypeInfo(typeof(global::Galtaro.Api.Client.Areas.User.UserArea.SetRolesRequest)));


        /// <summary>
        /// Same order as the other Create_ methods: a registered converter wins, otherwise object
        /// metadata is built, and OriginatingResolver is set in both cases.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Api.Client.Areas.User.UserArea.SetRolesRequest> Create_SetRolesRequest(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Api.Client.Areas.User.UserArea.SetRolesRequest>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Api.Client.Areas.User.UserArea.SetRolesRequest> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Api.Client.Areas.User.UserArea.SetRolesRequest> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Api.Client.Areas.User.UserArea.SetRolesRequest>
                {
                    ObjectCreator = static () => new global::Galtaro.Api.Client.Areas.User.UserArea.SetRolesRequest(),
                    PropertyMetadataInitializer = _ => UserJsonContext.SetRolesRequestPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Api.Client.Areas.User.UserArea.SetRolesRequest).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = SetRolesRequestSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Api.Client.Areas.User.UserArea.SetRolesRequest>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds one property entry, RoleIds, typed as List&lt;int&gt;. It mirrors
        /// SetMonitoredChannelsRequestPropInit except for the declaring type and the name.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] SetRolesRequestPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[1];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<int>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Api.Client.Areas.User.UserArea.SetRolesRequest),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Api.Client.Areas.User.UserArea.SetRolesRequest)obj).RoleIds,
                Setter = static (obj, value) => ((global::Galtaro.Api.Client.Areas.User.UserArea.SetRolesRequest)obj).RoleIds = value,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Api.Client.Areas.User.UserArea.SetRolesRequest).GetProperty("RoleIds", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::System.Collections.Generic.List<int>), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
                PropertyName = "RoleIds"
            };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<int>>(options, info0);
            // RoleIds is declared non-nullable in both directions, which matters only when the
            // options enforce nullable annotations.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            return properties;
        }

        private void SetRolesRequestSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Api.Client.Areas.User.UserArea.SetRolesRequest? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // The key comes from PropName_roleIds, and the list body is written by the shared
            // ListInt32SerializeHandler.
            writer.WritePropertyName(UserJsonContext.PropName_roleIds);
            this.ListInt32SerializeHandler(writer, value.RoleIds);

            writer.WriteEndObject();
        }
        /// <summary>
        /// Cached accessor for InviteUserRequestDto. Unlike the three request types above, this
        /// type lives in the Galtaro.Data.Dto.Security namespace, but it is resolved the same way
        /// through Options.GetTypeInfo.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Security.InviteUserRequestDto> InviteUserRequestDto => this._InviteUserRequestDto ?? (this._InviteUserRequestDto = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Security.InviteUserRequestDto>)this.Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Security.InviteUserRequestDto)));

        /// <summary>
        /// Returns InviteUserRequestDto metadata, wired to InviteUserRequestDtoPropInit and
        /// InviteUserRequestDtoSerializeHandler in the same way as the other request types.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Security.InviteUserRequestDto> Create_InviteUserRequestDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Security.InviteUserRequestDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Security.InviteUserRequestDto> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Security.InviteUserRequestDto> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Security.InviteUserRequestDto>
                {
                    // Deserialization of InviteUserRequestDto also requires a parameterless
                    // constructor. Properties are assigned after the object is created.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Security.InviteUserRequestDto(),
                    PropertyMetadataInitializer = _ => UserJsonContext.InviteUserRequestDtoPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Security.InviteUserRequestDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = InviteUserRequestDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Security.InviteUserRequestDto>(options, objectInfo);
                // No type-level number handling is set, so InviteUserRequestDto follows the
                // options' setting.
                jsonTypeInfo.NumberHandling = null;
            }

            // Tags the returned info with this context whether it came from a runtime converter or
            // from the object description above.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
