/*
 * Wraps the messaging API for two kinds of channel: messaging channels under the "channels",
 * "conversations" and "conversation" paths, and email channels under "email-channels". Each method
 * builds a path, plus a query dictionary or a small body from the nested request classes when one
 * is needed, and passes it to the base class's GET, POST, PUT or DELETE helpers; nothing is kept
 * between calls but the client. Reading follows two steps: fetch one filtered page of a channel's
 * conversations, then fetch one conversation's messages, passing the last fetch time to get only
 * newer ones. A bulk send is queued once and then polled by its job id.
 */
using System.Collections.Immutable;
using System.Collections.Generic;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Api.Client.Infrastructure;

namespace Galtaro.Api.Client.Areas.Messaging
{
    public class MessagingArea : GaltaroTenantAreaBase
    {
        public MessagingArea(IAuthenticatedWebClient client) : base(client, "messaging")
        {
        }

        // Channels of the calling user.
        public async Task<ImmutableList<ChannelDto>> GetChannelsAsync()
            => await GetAsync<ImmutableList<ChannelDto>>("channels/foruser");

        // All messaging channels, not only the caller's.
        public async Task<ImmutableList<ChannelDto>> GetAllChannelsAsync()
            => await GetAsync<ImmutableList<ChannelDto>>("channels");

        // User ids monitoring a channel.
        public async Task<List<int>> GetChannelMonitorsAsync(int channelId)
            => await GetAsync<List<int>>($"channels/{channelId}/monitors");

        /// <summary>
        /// userIds is copied with ToList when the method is called, so a lazy sequence is
        /// enumerated once and later changes to the caller's collection do not alter the body that
        /// is posted.
        /// </summary>
        public Task SetChannelMonitorsAsync(int channelId, IEnumerable<int> userIds)
            => PostAsync($"channels/{channelId}/monitors",
                         new SetChannelMonitorsRequest { UserIds = userIds.ToList() });

        /// <summary>Which message kinds a channel keeps: conversations, calls, or both.</summary>
        public Task SetChannelMessageTypesAsync(int channelId, MessageTypeFlags messageTypes)
            => PostAsync($"channels/{channelId}/messagetypes",
                         new SetChannelMessageTypesRequest { MessageTypes = messageTypes });

        /// <summary>
        /// Shared by SetChannelMonitorsAsync and SetEmailChannelMonitorsAsync, so renaming or
        /// retyping UserIds changes the body of both requests.
        /// </summary>
        public class SetChannelMonitorsRequest
        {
            /// <summary>
            /// Starts as an empty list rather than null, so a body built without setting UserIds
            /// still carries an empty list.
            /// </summary>
            public List<int> UserIds { get; set; } = new();
        }

        /// <summary>
        /// SetChannelMessageTypesAsync always assigns MessageTypes, so the Both default never
        /// reaches the server from that method.
        /// </summary>
        public class SetChannelMessageTypesRequest
        {
            /// <summary>
            /// Defaults to both flags, so a body built without setting this keeps transactional and
            /// marketing messages.
            /// </summary>
            public MessageTypeFlags MessageTypes { get; set; } =
                MessageTypeFlags.Both;
        }

        // POST sendmessage with a SendMessageDto body
        public async Task<MessageDto> SendMessageAsync(SendMessageDto sendMessageDto)
            => await PostAsync<MessageDto>("sendmessage", sendMessageDto);

        /// <summary>Queue a bulk send as a server-side job; returns its status.</summary>
        public async Task<BulkSendJobStatusDto> QueueBulkSendAsync(BulkSendMessageRequestDto request)
            => await PostAsync<BulkSendJobStatusDto>("bulksend/jobs", request);

        /// <summary>Poll a bulk-send job; results are returned in pages.</summary>
        public async Task<BulkSendJobStatusDto> GetBulkSendJobAsync(Guid jobId, int skip = 0)
            => await GetAsync<BulkSendJobStatusDto>($"bulksend/jobs/{jobId}", new Dictionary<string, object>
            {
                ["skip"] = skip
            });

