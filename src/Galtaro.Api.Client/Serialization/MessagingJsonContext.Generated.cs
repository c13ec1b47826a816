/*
 * Supplies compile-time JSON serialization metadata for the messaging and email DTOs, enums and
 * nested request types exchanged by the API client. The System.Text.Json source generator reads
 * the attributes on the partial context class below and emits the other half of that class. The
 * emitted half holds type-info entries for each listed type and for the types it finds through
 * their properties. Every serializer call that goes through this context shares one set of
 * options: camel-case property names and compact output.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
namespace Galtaro.Api.Client.Serialization
{
    // GenerationMode Default asks the generator for both metadata and fast-path serialization code
    // where a type allows it. CamelCase turns a property such as MessageId into the JSON name
    // messageId, so the other side must use the same casing. With WriteIndented false, output has
    // no extra whitespace. Each closed collection type, such as ImmutableList of MessageDto or
    // List of Int32, gets its own entry because metadata is produced per concrete type, not per
    // element type. A type that is neither listed nor reachable from a listed type has no metadata
    // in this context, so adding a new request or response type means adding an entry here.
    [JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Default, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.PagedConversationsDto))]
    [JsonSerializable(typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Messaging.MessageThreadDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.MessageThreadDto))]
    [JsonSerializable(typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Messaging.ChannelDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.ChannelDto))]
    [JsonSerializable(typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Messaging.MessageDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.MessageDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.SendMessageDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.MessageAttachmentDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.IncomingMessageDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.CallbackMessageDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.MessageFilterDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.SmsTemplateDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.SmsTemplateDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.SendTypedTemplateRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.SendTemplateRecipientDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.MessageDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.MessageTemplates.ProviderKey))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageResultDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.EntitySendMessageRecipientResultDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.EmailFromEnum))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.EmailSenderOptionsDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.EmailSenderOptionDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.BulkSendMessageResultDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.BulkSendMessageRecipientResultDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.BulkSendRecipientDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.BulkSendJobStatusDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.BulkSendJobState))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.SendChannelEnum))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.MessageTemplates.TemplateCategory))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.MessageTemplates.TemplateSendContexts))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<System.Int32>))]
    [JsonSerializable(typeof(global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMonitorsRequest))]
    [JsonSerializable(typeof(global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMessageTypesRequest))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.MessageTypeFlags))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailMessageDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailAddressDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.Email.EmailAddressDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailChannelDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.Email.EmailChannelDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailChannelUpsertDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailSendRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailSendResultDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailAttachmentDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.Email.EmailProviderEnum>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailProviderEnum))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailChannelPurposeEnum))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailChannelHealthEnum))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailPriorityEnum))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailSendOutcomeEnum))]
    [JsonSerializable(typeof(global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetPrivateRequest))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.LegacyEmailImportItemDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Messaging.Email.EmailOAuthStartDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Messaging.Email.LegacyEmailImportItemDto>))]
    [JsonSerializable(typeof(global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetSystemChannelRequest))]
    [JsonSerializable(typeof(global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetUserDefaultChannelRequest))]
    [JsonSerializable(typeof(global::Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetEmailChannelPasswordRequest))]
    public partial class MessagingJsonContext : JsonSerializerContext
    {
    }
}
