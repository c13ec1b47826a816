/*
 * Shows one page of message threads for the selected channel, where the UI page size can differ
 * from the page size the messaging service's API uses. Any change to channel, page, page size or
 * the service's refresh signal rebuilds the slice by fetching every API page that overlaps the
 * requested range and copying out only the needed items, while the busy flag and total count are
 * updated alongside. Page size is read from and saved to UI preferences under one fixed key.
 */
using Uno.Extensions.Reactive;
using System.Collections.Immutable;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Shell.Services.Messaging;
using Galtaro.Shell.Services.LocalStorage;

namespace Galtaro.Shell.Presentation.Messaging;

[ReactiveBindable]
public partial record ConversationListModel
{
    /// <summary>
    /// Preference key under which this list's rows-per-page value is stored and read back.
    /// </summary>
    private const string _pagerLocationKey = "Messaging.ConversationList";

    private readonly IMessagingService _messagingService;
    private readonly IUiPreferenceService _uiPrefs;

    public ConversationListModel(
        IMessagingService messagingService,
        IUiPreferenceService uiPrefs)
    {
        _messagingService = messagingService;
        _uiPrefs = uiPrefs;

        // External refresh requests reset to page 1 (which re-fetches).
        _messagingService.ConversationsRefresh.ForEach(async (_, ct) =>
        {
            await CurrentPage.SetAsync(1u, ct);
        });

        // Persist page size in user preferences.
        PageSize.ForEach(async (size, ct) =>
        {
            await _uiPrefs.SetRowsPerPageAsync(_pagerLocationKey, size, ct);
        });
    }

    #region IsBusy

    /// <summary>
    /// Private writable state, exposed below only as a read-only feed, so just the paging pipeline
    /// toggles it.
    /// </summary>
    IState<bool> IsBusyState => State.Value(this, () => false);

    public IFeed<bool> IsBusy => IsBusyState;
    #endregion

    #region ChannelId

    public IState<int> ChannelId => State<int>.Value(this, () => 0);

    public async Task SetChannelIdAsync(int channelId)
    {
        await ChannelId.SetAsync(channelId);
        await CurrentPage.SetAsync(1u); // reset paging
    }
    #endregion

    #region CurrentPage / PageSize / TotalCount

    public IState<uint> CurrentPage => State<uint>.Value(this, () => 1u);

    public IState<uint> PageSize
        => State<uint>.Async(this, async ct =>
        {
            var stored = await _uiPrefs.GetRowsPerPageAsync(_pagerLocationKey, ct);
            // A missing or zero stored value falls back to 10 rows.
            return stored is null or 0 ? 10u : stored.Value;
        });

    IState<uint> TotalCountState => State<uint>.Value(this, () => 0u);
    public IFeed<uint> TotalCount => TotalCountState;
    #endregion

    #region PagedConversations
    // Re-runs whenever ChannelId, CurrentPage, PageSize, or
    // ConversationsRefresh changes.
    // Async: builds the UI slice by chaining API calls if needed.
    // Concurrent requests cancel each other when the user pages quickly.
    public IFeed<ImmutableList<MessageThreadDto>> PagedConversations
        => Feed
            .Combine(
                ChannelId,
                CurrentPage,
                PageSize,
                _messagingService.ConversationsRefresh)
            .SelectAsync(async (t, ct) =>
            {
                var (channelId, uiPage, uiPageSize, _) = t;
                // Channel 0 means nothing is selected; a zero page size would give an empty range,
                // so both return an empty list and total 0 without calling the API.
                if (channelId == 0 || uiPageSize == 0)
                {
                    await TotalCountState.SetAsync(0u, ct);
                    return ImmutableList<MessageThreadDto>.Empty;
                }

                // Page 0 is treated as page 1 so that uiPage - 1 cannot wrap around as an unsigned
                // value.
                if (uiPage == 0) uiPage = 1;

                await IsBusyState.SetAsync(true, ct);
                try
                {
                    int apiPageSize = _messagingService.ApiPageSize;
                    // Example: UI page 3 of size 10 with an API page size of 25 gives offsets 20
                    // to 30, so firstApiPage is 1 and lastApiPage is 29 / 25 + 1 = 2.
                    long startOffset = (long)(uiPage - 1) * uiPageSize;
                    long endOffset = startOffset + uiPageSize;

                    uint firstApiPage = (uint)(startOffset / apiPageSize) + 1u;
                    uint lastApiPage = (uint)((endOffset - 1) / apiPageSize) + 1u;

                    var slice = ImmutableList.CreateBuilder<MessageThreadDto>();
                    int resolvedTotal = 0;

                    for (uint apiPage = firstApiPage; apiPage <= lastApiPage; apiPage++)
                    {
                        var (items, total) = await _messagingService
                            .GetApiPageAsync(channelId, apiPage, apiPageSize, ct);
                        resolvedTotal = total;

                        // An empty API page means the data ends here, so the later pages are not
                        // requested.
                        if (items.Count == 0)
                        {
                            break;
                        }

                        // Continuing the example: API page 1 (start 0) yields items 20 to 24, and
                        // API page 2 (start 25) yields items 0 to 4, giving 10 items in order.
                        long apiStart = (apiPage - 1) * (long)apiPageSize;
                        int localStart = (int)Math.Max(0, startOffset - apiStart);
                        int localEnd = (int)Math.Min(items.Count, endOffset - apiStart);

                        if (localStart >= items.Count || localStart >= localEnd)
                        {
                            continue;
                        }

                        for (int i = localStart; i < localEnd; i++)
                        {
                            slice.Add(items[i]);
                        }
                    }

                    // The total comes from the last API response that was fetched.
                    await TotalCountState.SetAsync((uint)resolvedTotal, ct);
                    return slice.ToImmutable();
                }
                finally
                {
                    // Uses CancellationToken.None so the busy flag is still cleared when a newer
                    // request cancels this one.
                    await IsBusyState.SetAsync(false, CancellationToken.None);
                }
            });

    #endregion
}