        // GET conversations/{channelId}: one page of a channel's conversations.
        public async Task<PagedConversationsDto> GetConversationsAsync(int channelId, MessageFilterDto filter, int page, int pageSize)
        {
            // Every filter field and both paging values are always sent; a null SearchText becomes
            // an empty string so the searchText key never holds null. Example: OnlyMine true,
            // Unread false, SearchText null, page 2, pageSize 25 gives onlyMine=true,
            // unread=false, searchText "", page=2, pageSize=25. filter itself must not be null,
            // since its properties are read directly.
            var query = new Dictionary<string, object>
            {
                ["onlyMine"] = filter.OnlyMine,
                ["unread"] = filter.Unread,
                ["searchText"] = filter.SearchText ?? string.Empty,
                ["page"] = page,
                ["pageSize"] = pageSize
            };

            // The channel id travels in the path and the filter and paging values in the query
            // dictionary.
            return await GetAsync<PagedConversationsDto>($"conversations/{channelId}", query);
        }

        // GET conversation/{conversationId}/messages - the messages in a conversation.
        // Pass `since` for an incremental refresh: only messages created after the given
        // moment are returned.
        public async Task<ImmutableList<MessageDto>> GetConversationMessagesAsync(int conversationId, DateTimeOffset? since = null)
        {
            // since is converted to UTC and written with the round-trip "o" format, so an instant
            // given at +02:00 is sent as the same instant with a +00:00 offset and the server
            // always gets one fixed offset. Without since, the query is null and no since value is
            // sent.
            var query = since.HasValue
                ? new Dictionary<string, object> { ["since"] = since.Value.ToUniversalTime().ToString("o") }
                : null;

            return await GetAsync<ImmutableList<MessageDto>>(
                $"conversation/{conversationId}/messages", query);
        }

        // POST markallasread with an empty body
        public async Task MarkAllAsReadAsync()
        {
            // Uses the PostAsync overload that takes only a path, so no body is built here and no
            // result is read.
            await PostAsync("markallasread");
        }

        // Single-conversation metadata, for callers that need the conversation
        // itself rather than its messages.
        public async Task<MessageThreadDto> GetConversationAsync(int conversationId)
            => await GetAsync<MessageThreadDto>($"conversation/{conversationId}");

        // GET templates
        public async Task<List<SmsTemplateDto>> GetTemplatesAsync()
            => await GetAsync<List<SmsTemplateDto>>("templates");

        #region Email

        /// <summary>
        /// Lists every email channel; GetMyEmailChannelsAsync below uses the "foruser" suffix for
        /// only the caller's, as GetChannelsAsync does for messaging channels.
        /// </summary>
        public Task<List<Galtaro.Data.Dto.Messaging.Email.EmailChannelDto>> GetEmailChannelsAsync()
            => GetAsync<List<Galtaro.Data.Dto.Messaging.Email.EmailChannelDto>>("email-channels");

        public Task<List<Galtaro.Data.Dto.Messaging.Email.EmailChannelDto>> GetMyEmailChannelsAsync()
            => GetAsync<List<Galtaro.Data.Dto.Messaging.Email.EmailChannelDto>>("email-channels/foruser");

        /// <summary>
        /// Returns the provider values that can be chosen for an email channel.
        /// </summary>
        public Task<List<Galtaro.Data.Dto.Messaging.Email.EmailProviderEnum>> GetEmailProvidersAsync()
            => GetAsync<List<Galtaro.Data.Dto.Messaging.Email.EmailProviderEnum>>("email-channels/providers");

        public Task<Galtaro.Data.Dto.Messaging.Email.EmailChannelDto> GetEmailChannelAsync(int channelId)
            => GetAsync<Galtaro.Data.Dto.Messaging.Email.EmailChannelDto>($"email-channels/{channelId}");

        /// <summary>
        /// Creation and update take the same upsert DTO: creation POSTs to the collection path,
        /// while UpdateEmailChannelAsync PUTs to the channel's own path.
        /// </summary>
        public Task<Galtaro.Data.Dto.Messaging.Email.EmailChannelDto> CreateEmailChannelAsync(Galtaro.Data.Dto.Messaging.Email.EmailChannelUpsertDto dto)
            => PostAsync<Galtaro.Data.Dto.Messaging.Email.EmailChannelDto>("email-channels", dto);

        public Task<Galtaro.Data.Dto.Messaging.Email.EmailChannelDto> UpdateEmailChannelAsync(int channelId, Galtaro.Data.Dto.Messaging.Email.EmailChannelUpsertDto dto)
            => PutAsync<Galtaro.Data.Dto.Messaging.Email.EmailChannelDto>($"email-channels/{channelId}", dto);

