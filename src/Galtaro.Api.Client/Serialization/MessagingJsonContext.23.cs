namespace Galtaro.Api.Client.Serialization
{
    [System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(PropertyNamingPolicy=System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase, WriteIndented=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "11.0.15.3018")]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.PagedConversationsDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Messaging.MessageThreadDto>))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.MessageThreadDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Messaging.ChannelDto>))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.ChannelDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Messaging.MessageDto>))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.MessageDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.SendMessageDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.MessageAttachmentDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.CallbackMessageDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.MessageFilterDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.SmsTemplateDto>))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.SmsTemplateDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.SendTypedTemplateRequestDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.SendTemplateRecipientDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.MessageDto>))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.MessageTemplates.ProviderKey))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageResultDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageRecipientResultDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.EmailFromEnum))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.EmailSenderOptionsDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.EmailSenderOptionDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.BulkSendMessageResultDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.BulkSendMessageRecipientResultDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.BulkSendRecipientDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.BulkSendJobStatusDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.BulkSendJobState))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.SendChannelEnum))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.MessageTemplates.TemplateCategory))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.MessageTemplates.TemplateSendContexts))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<int>))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMonitorsRequest))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMessageTypesRequest))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.MessageTypeFlags))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailMessageDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailAddressDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.Email.EmailAddressDto>))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailChannelDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.Email.EmailChannelDto>))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailChannelUpsertDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailSendRequestDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailSendResultDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailAttachmentDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.Email.EmailProviderEnum>))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailProviderEnum))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailChannelPurposeEnum))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailChannelHealthEnum))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailPriorityEnum))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailSendOutcomeEnum))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetPrivateRequest))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.Email.LegacyEmailImportItemDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailOAuthStartDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.Email.LegacyEmailImportItemDto>))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetSystemChannelRequest))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetUserDefaultChannelRequest))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetEmailChannelPasswordRequest))]
    public partial class MessagingJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] SendTemplateRecipientDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[4];
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.SendTemplateRecipientDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.SendTemplateRecipientDto)obj).To,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.SendTemplateRecipientDto)obj).To = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "To",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.SendTemplateRecipientDto).GetProperty("To", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            });
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Nullable<int>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.SendTemplateRecipientDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.SendTemplateRecipientDto)obj).EntityId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.SendTemplateRecipientDto)obj).EntityId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EntityId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.SendTemplateRecipientDto).GetProperty("EntityId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int?), global::System.Array.Empty<global::System.Type>(), null)
            });
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.SendTemplateRecipientDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.SendTemplateRecipientDto)obj).ContactName,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.SendTemplateRecipientDto)obj).ContactName = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ContactName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.SendTemplateRecipientDto).GetProperty("ContactName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            });
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.Dictionary<string, object?>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.SendTemplateRecipientDto),
                Converter = null,
                Getter = static obj => (global::System.Collections.Generic.Dictionary<string, object?>)((global::Galtaro.Data.Dto.Messaging.SendTemplateRecipientDto)obj).Data,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.SendTemplateRecipientDto)obj).Data = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Data",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.SendTemplateRecipientDto).GetProperty("Data", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.Dictionary<string, object?>), global::System.Array.Empty<global::System.Type>(), null)
            });
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;
            return properties;
        }

        private void SendTemplateRecipientDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Messaging.SendTemplateRecipientDto? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteString(PropName_to, value.To);
            writer.WritePropertyName(PropName_entityId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.EntityId, NullableInt32);
            writer.WriteString(PropName_contactName, value.ContactName);
            writer.WritePropertyName(PropName_data);
            global::System.Text.Json.JsonSerializer.Serialize(writer, (global::System.Collections.Generic.Dictionary<string, object?>)value.Data, DictionaryStringObject);
            writer.WriteEndObject();
        }

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Messaging.SendTypedTemplateRequestDto> SendTypedTemplateRequestDto
        {
            get => _SendTypedTemplateRequestDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Messaging.SendTypedTemplateRequestDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Messaging.SendTypedTemplateRequestDto));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Messaging.SendTypedTemplateRequestDto> Create_SendTypedTemplateRequestDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Messaging.SendTypedTemplateRequestDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Messaging.SendTypedTemplateRequestDto> jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Messaging.SendTypedTemplateRequestDto>(options, new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Messaging.SendTypedTemplateRequestDto>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Galtaro.Data.Dto.Messaging.SendTypedTemplateRequestDto { ProviderKey = (global::Galtaro.Data.Dto.MessageTemplates.ProviderKey)args[0] },
                    PropertyMetadataInitializer = _ => SendTypedTemplateRequestDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = SendTypedTemplateRequestDtoCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.SendTypedTemplateRequestDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = SendTypedTemplateRequestDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                });
                jsonTypeInfo.NumberHandling = null;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
