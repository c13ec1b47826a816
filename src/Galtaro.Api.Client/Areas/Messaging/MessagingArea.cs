/*
 * Wraps the messaging routes of the HTTP API: each method builds one RestSharp request, optionally
 * attaches a JSON body, and hands it to the injected IRestClientService, which runs it and returns
 * either the deserialized response or nothing. Most calls pass source-generated metadata from
 * MessagingJsonContext.Default for both the body and the response, so each type used that way
 * needs a matching entry there. A few calls use the generic overload or an anonymous body instead,
 * leaving serialization to whatever the service and RestSharp are configured with. The class keeps
 * no state beyond the injected service, so the methods have no required call order.
 */
using System.Collections.Immutable;
using RestSharp;
using Galtaro.Api.Client.Serialization;
using Galtaro.Data.DatabaseContexts;
using Galtaro.Data.Dto.Messaging;

namespace Galtaro.Api.Client.Areas.Messaging;

public partial class MessagingArea(IRestClientService restClientService)
{
    /// <summary>
    /// Paging values go into the query string unchecked, so the defaults give
    /// api/messaging/conversations?page=1&amp;pageSize=50. A call with no arguments binds to this
    /// overload, because every parameter here is optional.
    /// </summary>
    public async Task<PagedConversationsDto?> GetConversationsAsync(int page = 1, int pageSize = 50, CancellationToken cancellationToken = default)
    {
        var request = new RestRequest($"api/messaging/conversations?page={page}&pageSize={pageSize}");
        return await restClientService.ExecuteRequestAsync<PagedConversationsDto>(request, MessagingJsonContext.Default.PagedConversationsDto, cancellationToken);
    }

    /// <summary>
    /// This overload takes only a token, so a CancellationToken argument cannot bind to the int
    /// page of the overload above. It uses the threads route instead of conversations and returns
    /// the full list with no paging.
    /// </summary>
    public async Task<ImmutableList<MessageThreadDto>?> GetConversationsAsync(CancellationToken cancellationToken)
    {
        var request = new RestRequest("api/messaging/threads");
        return await restClientService.ExecuteRequestAsync(request, MessagingJsonContext.Default.ImmutableListMessageThreadDto, cancellationToken);
    }

    public async Task<MessageThreadDto?> GetConversationAsync(string otherPartyId, MessageChannelEnum channel, CancellationToken cancellationToken)
    {
        // The escaping keeps characters such as / or ? inside a single path segment. The channel
        // is sent as its numeric enum value, so an id abc on a channel whose value is 2 gives
        // api/messaging/threads/abc/2.
        var request = new RestRequest($"api/messaging/threads/{Uri.EscapeDataString(otherPartyId)}/{(int)channel}");
        return await restClientService.ExecuteRequestAsync(request, MessagingJsonContext.Default.MessageThreadDto, cancellationToken);
    }

    public async Task<ImmutableList<ChannelDto>?> GetMyChannelsAsync(CancellationToken cancellationToken)
    {
        var request = new RestRequest("api/messaging/channels");
        return await restClientService.ExecuteRequestAsync(request, MessagingJsonContext.Default.ImmutableListChannelDto, cancellationToken);
    }

    /// <summary>
    /// Returns the same response shape as GetMyChannelsAsync, but reads it from the /all route.
    /// </summary>
    public async Task<ImmutableList<ChannelDto>?> GetAllChannelsAsync(CancellationToken cancellationToken)
    {
        var request = new RestRequest("api/messaging/channels/all");
        return await restClientService.ExecuteRequestAsync(request, MessagingJsonContext.Default.ImmutableListChannelDto, cancellationToken);
    }

    public async Task<ChannelDto?> CreateChannelAsync(ChannelDto channel, CancellationToken cancellationToken)
    {
        // The body is written with the same ChannelDto metadata that is used to read the response.
        var request = new RestRequest("api/messaging/channels").AddJsonBody(channel, MessagingJsonContext.Default.ChannelDto);
        return await restClientService.ExecuteRequestAsync(request, MessagingJsonContext.Default.ChannelDto, cancellationToken);
    }