        /// <summary>
        /// Untyped DeleteAsync, so nothing is read back.
        /// </summary>
        public Task DeleteEmailChannelAsync(int channelId)
            => DeleteAsync($"email-channels/{channelId}");

        /// <summary>
        /// Email monitors are user ids, as with messaging channels; SetEmailChannelMonitorsAsync
        /// reuses SetChannelMonitorsRequest and copies userIds with ToList in the same way.
        /// </summary>
        public Task<List<int>> GetEmailChannelMonitorsAsync(int channelId)
            => GetAsync<List<int>>($"email-channels/{channelId}/monitors");

        public Task SetEmailChannelMonitorsAsync(int channelId, IEnumerable<int> userIds)
            => PostAsync($"email-channels/{channelId}/monitors",
                         new SetChannelMonitorsRequest { UserIds = userIds.ToList() });

        /// <summary>
        /// POSTs with no body and returns the channel DTO as the server sends it after the test.
        /// </summary>
        public Task<Galtaro.Data.Dto.Messaging.Email.EmailChannelDto> TestEmailChannelAsync(int channelId)
            => PostAsync<Galtaro.Data.Dto.Messaging.Email.EmailChannelDto>($"email-channels/{channelId}/test");

        /// <summary>
        /// The request DTO is the whole body; the send goes through the shared "send" path, not
        /// through a channel id path.
        /// </summary>
        public Task<Galtaro.Data.Dto.Messaging.Email.EmailSendResultDto> SendEmailAsync(Galtaro.Data.Dto.Messaging.Email.EmailSendRequestDto request)
            => PostAsync<Galtaro.Data.Dto.Messaging.Email.EmailSendResultDto>("email-channels/send", request);

        /// <summary>
        /// The sender addresses the caller may choose from, optionally for
        /// the given entity.
        /// </summary>
        public Task<Galtaro.Data.Dto.Messaging.EmailSenderOptionsDto> GetEmailSendOptionsAsync(int? entityId = null)
            => GetAsync<Galtaro.Data.Dto.Messaging.EmailSenderOptionsDto>(
                entityId is null ? "email-channels/send-options" : $"email-channels/send-options?entityId={entityId}");

        // Message/Conversation APIs - mirror system messaging but per-channel
        public async Task<PagedConversationsDto> GetEmailConversationsAsync(int channelId, MessageFilterDto filter, int page, int pageSize)
        {
            // Same query shape as GetConversationsAsync: all five keys always present, null
            // SearchText sent as an empty string. Only the path differs, so keep both in step if
            // the filter fields change.
            var query = new Dictionary<string, object>
            {
                ["onlyMine"] = filter.OnlyMine,
                ["unread"] = filter.Unread,
                ["searchText"] = filter.SearchText ?? string.Empty,
                ["page"] = page,
                ["pageSize"] = pageSize
            };
            // The email variant nests conversations under the channel id, whereas single-thread
            // calls below use "email-channels/conversations/{threadId}" without a channel id.
            return await GetAsync<PagedConversationsDto>($"email-channels/{channelId}/conversations", query);
        }

        // Metadata for a single mail thread.
        public Task<MessageThreadDto> GetEmailConversationAsync(int threadId)
            => GetAsync<MessageThreadDto>($"email-channels/conversations/{threadId}");

        // Incremental when `since` is given - only messages after it are returned.
        public async Task<ImmutableList<MessageDto>> GetEmailConversationMessagesAsync(int threadId, DateTimeOffset? since = null)
        {
            // Same since handling as GetConversationMessagesAsync: UTC, "o" format, or no query at
            // all when since is null.
            var query = since.HasValue ? new Dictionary<string, object>
            {
                ["since"] = since.Value.ToUniversalTime().ToString("o")
            } : null;
            return await GetAsync<ImmutableList<MessageDto>>($"email-channels/conversations/{threadId}/messages", query);
        }

        /// <summary>
        /// Marks one thread read, unlike MarkAllAsReadAsync, which takes no id.
        /// </summary>
        public Task MarkEmailConversationReadAsync(int threadId)
            => PostAsync($"email-channels/conversations/{threadId}/read");

