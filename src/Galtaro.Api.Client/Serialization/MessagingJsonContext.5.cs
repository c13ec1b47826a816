/*
 * Gives System.Text.Json compile-time serialization metadata for the messaging, email, SMS
 * template and bulk-send transfer types used by the API client. The attributes on the partial
 * class tell the source generator which root types to cover and which options to build in. The
 * generator then supplies the class body, including a static Default instance and a typed metadata
 * property for each listed type. Callers pass that instance or one of those properties to
 * JsonSerializer instead of relying on reflection.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Api.Client.Areas.Messaging;
using Galtaro.Data.Dto.MessageTemplates;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Data.Dto.Messaging.Email;

namespace Galtaro.Api.Client.Serialization
{
    // GenerationMode Default emits both metadata and fast-path writing code. CamelCase turns a C#
    // property such as ChannelId into the JSON name channelId, and WriteIndented false writes no
    // extra whitespace. Every type that is serialized or deserialized directly must appear below
    // in its exact shape, so ImmutableList<MessageDto>, List<MessageDto> and MessageDto are
    // separate entries. If a root type is missing, GetTypeInfo on this context returns null and
    // JsonSerializer calls that depend on it throw NotSupportedException. Types reached only
    // through a listed type's properties are covered without their own entry.
    [JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Default, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
    [JsonSerializable(typeof(PagedConversationsDto))]
    [JsonSerializable(typeof(System.Collections.Immutable.ImmutableList<MessageThreadDto>))]
    [JsonSerializable(typeof(MessageThreadDto))]
    [JsonSerializable(typeof(System.Collections.Immutable.ImmutableList<ChannelDto>))]
    [JsonSerializable(typeof(ChannelDto))]
    [JsonSerializable(typeof(System.Collections.Immutable.ImmutableList<MessageDto>))]
    [JsonSerializable(typeof(MessageDto))]
    [JsonSerializable(typeof(SendMessageDto))]
    [JsonSerializable(typeof(MessageAttachmentDto))]
    [JsonSerializable(typeof(IncomingMessageDto))]
    [JsonSerializable(typeof(CallbackMessageDto))]
    [JsonSerializable(typeof(MessageFilterDto))]
    [JsonSerializable(typeof(List<SmsTemplateDto>))]
    [JsonSerializable(typeof(SmsTemplateDto))]
    [JsonSerializable(typeof(SendTypedTemplateRequestDto))]
    [JsonSerializable(typeof(SendTemplateRecipientDto))]
    [JsonSerializable(typeof(List<MessageDto>))]
    [JsonSerializable(typeof(ProviderKey))]
    [JsonSerializable(typeof(EntitySendMessageRequestDto))]
    [JsonSerializable(typeof(EntitySendMessageResultDto))]
    [JsonSerializable(typeof(EntitySendMessageRecipientResultDto))]
    [JsonSerializable(typeof(BulkSendMessageRequestDto))]
    [JsonSerializable(typeof(EmailFromEnum))]
    [JsonSerializable(typeof(EmailSenderOptionsDto))]
    [JsonSerializable(typeof(EmailSenderOptionDto))]
    [JsonSerializable(typeof(BulkSendMessageResultDto))]
    [JsonSerializable(typeof(BulkSendMessageRecipientResultDto))]
    [JsonSerializable(typeof(BulkSendRecipientDto))]
    [JsonSerializable(typeof(BulkSendJobStatusDto))]
    [JsonSerializable(typeof(BulkSendJobState))]
    [JsonSerializable(typeof(SendChannelEnum))]
    [JsonSerializable(typeof(TemplateCategory))]
    [JsonSerializable(typeof(TemplateSendContexts))]
    [JsonSerializable(typeof(List<int>))]
    [JsonSerializable(typeof(MessagingArea.SetChannelMonitorsRequest))]
    [JsonSerializable(typeof(MessagingArea.SetChannelMessageTypesRequest))]
    [JsonSerializable(typeof(MessageTypeFlags))]
    [JsonSerializable(typeof(EmailMessageDto))]
    [JsonSerializable(typeof(EmailAddressDto))]
    [JsonSerializable(typeof(List<EmailAddressDto>))]
    [JsonSerializable(typeof(EmailChannelDto))]
    [JsonSerializable(typeof(List<EmailChannelDto>))]
    [JsonSerializable(typeof(EmailChannelUpsertDto))]
    [JsonSerializable(typeof(EmailSendRequestDto))]
    [JsonSerializable(typeof(EmailSendResultDto))]
    [JsonSerializable(typeof(EmailAttachmentDto))]
    [JsonSerializable(typeof(List<EmailProviderEnum>))]
    [JsonSerializable(typeof(EmailProviderEnum))]
    [JsonSerializable(typeof(EmailChannelPurposeEnum))]
    [JsonSerializable(typeof(EmailChannelHealthEnum))]
    [JsonSerializable(typeof(EmailPriorityEnum))]
    [JsonSerializable(typeof(EmailSendOutcomeEnum))]
    [JsonSerializable(typeof(MessagingArea.SetPrivateRequest))]
    [JsonSerializable(typeof(LegacyEmailImportItemDto))]
    [JsonSerializable(typeof(EmailOAuthStartDto))]
    [JsonSerializable(typeof(List<LegacyEmailImportItemDto>))]
    [JsonSerializable(typeof(MessagingArea.SetSystemChannelRequest))]
    [JsonSerializable(typeof(MessagingArea.SetUserDefaultChannelRequest))]
    [JsonSerializable(typeof(MessagingArea.SetEmailChannelPasswordRequest))]
    public partial class MessagingJsonContext : JsonSerializerContext;
}
