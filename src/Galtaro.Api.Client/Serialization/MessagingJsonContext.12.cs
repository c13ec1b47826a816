/*
 * Declares a System.Text.Json source-generation context that supplies compile-time serialization
 * metadata for the messaging, email and template DTOs and the MessagingArea request types. Each
 * JsonSerializable attribute names a root type, and the source generator writes the other partial
 * half of MessagingJsonContext with a JsonTypeInfo for each of them. Types reached only through
 * the properties of those roots also get metadata. Callers pass this context, or one of its type
 * infos, to JsonSerializer so that the listed types are handled without runtime reflection.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Text.Json.Serialization;
using Galtaro.Api.Client.Areas.Messaging;
using Galtaro.Data.Dto.MessageTemplates;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Data.Dto.Messaging.Email;

namespace Galtaro.Api.Client.Serialization;

// The options apply to every listed type: property names are written in camel case, so a property
// named PageSize becomes "pageSize", and output has no indentation. Default mode generates both
// metadata and fast-path serialization code. Each closed generic shape used as a root, such as
// ImmutableList<MessageDto> and List<MessageDto>, needs its own entry. Serializing a root type
// that is neither listed nor reachable from a listed type through this context throws instead of
// falling back to reflection.
[JsonSourceGenerationOptions(
	PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
	WriteIndented = false,
	GenerationMode = JsonSourceGenerationMode.Default)]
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
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.EmailFromEnum))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.EmailSenderOptionsDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.EmailSenderOptionDto))]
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
public partial class MessagingJsonContext : JsonSerializerContext { }