        /// <summary>Marks a thread private or public.</summary>
        public Task SetEmailConversationPrivateAsync(int threadId, bool isPrivate)
            => PostAsync($"email-channels/conversations/{threadId}/private",
                         new SetPrivateRequest { IsPrivate = isPrivate });

        /// <summary>
        /// Both ids go in the path and no body is sent; the updated thread comes back.
        /// </summary>
        public Task<Galtaro.Data.Dto.Messaging.MessageThreadDto> LinkEmailConversationAsync(int threadId, int entityId)
            => PostAsync<Galtaro.Data.Dto.Messaging.MessageThreadDto>(
                $"email-channels/conversations/{threadId}/link/{entityId}");

        /// <summary>
        /// Imports the legacy email settings into channels. Pass dryRun=true
        /// for a preview; onlyAddresses limits the import to those addresses.
        /// </summary>
        public Task<List<Galtaro.Data.Dto.Messaging.Email.LegacyEmailImportItemDto>> ImportLegacyEmailSettingsAsync(
            bool dryRun = false, IEnumerable<string>? onlyAddresses = null)
            => PostAsync<List<Galtaro.Data.Dto.Messaging.Email.LegacyEmailImportItemDto>>(
                "email-channels/import-legacy?dryRun=" + (dryRun ? "true" : "false")
                + (onlyAddresses is null ? string.Empty : "&addresses=" + Uri.EscapeDataString(string.Join(",", onlyAddresses))));

        /// <summary>Starts the OAuth sign-in for a channel.</summary>
        public Task<Galtaro.Data.Dto.Messaging.Email.EmailOAuthStartDto> BeginEmailOAuthAsync(int channelId)
            => GetAsync<Galtaro.Data.Dto.Messaging.Email.EmailOAuthStartDto>($"email-channels/{channelId}/oauth/start");

        /// <summary>
        /// Reads the channel set as the system channel; SetSystemEmailChannelAsync below writes it.
        /// </summary>
        public Task<Galtaro.Data.Dto.Messaging.Email.EmailChannelDto> GetSystemEmailChannelAsync()
            => GetAsync<Galtaro.Data.Dto.Messaging.Email.EmailChannelDto>("email-channels/system-channel");

        /// <summary>
        /// ChannelId is nullable, and a null value is passed into the body unchanged.
        /// </summary>
        public Task SetSystemEmailChannelAsync(int? channelId)
            => PostAsync("email-channels/system-channel",
                         new SetSystemChannelRequest { ChannelId = channelId });

        /// <summary>
        /// The flag applies to this one channel id and travels in the body, not the path.
        /// </summary>
        public Task SetEmailChannelUserDefaultAsync(int channelId, bool isDefault)
            => PostAsync($"email-channels/{channelId}/user-default",
                         new SetUserDefaultChannelRequest { IsDefault = isDefault });

        /// <summary>Sets a channel's password.</summary>
        public Task<Galtaro.Data.Dto.Messaging.Email.EmailChannelDto> SetEmailChannelPasswordAsync(int channelId, string password)
            => PostAsync<Galtaro.Data.Dto.Messaging.Email.EmailChannelDto>(
                $"email-channels/{channelId}/password", new SetEmailChannelPasswordRequest { Password = password });

        /// <summary>
        /// Body for SetEmailConversationPrivateAsync.
        /// </summary>
        public class SetPrivateRequest
        {
            public bool IsPrivate { get; set; }
        }

        /// <summary>
        /// Body for SetSystemEmailChannelAsync; a null ChannelId is allowed.
        /// </summary>
        public class SetSystemChannelRequest
        {
            public int? ChannelId { get; set; }
        }

        /// <summary>
        /// Body for SetEmailChannelUserDefaultAsync.
        /// </summary>
        public class SetUserDefaultChannelRequest
        {
            public bool IsDefault { get; set; }
        }

        /// <summary>
        /// Body for SetEmailChannelPasswordAsync, so the password travels in the request body
        /// rather than in the path.
        /// </summary>
        public class SetEmailChannelPasswordRequest
        {
            /// <summary>
            /// Defaults to an empty string, so an unset Password is never null in the body.
            /// </summary>
            public string Password { get; set; } = string.Empty;
        }

        #endregion
    }
}
