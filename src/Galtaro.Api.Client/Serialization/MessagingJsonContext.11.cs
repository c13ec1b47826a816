/*
 * Supplies compile-time System.Text.Json metadata for the messaging, email and message-template
 * DTOs, so the client can serialize and deserialize them without runtime reflection. The
 * attributes name every root type; the source generator fills in the rest of this partial class,
 * including a static Default instance whose options follow the settings declared on the class. The
 * resulting JSON is camel-cased and written without indentation.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Api.Client.Areas.Messaging;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Data.Dto.Messaging.Email;
using Galtaro.Data.Dto.MessageTemplates;

namespace Galtaro.Api.Client.Serialization;

// Each attribute makes the generator emit metadata for that exact type as a root. Types reached
// only through properties of listed types are generated too, but only listed types can be passed
// directly. That is why List<MessageDto> and ImmutableList<MessageDto> each need their own entry
// beside MessageDto, and why standalone enums and List<int> are listed. A root type missing here
// fails when serialized through this context. The nested MessagingArea request types are named
// through their enclosing class. With the camel-case policy, a property named SendChannel is
// written and read as "sendChannel".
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
[JsonSourceGenerationOptions(
    WriteIndented = false,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
public partial class MessagingJsonContext : JsonSerializerContext { }
