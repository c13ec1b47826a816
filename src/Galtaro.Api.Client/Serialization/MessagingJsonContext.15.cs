/*
 * Declares a System.Text.Json source-generated serializer context that holds compile-time JSON
 * metadata for the messaging, email and message-template DTOs the API client sends and receives.
 * Each JsonSerializable attribute registers one root type. The generator completes this partial
 * class with type info for that type and for the types reachable through its members, so calls
 * that pass this context serialize without runtime reflection. The usings let the attribute list
 * name types from the DTO namespaces, and through the static using, nested types of MessagingArea,
 * without qualification.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using static Galtaro.Api.Client.Areas.Messaging.MessagingArea;
using Galtaro.Data.Dto.MessageTemplates;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Data.Dto.Messaging.Email;

namespace Galtaro.Api.Client.Serialization;

// The options apply to every type in the context. Output has no indentation or line breaks, and
// property names are camel-cased, so a property named MessageTypes is written and matched as
// "messageTypes". Closed generic types are separate roots: MessageDto, List<MessageDto> and
// ImmutableList<MessageDto> each need their own attribute to be passed directly to the serializer.
// A new DTO, or a new collection of an existing one, that a call site serializes through this
// context needs a matching attribute here. Otherwise the context has no metadata for it. The class
// must stay partial so the generator can complete it.
[System.Text.Json.Serialization.JsonSourceGenerationOptions(
    WriteIndented = false,
    PropertyNamingPolicy = System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase)]
[System.Text.Json.Serialization.JsonSerializable(typeof(PagedConversationsDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(ImmutableList<MessageThreadDto>))]
[System.Text.Json.Serialization.JsonSerializable(typeof(MessageThreadDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(ImmutableList<ChannelDto>))]
[System.Text.Json.Serialization.JsonSerializable(typeof(ChannelDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(ImmutableList<MessageDto>))]
[System.Text.Json.Serialization.JsonSerializable(typeof(MessageDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(SendMessageDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(MessageAttachmentDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(IncomingMessageDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(CallbackMessageDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(MessageFilterDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(List<SmsTemplateDto>))]
[System.Text.Json.Serialization.JsonSerializable(typeof(SmsTemplateDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(SendTypedTemplateRequestDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(SendTemplateRecipientDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(List<MessageDto>))]
[System.Text.Json.Serialization.JsonSerializable(typeof(ProviderKey))]
[System.Text.Json.Serialization.JsonSerializable(typeof(EntitySendMessageRequestDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(EntitySendMessageResultDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(EntitySendMessageRecipientResultDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(BulkSendMessageRequestDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(EmailFromEnum))]
[System.Text.Json.Serialization.JsonSerializable(typeof(EmailSenderOptionsDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(EmailSenderOptionDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(BulkSendMessageResultDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(BulkSendMessageRecipientResultDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(BulkSendRecipientDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(BulkSendJobStatusDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(BulkSendJobState))]
[System.Text.Json.Serialization.JsonSerializable(typeof(SendChannelEnum))]
[System.Text.Json.Serialization.JsonSerializable(typeof(TemplateCategory))]
[System.Text.Json.Serialization.JsonSerializable(typeof(TemplateSendContexts))]
[System.Text.Json.Serialization.JsonSerializable(typeof(List<int>))]
[System.Text.Json.Serialization.JsonSerializable(typeof(SetChannelMonitorsRequest))]
[System.Text.Json.Serialization.JsonSerializable(typeof(SetChannelMessageTypesRequest))]
[System.Text.Json.Serialization.JsonSerializable(typeof(MessageTypeFlags))]
[System.Text.Json.Serialization.JsonSerializable(typeof(EmailMessageDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(EmailAddressDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(List<EmailAddressDto>))]
[System.Text.Json.Serialization.JsonSerializable(typeof(EmailChannelDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(List<EmailChannelDto>))]
[System.Text.Json.Serialization.JsonSerializable(typeof(EmailChannelUpsertDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(EmailSendRequestDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(EmailSendResultDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(EmailAttachmentDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(List<EmailProviderEnum>))]
[System.Text.Json.Serialization.JsonSerializable(typeof(EmailProviderEnum))]
[System.Text.Json.Serialization.JsonSerializable(typeof(EmailChannelPurposeEnum))]
[System.Text.Json.Serialization.JsonSerializable(typeof(EmailChannelHealthEnum))]
[System.Text.Json.Serialization.JsonSerializable(typeof(EmailPriorityEnum))]
[System.Text.Json.Serialization.JsonSerializable(typeof(EmailSendOutcomeEnum))]
[System.Text.Json.Serialization.JsonSerializable(typeof(SetPrivateRequest))]
[System.Text.Json.Serialization.JsonSerializable(typeof(LegacyEmailImportItemDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(EmailOAuthStartDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(List<LegacyEmailImportItemDto>))]
[System.Text.Json.Serialization.JsonSerializable(typeof(SetSystemChannelRequest))]
[System.Text.Json.Serialization.JsonSerializable(typeof(SetUserDefaultChannelRequest))]
[System.Text.Json.Serialization.JsonSerializable(typeof(SetEmailChannelPasswordRequest))]
public partial class MessagingJsonContext : System.Text.Json.Serialization.JsonSerializerContext
{
}
