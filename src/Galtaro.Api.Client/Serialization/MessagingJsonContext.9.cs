/*
 * Declares a compile-time System.Text.Json serializer context for the messaging, template and
 * email data types that the API client sends and receives. The source generator reads the
 * JsonSerializable attributes on the partial class below and emits a JsonTypeInfo for each listed
 * type and for the types reachable through their properties, so serialization needs no runtime
 * reflection. Callers pass MessagingJsonContext.Default, or one of its generated typed properties,
 * to JsonSerializer calls. A type with no generated metadata in this context cannot be serialized
 * through it. Each closed generic needs its own entry, which is why List<MessageDto> and
 * ImmutableList<MessageDto> both appear alongside MessageDto itself. The using directives let the
 * attributes name most types by their short names.
 */
using System.Collections.Generic;
using Galtaro.Data.Dto.Messaging.Email;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.MessageTemplates;
using AGUI.Abstractions;
using AGUI.Abstractions.AGUI;

namespace Galtaro.Api.Client.Serialization;

// These options apply to every type generated into this context. Default mode asks the generator
// for both metadata and fast-path serialization code, while deserialization always goes through
// the metadata. The camel-case policy rewrites CLR property names on the wire, so a property named
// ChannelId is written and read as channelId, unless that property carries an explicit
// JsonPropertyName. Case-insensitive matching is not turned on, so incoming JSON must use the
// camel-cased names to bind. With WriteIndented false, bodies are written on one line with no
// extra whitespace. A DTO newly sent or received by an endpoint needs its own JsonSerializable
// line here, and so does any new List or ImmutableList shape it travels in.
[System.Text.Json.Serialization.JsonSourceGenerationOptions(
    GenerationMode = System.Text.Json.Serialization.JsonSourceGenerationMode.Default,
    PropertyNamingPolicy = System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase,
    WriteIndented = false)]

[System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.PagedConversationsDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Immutable.ImmutableList<MessageThreadDto>))]
[System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.MessageThreadDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Immutable.ImmutableList<Galtaro.Data.Dto.Messaging.ChannelDto>))]
[System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.ChannelDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Immutable.ImmutableList<Galtaro.Data.Dto.Messaging.MessageDto>))]
[System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.MessageDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.SendMessageDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.MessageAttachmentDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.IncomingMessageDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.CallbackMessageDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.MessageFilterDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(List<SmsTemplateDto>))]
[System.Text.Json.Serialization.JsonSerializable(typeof(SmsTemplateDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.SendTypedTemplateRequestDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.SendTemplateRecipientDto))]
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
[System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMonitorsRequest))]
[System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMessageTypesRequest))]
[System.Text.Json.Serialization.JsonSerializable(typeof(MessageTypeFlags))]

// ── Email DTOs ────────────────────────────────────────────────────────────────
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
[System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetPrivateRequest))]
[System.Text.Json.Serialization.JsonSerializable(typeof(LegacyEmailImportItemDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(EmailOAuthStartDto))]
[System.Text.Json.Serialization.JsonSerializable(typeof(List<LegacyEmailImportItemDto>))]
[System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetSystemChannelRequest))]
[System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetUserDefaultChannelRequest))]
[System.Text.Json.Serialization.JsonSerializable(typeof(Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetEmailChannelPasswordRequest))]
public partial class MessagingJsonContext : System.Text.Json.Serialization.JsonSerializerContext { }
