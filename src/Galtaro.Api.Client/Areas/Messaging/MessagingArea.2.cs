using System.Collections.Immutable;
using Galtaro.Api.Client.Core;
using Galtaro.Api.Client.Serialization;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Data.Dto.Messaging.Email;
using Galtaro.Data.Dto.Messaging.Streams;
using Galtaro.Data.Dto.MessageTemplates;

namespace Galtaro.Api.Client.Areas.Messaging
{
    /// <summary>
    /// Messaging functions for sending and retrieving SMS/MMS via the Galtaro.WebAPI.
    /// </summary>
    public partial class MessagingArea : ApiAreaBase
    {
        /// <summary>
        /// Gets conversations for the current user, optionally filtered by channel.
        /// </summary>
        public async Task<PagedConversationsDto> GetConversationsAsync(MessageFilterDto? filter = null)
        {
            // When no filter is given, the query asks for page 1 with 20 items. The empty fallback
            // below uses the same page and size, so callers see one shape either way.
            var parameters = new ApiParameters()
                .AddQueryParameter("page", (filter?.Page ?? 1).ToString())
                .AddQueryParameter("pageSize", (filter?.PageSize ?? 20).ToString());

            // The channel and owner filters are left out of the query when null, rather than sent
            // as empty values.
            if (filter?.ChannelId != null)
                parameters.AddQueryParameter("channelId", filter.ChannelId.Value.ToString());

            if (filter?.OwnerUserId != null)
                parameters.AddQueryParameter("ownerUserId", filter.OwnerUserId.Value.ToString());

            return await GetAsync<PagedConversationsDto>(
                "api/v3/messaging/conversations",
                parameters,
                MessagingJsonContext.Default.PagedConversationsDto)
                ?? new PagedConversationsDto(ImmutableList<MessageThreadDto>.Empty, 0, 1, 20);
        }

        /// <summary>
        /// Gets all channels visible to the current user.
        /// </summary>
        public async Task<ImmutableList<ChannelDto>> GetChannelsAsync()
        {
            // A missing body becomes an empty list, so callers can enumerate the result without a
            // null check.
            return await GetAsync<ImmutableList<ChannelDto>>(
                "api/v3/messaging/channels",
                new ApiParameters(),
                MessagingJsonContext.Default.ImmutableListChannelDto)
                ?? ImmutableList<ChannelDto>.Empty;
        }

        /// <summary>
        /// Gets messages in a conversation thread between the current user and a recipient entity.
        /// </summary>
        public async Task<ImmutableList<MessageDto>> GetThreadAsync(MessageFilterDto filter)
        {
            // The filter is dereferenced without a null check, so this method needs a filter
            // instance. Only the recipient and channel go on the query; paging fields are not
            // sent.
            var parameters = new ApiParameters()
                .AddQueryParameter("recipientEntityId", filter.RecipientEntityId.ToString())
                .AddQueryParameter("channelId", filter.ChannelId.ToString());

            return await GetAsync<ImmutableList<MessageDto>>(
                "api/v3/messaging/threads",
                parameters,
                MessagingJsonContext.Default.ImmutableListMessageDto)
                ?? ImmutableList<MessageDto>.Empty;
        }

        /// <summary>
        /// Sends a message via the specified channel.
        /// </summary>
        public async Task<ApiResponse<MessageDto>> SendAsync(SendMessageDto message)
        {
            return await PostAsync<MessageDto>(
                "api/v3/messaging/send",
                null,
                message,
                MessagingJsonContext.Default.SendMessageDto,
                MessagingJsonContext.Default.MessageDto);
        }

        /// <summary>
        /// Sends an outbound email through the canonical email pipeline.
        /// </summary>
        /// <param name="request">The email send request.</param>
        /// <param name="accessToken">Bearer token to authenticate with the API.</param>
        /// <returns>The response envelope carrying the email send result.</returns>
        public async Task<ApiResponse<EmailSendResultDto>> SendEmailAsync(
            EmailSendRequestDto request,
            string accessToken)
        {
            // The bearer token is attached per call from the argument, so each send carries the
            // token the caller passes in.
            var parameters = new ApiParameters().AddAccessToken(accessToken);
            return await PostAsync<EmailSendResultDto>(
                "api/v3/messaging/email/send",
                parameters,
                request,
                MessagingJsonContext.Default.EmailSendRequestDto,
                MessagingJsonContext.Default.EmailSendResultDto);
        }

        /// <summary>
        /// Gets all email channels visible to the authenticated caller.
        /// </summary>
        /// <returns>The list of email channels; empty when the caller has none.</returns>
        public async Task<List<EmailChannelDto>> GetEmailChannelsAsync()
        {
            return await GetAsync<List<EmailChannelDto>>(
                "api/v3/messaging/email-channels",
                new ApiParameters(),
                MessagingJsonContext.Default.ListEmailChannelDto)
                ?? new List<EmailChannelDto>();
        }

