/*
 * Declares a System.Text.Json source-generated serializer context for the messaging client. At
 * compile time the generator emits type metadata for every type listed in the attributes below.
 * That lets messaging DTOs, enums, lists and MessagingArea request bodies be read and written
 * without runtime reflection. Callers pass this context to JsonSerializer, usually through its
 * generated static Default instance or its per-type properties. All listed types share one set of
 * options, so every payload uses the same naming and formatting.
 */
using Galtaro.Api.Client.Areas.Messaging;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Data.Dto.Messaging.Email;
using Galtaro.Data.Dto.MessageTemplates;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Text.Json.Serialization;

namespace Galtaro.Api.Client.Serialization;

// The class is partial with an empty body because the source generator supplies its members.
// Output is compact, and property names are camelCased, so a property such as SendChannel is
// written and read as "sendChannel". Each root type handed to the serializer through this context
// needs its own entry. A generic collection counts as a separate type, which is why
// List<MessageDto> and ImmutableList<MessageDto> are both listed. A root type missing here has no
// metadata in this context and fails when serialized.
[JsonSourceGenerationOptions(
	WriteIndented = false,
	PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
[JsonSerializable(typeof(PagedConversationsDto))]
[JsonSerializable(typeof(ImmutableList<MessageThreadDto>))]
[JsonSerializable(typeof(ChannelDto))]
[JsonSerializable(typeof(MessageThreadDto))]
[JsonSerializable(typeof(ImmutableList<ChannelDto>))]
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