    public async Task<ChannelDto?> UpdateMyChannelAsync(ChannelDto channel, CancellationToken cancellationToken)
    {
        var request = new RestRequest("api/messaging/channels/mine").AddJsonBody(channel, MessagingJsonContext.Default.ChannelDto);
        return await restClientService.ExecuteRequestAsync(request, MessagingJsonContext.Default.ChannelDto, cancellationToken);
    }

    public async Task<MessageThreadDto?> GetMyConversationAsync(MessageChannelEnum channel, CancellationToken cancellationToken)
    {
        // Unlike GetConversationAsync, this route has no other-party segment and carries only the
        // numeric channel value.
        var request = new RestRequest($"api/messaging/conversations/{(int)channel}");
        return await restClientService.ExecuteRequestAsync(request, MessagingJsonContext.Default.MessageThreadDto, cancellationToken);
    }

    public async Task DeleteAndReportAsync(int messageId)
    {
        // Only the id goes into the path. There is no body, and no token is passed, so a caller
        // cannot cancel this call.
        var request = new RestRequest($"api/messaging/messages/{messageId}/report");
        await restClientService.ExecuteRequestAsync(request);
    }

    public async Task MarkAsReadAsync(int messageId, bool isRead, CancellationToken cancellationToken)
    {
        // The bool is interpolated with its .NET string form, so messageId 7 with isRead true
        // gives api/messaging/messages/7/True.
        var request = new RestRequest($"api/messaging/messages/{messageId}/{isRead}");
        await restClientService.ExecuteRequestAsync(request, cancellationToken);
    }

    public async Task<MessageSubject?> GetMessageSubjectAsync(int? id)
    {
        // A null id returns null without making any request.
        if (id is null)
            return null;

        var request = new RestRequest($"api/messaging/subjects/{id}");
        // The generic overload gets no JsonTypeInfo, so MessageSubject is read by the service's
        // default deserialization, and CancellationToken.None makes the call uncancellable.
        return await restClientService.ExecuteRequestAsync<MessageSubject>(request, cancellationToken: CancellationToken.None);
    }

    [Obsolete("This method is deprecated. Please use `GetConversation` instead.")]
    public async Task<MessageThreadDto?> GetConversationAsync(string otherPartyId, int pageNumber = 1, int pageSize = 20, CancellationToken cancellationToken = default)
    {
        string encodedOtherPartyId = Uri.EscapeDataString(otherPartyId);
        // Uses the same threads route as the channel overload, but the paging values go in the
        // query string where that overload has a channel segment.
        var request = new RestRequest($"api/messaging/threads/{encodedOtherPartyId}?pageNumber={pageNumber}&pageSize={pageSize}");
        return await restClientService.ExecuteRequestAsync(request, MessagingJsonContext.Default.MessageThreadDto, cancellationToken);
    }

    [Obsolete("This method is deprecated. Please use `MarkAsReadAsync` instead. Keeping this for now to maintain compatibility with existing code, but should be removed in the future.")]
    public async Task MarkMessageAsReadAsync(string otherPartyId)
    {
        string encodedOtherPartyId = Uri.EscapeDataString(otherPartyId);
        // The escaped party id goes into the segment where MarkAsReadAsync puts a message id,
        // followed by a literal lowercase true.
        var request = new RestRequest($"api/messaging/messages/{encodedOtherPartyId}/true");
        await restClientService.ExecuteRequestAsync(request);
    }

    /// <summary>
    /// Takes a caller-built SendMessageDto, which can include attachments.
    /// </summary>
    public async Task<MessageDto?> SendMessageAsync(SendMessageDto message, CancellationToken cancellationToken)
    {
        var request = new RestRequest("api/messaging/send")
            .AddJsonBody(message, MessagingJsonContext.Default.SendMessageDto);

        return await restClientService.ExecuteRequestAsync(request, MessagingJsonContext.Default.MessageDto, cancellationToken);
    }

    /// <summary>
    /// Builds a SendMessageDto with both attachment fields null and posts it to the same send route
    /// as the DTO overload. The channel defaults to Internal.
    /// </summary>
    public async Task<MessageDto?> SendMessageAsync(string receiverId, string body, MessageChannelEnum channelType = MessageChannelEnum.Internal, CancellationToken cancellationToken = default)
    {
        var message = new SendMessageDto
        {
            ReceiverId = receiverId,
            Body = body,
            ChannelType = channelType,
            AttachmentIds = null,
            AttachmentMimeTypes = null
        };


        var request = new RestRequest("api/messaging/send")
            .AddJsonBody(message, MessagingJsonContext.Default.SendMessageDto);

        return await restClientService.ExecuteRequestAsync(request, MessagingJsonContext.Default.MessageDto, cancellationToken);
    }

