#pragma warning disable CS8669 // The annotation for nullable reference types should only be used in code within a '#nullable' annotations context
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Api.Client.Areas.Messaging;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Data.Dto.Messaging.Email;
using Galtaro.Data.Dto.MessageTemplates;

namespace Galtaro.Api.Client.Serialization;

// The camel-case policy applies to every type listed here, in both directions, so a property such
// as SendChannel is written and read as "sendChannel". The generator also covers types reachable
// through the properties of the listed types. Any other type has no metadata in this context, and
// serializing it through the context fails at run time. A new request or response type, including
// a nested request class on MessagingArea, therefore needs its own entry. Collection shapes count
// separately, so List<MessageDto> and ImmutableList<MessageDto> each have their own entry.
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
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