        /// <summary>
        /// Creates a new email channel owned by the authenticated caller and returns the persisted shape.
        /// </summary>
        /// <param name="dto">The channel payload to persist.</param>
        /// <returns>The created channel with its assigned id; <c>null</c> when the API did not return one.</returns>
        public async Task<EmailChannelDto?> CreateEmailChannelAsync(EmailChannelUpsertDto dto)
        {
            // The create call posts with no extra parameters, so the caller is identified only by
            // the client's default authentication.
            var result = await PostAsync<EmailChannelDto>(
                "api/v3/messaging/email-channels",
                null,
                dto,
                MessagingJsonContext.Default.EmailChannelUpsertDto,
                MessagingJsonContext.Default.EmailChannelDto);
            // Any failure collapses to null, and the error detail in the response envelope is
            // dropped.
            return result.IsSuccess ? result.Data : null;
        }

        /// <summary>
        /// This request type is nested and public because the JSON context names it as
        /// MessagingArea.SetPrivateRequest. With the camelCase policy its body is {"private":true}.
        /// </summary>
        public sealed class SetPrivateRequest { public bool Private { get; set; } }

        /// <summary>
        /// Toggles a channel between private (admin-only) and shared (global-editable) state.
        /// </summary>
        public async Task<bool> SetChannelPrivateAsync(int channelId, bool isPrivate)
        {
            var parameters = new ApiParameters()
                .AddUrlSegment("channelId", channelId.ToString());
            // Only the envelope's success flag is used below; the boolean payload the endpoint
            // returns is never read.
            var result = await PostAsync<bool>(
                "api/v3/messaging/channels/{channelId}/private",
                parameters,
                new SetPrivateRequest { Private = isPrivate },
                MessagingJsonContext.Default.SetPrivateRequest,
                MessagingJsonContext.Default.Boolean);
            // A false return can mean a transport failure or a server refusal; callers cannot tell
            // which.
            return result.IsSuccess;
        }

        /// <summary>
        /// With the camelCase policy this serializes as {"value":...}. The user-default request has
        /// the same shape but posts to a different route.
        /// </summary>
        public sealed class SetSystemChannelRequest { public bool Value { get; set; } }

        /// <summary>
        /// Sets (or clears, if value is false) the System Channel flag on a channel. Requires admin.
        /// </summary>
        public async Task<bool> SetSystemChannelAsync(int channelId, bool value)
        {
            var parameters = new ApiParameters()
                .AddUrlSegment("channelId", channelId.ToString());
            var result = await PostAsync<bool>(
                "api/v3/messaging/channels/{channelId}/system-channel",
                parameters,
                new SetSystemChannelRequest { Value = value },
                MessagingJsonContext.Default.SetSystemChannelRequest,
                MessagingJsonContext.Default.Boolean);
            return result.IsSuccess;
        }

        /// <summary>
        /// This serializes as {"value":...}, the same body shape as the system-channel request.
        /// </summary>
        public sealed class SetUserDefaultChannelRequest { public bool Value { get; set; } }

        /// <summary>
        /// Sets (or clears) a user's default-channel flag on a channel they own. System Channels treat this as a no-op.
        /// </summary>
        public async Task<bool> SetUserDefaultChannelAsync(int channelId, bool value)
        {
            var parameters = new ApiParameters()
                .AddUrlSegment("channelId", channelId.ToString());
            var result = await PostAsync<bool>(
                "api/v3/messaging/channels/{channelId}/default",
                parameters,
                new SetUserDefaultChannelRequest { Value = value },
                MessagingJsonContext.Default.SetUserDefaultChannelRequest,
                MessagingJsonContext.Default.Boolean);
            return result.IsSuccess;
        }

        /// <summary>
        /// Sets the per-channel monitor user list. Pass an empty list to clear all monitors.
        /// </summary>
        public async Task<bool> SetChannelMonitorsAsync(int channelId, List<int> userIds)
        {
            var parameters = new ApiParameters()
                .AddUrlSegment("channelId", channelId.ToString());
            // The list is sent as given. An empty list clears every monitor, so callers must not
            // pass an empty list when they mean "no change".
            var result = await PostAsync<bool>(
                "api/v3/messaging/channels/{channelId}/monitors",
                parameters,
                new SetChannelMonitorsRequest { UserIds = userIds },
                MessagingJsonContext.Default.SetChannelMonitorsRequest,
                MessagingJsonContext.Default.Boolean);
            return result.IsSuccess;
        }

