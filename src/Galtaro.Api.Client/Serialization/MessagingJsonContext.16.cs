/*
 * Declares a System.Text.Json source-generated serializer context for the messaging client's
 * request and response payloads, covering threads, channels, messages, SMS templates, bulk-send
 * jobs, email channels and nested MessagingArea request types. Each JsonSerializable attribute
 * asks the source generator to emit type info for that root type into the other half of this
 * partial class. Callers can then pass the context or one of its type-info properties to
 * JsonSerializer instead of relying on runtime reflection. A type that is used as a root but not
 * listed here has no type info in this context. Collection shapes such as ImmutableList of
 * MessageThreadDto or List of int are listed on their own so that they can be used as roots,
 * separately from their element types.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Text.Json.Serialization;
using Galtaro.Api.Client.Areas.Messaging;
using Galtaro.Data.Dto.MessageTemplates;
using Galtaro.Data.Dto.Messaging;

#pragma warning disable

namespace Galtaro.Api.Client.Serialization;

// Default mode generates both metadata and fast-path serialization code, and these options are
// baked into both. CamelCase renames every property that has no explicit name attribute, so a
// property ChannelId is written and matched as "channelId". Adding a new payload type means adding
// another attribute below and rebuilding. With WriteIndented false, output is compact, with no
// whitespace between tokens.
[JsonSourceGenerationOptions(
    GenerationMode = JsonSourceGenerationMode.Default,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
    WriteIndented = false)]
// Response types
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
// Email provider DTOs (Galtaro.Data.Dto.Messaging.Email.*)
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.Email.EmailMessageDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.Email.EmailAddressDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Messaging.Email.EmailAddressDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.Email.EmailChannelDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Messaging.Email.EmailChannelDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.Email.EmailChannelUpsertDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.Email.EmailSendRequestDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.Email.EmailSendResultDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.Email.EmailAttachmentDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Messaging.Email.EmailProviderEnum>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.Email.EmailProviderEnum))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.Email.EmailChannelPurposeEnum))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.Email.EmailChannelHealthEnum))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.Email.EmailPriorityEnum))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.Email.EmailSendOutcomeEnum))]
[JsonSerializable(typeof(MessagingArea.SetPrivateRequest))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.Email.LegacyEmailImportItemDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.Email.EmailOAuthStartDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Messaging.Email.LegacyEmailImportItemDto>))]
[JsonSerializable(typeof(MessagingArea.SetSystemChannelRequest))]
[JsonSerializable(typeof(MessagingArea.SetUserDefaultChannelRequest))]
[JsonSerializable(typeof(MessagingArea.SetEmailChannelPasswordRequest))]
public partial class MessagingJsonContext : JsonSerializerContext
{
}
