using Galtaro.Api.Client.Areas.Messaging;
using Galtaro.Data.Dto.Messaging.Email;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Data.Dto.Messaging.Sms;

namespace Galtaro.Api.Client.Serialization;

using System.Collections.Generic;
using System.Collections.Immutable;

using Galtaro.Data.Dto.MessageTemplates;

[System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "11.0.15.3018")]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.PagedConversationsDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Messaging.MessageThreadDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.MessageThreadDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Messaging.ChannelDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.ChannelDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Messaging.MessageDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.MessageDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.SendMessageDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.MessageAttachmentDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.CallbackMessageDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.MessageFilterDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.SmsTemplateDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.SmsTemplateDto))]

[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.SendTypedTemplateRequestDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.SendTemplateRecipientDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.MessageDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MessageTemplates.ProviderKey))]

[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageResultDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageRecipientResultDto))]

[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.EmailFromEnum))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.EmailSenderOptionsDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.EmailSenderOptionDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.BulkSendMessageResultDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.BulkSendMessageRecipientResultDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.BulkSendRecipientDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.BulkSendJobStatusDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.BulkSendJobState))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.SendChannelEnum))]

[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MessageTemplates.TemplateCategory))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.MessageTemplates.TemplateSendContexts))]

[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<int>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMonitorsRequest))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMessageTypesRequest))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.MessageTypeFlags))]

//Emails
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailMessageDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailAddressDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.Email.EmailAddressDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailChannelDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.Email.EmailChannelDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailChannelUpsertDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailSendRequestDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailSendResultDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailAttachmentDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.Email.EmailProviderEnum>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailProviderEnum))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailChannelPurposeEnum))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailChannelHealthEnum))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailPriorityEnum))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailSendOutcomeEnum))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetPrivateRequest))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.LegacyEmailImportItemDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailOAuthStartDto))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.Email.LegacyEmailImportItemDto>))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetSystemChannelRequest))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetUserDefaultChannelRequest))]
[global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetEmailChannelPasswordRequest))]

[global::System.Text.Json.Serialization.JsonSourceGenerationOptions(WriteIndented = false, PropertyNamingPolicy = global::System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase, GenerationMode = global::System.Text.Json.Serialization.JsonSourceGenerationMode.Default)]
public partial class MessagingJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
{
    private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] IncomingMessageDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
        var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[25];

        var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).TenantKey ,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).TenantKey = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "TenantKey",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto).GetProperty("TenantKey", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
        properties[0].IsGetNullable = false;
        properties[0].IsSetNullable = false;

        var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateTimeOffset?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).DateReceived,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).DateReceived = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "DateReceived",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto).GetProperty("DateReceived", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.DateTimeOffset>), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.DateTimeOffset?>(options, info1);

        var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).ToCountry ,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).ToCountry = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "ToCountry",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto).GetProperty("ToCountry", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);

        var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).ToState ,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).ToState = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "ToState",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto).GetProperty("ToState", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info3);

        var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).SmsMessageSid ,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).SmsMessageSid = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "SmsMessageSid",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto).GetProperty("SmsMessageSid", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info4);
        properties[4].IsGetNullable = false;
        properties[4].IsSetNullable = false;

        var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).NumMedia,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).NumMedia = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "NumMedia",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto).GetProperty("NumMedia", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info5);

        var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).ToCity ,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).ToCity = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "ToCity",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto).GetProperty("ToCity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info6);

        var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).FromZip ,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).FromZip = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "FromZip",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto).GetProperty("FromZip", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info7);

        var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).SmsSid ,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).SmsSid = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "SmsSid",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto).GetProperty("SmsSid", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info8);
        properties[8].IsGetNullable = false;
        properties[8].IsSetNullable = false;

        var info9 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).FromState ,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).FromState = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "FromState",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto).GetProperty("FromState", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[9] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info9);

        var info10 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).SmsStatus ,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).SmsStatus = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "SmsStatus",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto).GetProperty("SmsStatus", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[10] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info10);
        properties[10].IsGetNullable = false;
        properties[10].IsSetNullable = false;

        var info11 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).FromCity ,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).FromCity = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "FromCity",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto).GetProperty("FromCity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[11] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info11);

        var info12 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).Body ,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).Body = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Body",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto).GetProperty("Body", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[12] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info12);

        var info13 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).FromCountry ,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).FromCountry = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "FromCountry",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto).GetProperty("FromCountry", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[13] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info13);

        var info14 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).To ,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).To = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "To",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto).GetProperty("To", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[14] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info14);
        properties[14].IsGetNullable = false;
        properties[14].IsSetNullable = false;

        var info15 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).MessagingServiceSid ,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).MessagingServiceSid = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "MessagingServiceSid",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto).GetProperty("MessagingServiceSid", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[15] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info15);
        properties[15].IsGetNullable = false;
        properties[15].IsSetNullable = false;

        var info16 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).ToZip ,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).ToZip = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "ToZip",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto).GetProperty("ToZip", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[16] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info16);

        var info17 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).NumSegments ,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).NumSegments = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "NumSegments",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto).GetProperty("NumSegments", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[17] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info17);
        properties[17].IsGetNullable = false;
        properties[17].IsSetNullable = false;

        var info18 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).ReferralNumMedia ,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).ReferralNumMedia = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "ReferralNumMedia",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto).GetProperty("ReferralNumMedia", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[18] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info18);
        properties[18].IsGetNullable = false;
        properties[18].IsSetNullable = false;

        var info19 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).MessageSid ,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).MessageSid = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "MessageSid",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto).GetProperty("MessageSid", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[19] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info19);
        properties[19].IsGetNullable = false;
        properties[19].IsSetNullable = false;

        var info20 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).AccountSid ,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).AccountSid = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "AccountSid",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto).GetProperty("AccountSid", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[20] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info20);
        properties[20].IsGetNullable = false;
        properties[20].IsSetNullable = false;

        var info21 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).From ,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).From = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "From",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto).GetProperty("From", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[21] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info21);
        properties[21].IsGetNullable = false;
        properties[21].IsSetNullable = false;

        var info22 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).ApiVersion ,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).ApiVersion = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "ApiVersion",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto).GetProperty("ApiVersion", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[22] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info22);
        properties[22].IsGetNullable = false;
        properties[22].IsSetNullable = false;

        var info23 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String[]>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).MediaUrls ,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).MediaUrls = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "MediaUrls",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto).GetProperty("MediaUrls", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string[]), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[23] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.String[]>(options, info23);
        properties[23].IsGetNullable = false;
        properties[23].IsSetNullable = false;

        var info24 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String[]>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).MediaContentTypes ,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Messaging.IncomingMessageDto)obj).MediaContentTypes = value!,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "MediaContentTypes",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto).GetProperty("MediaContentTypes", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string[]), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[24] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.String[]>(options, info24);
        properties[24].IsGetNullable = false;
        properties[24].IsSetNullable = false;

        return properties;
    }
}
