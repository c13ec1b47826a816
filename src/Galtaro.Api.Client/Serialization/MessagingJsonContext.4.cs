/*
 * Declares a System.Text.Json source-generated serializer context. The generator fills in this
 * empty partial class and exposes the metadata for each listed type as a property on
 * MessagingJsonContext.Default. MessagingArea passes those properties into AddJsonBody and
 * ExecuteRequestAsync, so its reads and writes need no reflection. Property names come from the
 * type name, so List<SmsTemplateDto> becomes ListSmsTemplateDto and ImmutableList<ChannelDto>
 * becomes ImmutableListChannelDto, which are the names the client calls use.
 */
using System.Collections.Immutable;
using System.Text.Json.Serialization;
using Galtaro.Api.Client.Areas.Messaging;
using Galtaro.Data.Dto.MessageTemplates;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Data.Dto.Messaging.Email;

namespace Galtaro.Api.Client.Serialization;

// These options apply to every listed type: property names are written in camelCase (UserIds
// becomes userIds) and output has no indentation. Each call in MessagingArea that names a Default
// property relies on the matching entry here, so a type added to a client call should also be
// listed here. The nested request types are listed through their outer class, as in
// MessagingArea.SetChannelMonitorsRequest.
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
[JsonSerializable(typeof(PagedConversationsDto))]
[JsonSerializable(typeof(ImmutableList<MessageThreadDto>))]
[JsonSerializable(typeof(MessageThreadDto))]
[JsonSerializable(typeof(ImmutableList<ChannelDto>))]
[JsonSerializable(typeof(ChannelDto))]
[JsonSerializable(typeof(ImmutableList<MessageDto>))]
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
public partial class MessagingJsonContext : JsonSerializerContext
{
}