    public async Task<MessageAttachmentDto?> AttachFileAsync(int messageId, string url, CancellationToken cancellationToken)
    {
        // The anonymous body type has no entry in MessagingJsonContext, so AddJsonBody writes it
        // with RestSharp's configured serializer, and that serializer's naming policy decides how
        // Url is spelled on the wire.
        var body = new { Url = url };
        var request = new RestRequest($"api/messaging/messages/{messageId}/attachments")
            .AddJsonBody(body);

        return await restClientService.ExecuteRequestAsync(request, MessagingJsonContext.Default.MessageAttachmentDto, cancellationToken);
    }

    public async Task<Stream?> DownloadAttachmentFileAsync(int messageId, int attachmentId, CancellationToken cancellationToken)
    {
        var request = new RestRequest($"api/messaging/messages/{messageId}/attachments/{attachmentId}/file");
        // Returns the stream from ExecuteDownloadRequestAsync as is. Nothing here disposes it, so
        // disposing it is left to the caller.
        return await restClientService.ExecuteDownloadRequestAsync(request, cancellationToken);
    }

    public async Task<IncomingMessageDto?> AddIncomingMessageAsync(IncomingMessageDto message, CancellationToken cancellationToken)
    {
        var request = new RestRequest("api/messaging/incoming-messages")
            .AddJsonBody(message, MessagingJsonContext.Default.IncomingMessageDto);

        // Returns the IncomingMessageDto exactly as the server sends it back after the post.
        return await restClientService.ExecuteRequestAsync(request, MessagingJsonContext.Default.IncomingMessageDto, cancellationToken);
    }

    public async Task<CallbackMessageDto?> AddCallbackMessageAsync(CallbackMessageDto message, CancellationToken cancellationToken)
    {
        var request = new RestRequest("api/messaging/callback-messages")
            .AddJsonBody(message, MessagingJsonContext.Default.CallbackMessageDto);

        return await restClientService.ExecuteRequestAsync(request, MessagingJsonContext.Default.CallbackMessageDto, cancellationToken);
    }

    public async Task<CallbackMessageDto?> UpdateCallbackMessageStatusAsync(string externalId, MessageStatusEnum status, CancellationToken cancellationToken)
    {
        // The status enum is interpolated by member name, not by number, so the member's name
        // becomes the last path segment after externalId.
        var request = new RestRequest($"api/messaging/callback-messages/{externalId}/{status}");

        return await restClientService.ExecuteRequestAsync(request, MessagingJsonContext.Default.CallbackMessageDto, cancellationToken);
    }

    public async Task<MessagePreviewResult?> PreviewAsync(int templateId, MessageChannelEnum? overrideChannel, object? modelData, CancellationToken ct)
    {
        // This preview route sits under a webhook prefix, not under api/messaging like the other
        // calls in this class.
        var request = new RestRequest($"api/sendgrid-webhook/messaging/templates/{templateId}/preview");

        // The overrideChannel query parameter is added only when a value is given. Otherwise the
        // server receives no override.
        if (overrideChannel.HasValue)
            request.AddQueryParameter(nameof(overrideChannel), overrideChannel.Value);

        // Without model data, the request carries no body at all.
        if (modelData is not null)
            request.AddJsonBody(modelData);

        // Like GetMessageSubjectAsync, this reads the result through the generic overload without
        // context metadata.
        return await restClientService.ExecuteRequestAsync<MessagePreviewResult>(request, cancellationToken: ct);
    }

    public async Task<List<SmsTemplateDto>?> GetSmsTemplatesAsync(CancellationToken ct)
    {
        var request = new RestRequest("api/messaging/sms-templates");
        // Returns a List rather than an ImmutableList, which matches the List<SmsTemplateDto>
        // entry in the context.
        return await restClientService.ExecuteRequestAsync(request, MessagingJsonContext.Default.ListSmsTemplateDto, ct);
    }

