using System.Text.Json.Serialization;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// Source generator-based JSON serialization context for messaging Galtaro.WebAPI requests and responses.
/// </summary>
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.PagedConversationsDto))]
[JsonSerializable(typeof(System.Collections.Immutable.ImmutableList<Galtaro.Data.Dto.Messaging.MessageThreadDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.MessageThreadDto))]
[JsonSerializable(typeof(System.Collections.Immutable.ImmutableList<Galtaro.Data.Dto.Messaging.ChannelDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.ChannelDto))]
[JsonSerializable(typeof(System.Collections.Immutable.ImmutableList<Galtaro.Data.Dto.Messaging.MessageDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.MessageDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.SendMessageDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.MessageAttachmentDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.IncomingMessageDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.CallbackMessageDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.MessageFilterDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Messaging.SmsTemplateDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.SmsTemplateDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.SendTypedTemplateRequestDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.SendTemplateRecipientDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Messaging.MessageDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.MessageTemplates.ProviderKey))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.EntitySendMessageRequestDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.EntitySendMessageResultDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.EntitySendMessageRecipientResultDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.BulkSendMessageRequestDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.EmailFromEnum))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.EmailSenderOptionsDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.EmailSenderOptionDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.BulkSendMessageResultDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.BulkSendMessageRecipientResultDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.BulkSendRecipientDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.BulkSendJobStatusDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.BulkSendJobState))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.SendChannelEnum))]
[JsonSerializable(typeof(Galtaro.Data.Dto.MessageTemplates.TemplateCategory))]
[JsonSerializable(typeof(Galtaro.Data.Dto.MessageTemplates.TemplateSendContexts))]
[JsonSerializable(typeof(List<int>))]
[JsonSerializable(typeof(Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMonitorsRequest))]
[JsonSerializable(typeof(Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetChannelMessageTypesRequest))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.MessageTypeFlags))]
// Email pipeline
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
[JsonSerializable(typeof(Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetPrivateRequest))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.Email.LegacyEmailImportItemDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Messaging.Email.EmailOAuthStartDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Messaging.Email.LegacyEmailImportItemDto>))]
[JsonSerializable(typeof(Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetSystemChannelRequest))]
[JsonSerializable(typeof(Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetUserDefaultChannelRequest))]
[JsonSerializable(typeof(Galtaro.Api.Client.Areas.Messaging.MessagingArea.SetEmailChannelPasswordRequest))]
[JsonSourceGenerationOptions(
    GenerationMode = JsonSourceGenerationMode.Default,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
    WriteIndented = false)]
public partial class MessagingJsonContext : JsonSerializerContext
{
}