        /// <summary>
        /// Sets the message-type allow-list and the default message type for a channel.
        /// </summary>
        public async Task<bool> SetChannelMessageTypesAsync(int channelId, MessageTypeFlags flags, MessageTypeFlags defaultType)
        {
            var parameters = new ApiParameters()
                .AddUrlSegment("channelId", channelId.ToString());
            // The allow-list and the default type always travel together in one request, so
            // changing one means re-sending the other.
            var result = await PostAsync<bool>(
                "api/v3/messaging/channels/{channelId}/message-types",
                parameters,
                new SetChannelMessageTypesRequest { AllowedTypes = flags, DefaultType = defaultType },
                MessagingJsonContext.Default.SetChannelMessageTypesRequest,
                MessagingJsonContext.Default.Boolean);
            return result.IsSuccess;
        }

        /// <summary>
        /// With the camelCase policy this serializes as {"password":...}. A null value is how a
        /// clear is sent.
        /// </summary>
        public sealed class SetEmailChannelPasswordRequest { public string? Password { get; set; } }

        /// <summary>
        /// Sets or clears the email channel password. Pass null to clear it.
        /// </summary>
        public async Task<bool> SetEmailChannelPasswordAsync(int channelId, string? password)
        {
            var parameters = new ApiParameters()
                .AddUrlSegment("channelId", channelId.ToString());
            var result = await PostAsync<bool>(
                "api/v3/messaging/email-channels/{channelId}/password",
                parameters,
                new SetEmailChannelPasswordRequest { Password = string.IsNullOrEmpty(password) ? null : password },
                MessagingJsonContext.Default.SetEmailChannelPasswordRequest,
                MessagingJsonContext.Default.Boolean);
            return result.IsSuccess;
        }

        /// <summary>
        /// Returns the OAuth start URL for an existing email channel, or <c>null</c> if the request failed.
        /// </summary>
        public async Task<EmailOAuthStartDto?> StartEmailOAuthAsync(int channelId)
        {
            var parameters = new ApiParameters()
                .AddUrlSegment("channelId", channelId.ToString());
            // This post sends no request body, only the channel id in the URL.
            var result = await PostAsync<EmailOAuthStartDto>(
                "api/v3/messaging/email-channels/{channelId}/oauth/start",
                parameters,
                MessagingJsonContext.Default.EmailOAuthStartDto);
            // A failed request yields null rather than a partial start payload.
            return result.IsSuccess ? result.Data : null;
        }

        /// <summary>
        /// This request type is shared by the testing and clear-tests calls. The provider name goes
        /// both into the URL segment and into the body.
        /// </summary>
        public sealed class SetProviderTestingProviderRequest { public string ProviderName { get; set; } = string.Empty; }

        /// <summary>Sets a provider in testing status so any user can select it.</summary>
        public Task<bool> SetProviderTestingAsync(string providerName)
        {
            // The provider name is used as a URL segment as given, with no validation here.
            var parameters = new ApiParameters().AddUrlSegment("providerName", providerName);
            // The envelope is mapped to its success flag in a continuation, so the returned task
            // completes after the post does.
            return PostAsync<bool>(
                "api/v3/messaging/providers/{providerName}/testing",
                parameters,
                new SetProviderTestingProviderRequest { ProviderName = providerName },
                MessagingJsonContext.Default.SetProviderTestingProviderRequest,
                MessagingJsonContext.Default.Boolean).ContinueWith(t => t.Result.IsSuccess);
        }

        /// <summary>Clears an existing provider test run so the next execution starts fresh.</summary>
        public Task<bool> ClearProviderTestsAsync(string providerName)
        {
            var parameters = new ApiParameters().AddUrlSegment("providerName", providerName);
            // This uses the same body type and mapping as the testing call; only the route
            // differs.
            return PostAsync<bool>(
                "api/v3/messaging/providers/{providerName}/clear-tests",
                parameters,
                new SetProviderTestingProviderRequest { ProviderName = providerName },
                MessagingJsonContext.Default.SetProviderTestingProviderRequest,
                MessagingJsonContext.Default.Boolean).ContinueWith(t => t.Result.IsSuccess);
        }

        /// <summary>Imports legacy email-channel rows. The caller uploads a batch of legacy rows parsed from a file the user selected. Returns the count of rows imported.</summary>
        public async Task<int> ImportLegacyEmailChannelsAsync(List<LegacyEmailImportItemDto> rows)
        {
            // The whole batch goes in one request, so one failure reports for all rows together.
            var result = await PostAsync<int>(
                "api/v3/messaging/import/legacy-email-channels",
                null,
                rows,
                MessagingJsonContext.Default.ListLegacyEmailImportItemDto,
                MessagingJsonContext.Default.Int32);
            // On failure this returns 0, which callers cannot tell apart from a successful import
            // of no rows.
            return result.IsSuccess ? result.Data : 0;
        }
    }
}