    public async Task<SmsTemplateDto?> GetSmsTemplateByIdAsync(int id, CancellationToken ct)
    {
        var request = new RestRequest($"api/messaging/sms-templates/{id}");
        return await restClientService.ExecuteRequestAsync(request, MessagingJsonContext.Default.SmsTemplateDto, ct);
    }

    public async Task<SmsTemplateDto?> UpsertSmsTemplateAsync(SmsTemplateDto template, CancellationToken ct)
    {
        var request = new RestRequest("api/messaging/sms-templates")
            .AddJsonBody(template, MessagingJsonContext.Default.SmsTemplateDto);

        // The body uses context metadata, but the response goes through the generic overload
        // without it.
        return await restClientService.ExecuteRequestAsync<SmsTemplateDto>(request, cancellationToken: ct);
    }

    public async Task DeleteSmsTemplateAsync(int id, CancellationToken cancellationToken)
    {
        // This is the only request in this class that sets an HTTP method explicitly; every other
        // one keeps RestRequest's default method.
        var request = new RestRequest($"api/messaging/sms-templates/{id}", Method.Delete);
        await restClientService.ExecuteRequestAsync(request, cancellationToken);
    }

    public async Task<List<MessageDto>?> SendEmailTemplateAsync(SendTypedTemplateRequestDto template, CancellationToken ct = default)
    {
        var request = new RestRequest("api/messaging/send-email-template")
            .AddJsonBody(template, MessagingJsonContext.Default.SendTypedTemplateRequestDto);

        // The response is read as a list of MessageDto through the List<MessageDto> context entry.
        return await restClientService.ExecuteRequestAsync(request, MessagingJsonContext.Default.ListMessageDto, ct);
    }

    public async Task<EntitySendMessageResultDto?> SendMessageToEntityAsync(EntitySendMessageRequestDto request, CancellationToken ct = default)
    {
        // The parameter called request is the DTO, which is why the RestSharp request is named
        // restRequest.
        var restRequest = new RestRequest("api/messaging/send-message-to-entity")
            .AddJsonBody(request, MessagingJsonContext.Default.EntitySendMessageRequestDto);

        return await restClientService.ExecuteRequestAsync(restRequest, MessagingJsonContext.Default.EntitySendMessageResultDto, ct);
    }

    public async Task<BulkSendMessageResultDto?> EnqueueBulkSendAndSendMessageAsync(BulkSendMessageRequestDto request, CancellationToken ct = default)
    {
        // Makes a single request to the send-bulk-message-and-send route and returns the server's
        // BulkSendMessageResultDto.
        var restRequest = new RestRequest("api/messaging/send-bulk-message-and-send")
            .AddJsonBody(request, MessagingJsonContext.Default.BulkSendMessageRequestDto);

        return await restClientService.ExecuteRequestAsync(restRequest, MessagingJsonContext.Default.BulkSendMessageResultDto, ct);
    }

    public async Task<EmailSenderOptionsDto?> GetOutboundEmailSendersAsync(CancellationToken ct = default)
    {
        var request = new RestRequest("api/messaging/email-senders");

        return await restClientService.ExecuteRequestAsync(request, MessagingJsonContext.Default.EmailSenderOptionsDto, ct);
    }
    
    
    public async Task<BulkSendJobStatusDto?> GetBulkSendJobStatusAsync(int jobId, CancellationToken ct = default)
    {
        // The route is a plain string, not an interpolated one, so {jobId} reaches RestSharp
        // intact, and AddUrlSegment replaces it when the request runs. For example, jobId 42 gives
        // api/messaging/bulk-send-jobs/42/status.
        var request = new RestRequest("api/messaging/bulk-send-jobs/{jobId}/status")
            .AddUrlSegment("jobId", jobId);
        
        return await restClientService.ExecuteRequestAsync(request, MessagingJsonContext.Default.BulkSendJobStatusDto, ct);
    }

    /// <summary>
    /// The list starts empty, so a new instance serializes an empty array rather than null.
    /// </summary>
    public class SetChannelMonitorsRequest
    {
        public List<int> UserIds { get; set; } = [];
    }

    public class SetEmailChannelPasswordRequest
    {
        /// <summary>
        /// Password starts as an empty string, so a new instance never carries null.
        /// </summary>
        public string Password { get; set; } = string.Empty;
    }

    public class SetPrivateRequest
    {
        public bool IsPrivate { get; set; }
    }
}
