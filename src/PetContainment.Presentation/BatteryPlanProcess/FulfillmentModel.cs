using System;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Uno.Extensions.Equality;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Caching;

namespace PetContainment.Presentation.BatteryPlanProcess;

/// <summary>
/// UI state for generating fulfillment for the selected process date across one or more companies.
///
/// The model only tracks the process date. Company selection arrives as a feed (so the picker can
/// observe contract.SelectedCompanyIds for maintenance contracts, or share an obligation flow's
/// CompanyScope for all-companies contracts), and the model combines it with the process date
/// internally to drive the summary query. Post fulfillment sends all selected companies in one
/// request — one order per company.
/// </summary>
[ReactiveBindable]
public partial record FulfillmentModel
{
    private readonly IGaltaroClient _client;
    private readonly ICacheService _cacheService;
    private readonly ILogger<FulfillmentModel> _logger;

    /// <summary>
    /// Initializes a new instance of the <see cref="FulfillmentModel"/> class.
    /// </summary>
    public FulfillmentModel(IState<DateTimeOffset> processDate, IFeed<IReadOnlyList<int>> selectedCompanyIds)
    {
        ProcessDate = processDate;
        SelectedCompanyIds = selectedCompanyIds;
        // These services are resolved here, while the testable constructor takes them injected and
        // rejects null.
        _client = ServiceLocator.GetRequiredService<IGaltaroClient>();
        _cacheService = ServiceLocator.GetRequiredService<ICacheService>();
        _logger = ServiceLocator.GetRequiredService<ILogger<FulfillmentModel>>();
    }

    // Testable constructor with injected services
    public FulfillmentModel(
        IState<DateTimeOffset> processDate,
        IFeed<IReadOnlyList<int>> selectedCompanyIds,
        IGaltaroClient client,
        ICacheService cacheService,
        ILogger<FulfillmentModel> logger)
    {
        ProcessDate = processDate;
        SelectedCompanyIds = selectedCompanyIds;
        _client = client ?? throw new ArgumentNullException(nameof(client));
        _cacheService = cacheService ?? throw new ArgumentNullException(nameof(cacheService));
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
    }

    // ── Public reactive properties (backing Bindable*) ──────────────────────────────

    public IState<DateTimeOffset> ProcessDate { get; init; }

    /// <summary>
    /// Feed of selected company IDs. For maintenance contracts this should track
    /// <c>contract.SelectedCompanyIds</c> (multi-select picker). For all-companies contracts it
    /// should track <c>obligation.State</c>'s <c>CompanyScope</c>, which the user manages on the
    /// obligations page. When empty/null, Post only reports that a company must be selected.
    /// </summary>
    public IFeed<IReadOnlyList<int>> SelectedCompanyIds { get; init; }

    /// <summary>
    /// This starts false, so the summary fetches nothing until the view sets it to true.
    /// </summary>
    public IState<bool> IsVisible => State<bool>.Value(this, () => false);

    public IState<bool> IsBusy => State<bool>.Value(this, () => false);

    public IState<string> StatusMessage => State<string>.Value(this, () => string.Empty);

    /// <summary>Bumped after a successful post to force a summary refetch.</summary>
    public IState<int> RefreshToken => State<int>.Value(this, () => 0);

    /// <summary>Current selected company IDs, updated from the Summary feed on each refresh.</summary>
    public IState<int[]> CurrentCompanyIds => State<int[]>.Value(this, () => []);

    /// <summary>
    /// Per-company summary (process date + company + shipped box count) pivoted horizontally in the
    /// view. Combines the process date and selected-company feeds internally; fetches only when
    /// IsVisible is true and there is at least one company selected.
    /// Shipped counts come straight off shipments.attached_date_time, so they match the
    /// "Attached at" column on the page.
    /// </summary>
    public IFeed<IReadOnlyList<FulfillmentSummaryRowDto>> Summary => Feed
        .Combine(IsVisible, ProcessDate, SelectedCompanyIds, RefreshToken)
        .SelectAsync(async (values, ct) =>
        {
            // The refresh token is discarded because it only exists so that a change to it re-runs
            // this query.
            var (visible, date, companyIds, _) = values;
            // A null selection is treated as empty, so it fetches nothing and Post reports that a
            // company must be selected.
            var idArray = companyIds?.ToArray() ?? [];

            // This runs before the visibility and empty checks, so PostAsync always reads the
            // latest selection even while the panel is hidden or nothing is selected.
            await State.UpdateAsync(CurrentCompanyIds, _ => idArray, ct);

            if (!visible)
            {
                return [];
            }

            if (idArray.Length == 0)
            {
                return [];
            }

            try
            {
                // IsBusy is cleared in the finally block, so a failed or thrown fetch does not
                // leave the screen stuck in the busy state.
                await State.SetAsync(IsBusy, true, ct);
                var result = await _client.GaltaroTenant.PetContainment.GetFulfillmentSummaryAsync(
                    DateOnly.FromDateTime(date.Date), idArray.ToList());
                // A null response becomes an empty list, so the view never binds to null.
                return result ?? [];
            }
            finally
            {
                await State.SetAsync(IsBusy, false, default);
            }
        });

    // ── Actions ────────────────────────────────────────────────────────────────────

    public async ValueTask PostAsync()
    {
        try
        {
            // Busy is set before validation, and the early return still passes through the finally
            // block that clears it.
            await State.SetAsync(IsBusy, true, default);
            await State.SetAsync(StatusMessage, string.Empty, default);

            var date = await ProcessDate;
            // This reads the state the Summary feed mirrors, not the feed itself, so it gets the
            // value from the last summary evaluation.
            var companyIds = await CurrentCompanyIds;

            if (companyIds is null || companyIds.Length == 0)
            {
                await State.SetAsync(StatusMessage, "Select at least one company.", default);
                return;
            }

            // The local calendar day of the offset is used and the offset is ignored, so 23:30 at
            // -05:00 posts for that same day rather than the next UTC day.
            var dto = new PostFulfillmentDto
            {
                ProcessDate = DateOnly.FromDateTime(date.Date),
                CompanyIds = [.. companyIds],
            };

            var result = await _client.GaltaroTenant.PetContainment.PostFulfillmentAsync(dto);

            await State.SetAsync(StatusMessage,
                $"Posted {result.ShipmentsPosted} shipment(s) across {result.OrdersCreated} order(s).",
                default);

            // Force the summary to refetch (picks up the newly ungrouped boxes).
            await State.UpdateAsync(RefreshToken, t => t + 1, default);
        }
        catch (Exception ex)
        {
            // Any failure, including from the API call, is shown as a status line instead of
            // propagating to the UI.
            _logger.LogError(ex, "Error posting fulfillment");
            await State.SetAsync(StatusMessage, $"Error: {ex.Message}", default);
        }
        finally
        {
            await State.SetAsync(IsBusy, false, default);
        }
    }
}
