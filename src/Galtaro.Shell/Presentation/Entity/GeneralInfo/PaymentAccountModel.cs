/*
 * Keeps the payment accounts of the current entity as one list and shows them a page at a time,
 * with commands to add or update, set as default and delete. PaymentAccountsSeeder copies each
 * general info value's accounts into the private list state, or an empty list when there is no
 * general info. Each command replaces that list with a new one and asks the entity service to
 * reload general info. PagedCustomerPaymentAccounts combines the list, the updating row id, the
 * page and the page size, so a change to any of them rebuilds the visible page and rewrites the
 * total count. A general info change also sends the page back to 1.
 */
using Uno.Extensions.Reactive;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Models.Entity;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public partial record PaymentAccountModel : IAsyncDisposable
{
    private readonly IGaltaroClient _client;
    private readonly ICurrentEntityService _entityContext;

    /// <summary>
    /// Full, unpaged list that feeds both the paged view and HasDefault; null or empty gives an
    /// empty page.
    /// </summary>
    private readonly IState<IReadOnlyList<CustomerPaymentAccountDto>?> _customerPaymentAccounts;
    /// <summary>
    /// Id of the row whose default flag is being sent; 0 means none, and only the matching row is
    /// marked in the paged view.
    /// </summary>
    private readonly IState<int> _updatingRow;

    private readonly IState<uint> _currentPage;
    private readonly IState<uint> _pageSize;
    /// <summary>
    /// Written only by the paged feed and exposed read-only as TotalCount.
    /// </summary>
    private readonly IState<uint> _totalCount;

    public PaymentAccountModel(IGaltaroClient client, ICurrentEntityService entityContext)
    {
        _client = client;
        _entityContext = entityContext;

        _customerPaymentAccounts = State<IReadOnlyList<CustomerPaymentAccountDto>?>.Empty(this);
        _updatingRow = State<int>.Value(this, () => 0);

        _currentPage = State<uint>.Value(this, () => 1u);
        _pageSize = State<uint>.Value(this, () => 10u);
        _totalCount = State<uint>.Value(this, () => 0u);

        // Go back to the first page whenever the general info changes
        _entityContext.GeneralInfo.ForEach(async (_, ct) => await _currentPage.SetAsync(1u, ct));
    }

    public IState<bool> IsBusy => State.Value(this, () => true);
    public IState<bool> IsEnabled => State.Value(this, () => true);
    public IState<int> UpdatingRow => _updatingRow;
    public IState<CurrentEntityDto?> CurrentEntity => _entityContext.CurrentEntity;

    public IFeed<EntityGeneralInfoDto?>
    GeneralInfo => _entityContext.GeneralInfo;

    public IState<uint> CurrentPage => _currentPage;
    public IState<uint> PageSize => _pageSize;
    public IFeed<uint> TotalCount => _totalCount;

    /// <summary>
    /// Example: with 23 accounts, page 3 and size 10, lowerBound is 20, so Skip(20).Take(10) yields
    /// 3 rows and the total count is 23.
    /// </summary>
    public IFeed<IReadOnlyList<CustomerPaymentAccountVM>?> PagedCustomerPaymentAccounts =>
        Feed.Combine(_customerPaymentAccounts, _updatingRow, _currentPage, _pageSize)
            .SelectAsync(async (t, ct) =>
            {
                var (accounts, rowId, page, pageSize) = t;

                // Track total count
                await _totalCount.SetAsync((uint)(accounts?.Count ?? 0), ct);

                // The total count is written before this check, so it drops to 0 when the list
                // empties.
                if (accounts is null || accounts.Count == 0)
                {
                    return (IReadOnlyList<CustomerPaymentAccountVM>)Array.Empty<CustomerPaymentAccountVM>();
                }

                // Normalize page and page size
                if (pageSize <= 0)
                {
                    // A uint is never negative, so only 0 reaches here; without this, Take(0)
                    // would return no rows.
                    pageSize = 10u;
                }

                if (page <= 0)
                {
                    // Page 0 would give a lower bound of -10, and Skip then skips nothing.
                    page = 1u;
                }

                // Calculate skip
                var lowerBound = ((int)page - 1) * (int)pageSize;

                // A page past the end, such as page 5 of 23 accounts, yields an empty list.
                return accounts
                    .Skip(lowerBound)               // skip previous pages
                    .Take((int)pageSize)            // only current page
                    .Select(a => new CustomerPaymentAccountVM(a, rowId == a.Id))    // project with selected mark
                    .ToList();
            });

    /// <summary>
    /// False for a null or empty list.
    /// </summary>
    public IFeed<bool> HasDefault => _customerPaymentAccounts.Select(list => list is not null && list.Any(a => a.IsDefault));

    public IFeed<bool> PaymentAccountsSeeder =>
       _entityContext.GeneralInfo
            .SelectAsync(async (g, ct) =>
            {
                await IsBusy.SetAsync(false, ct);
                if (g is null)
                {
                    // No general info clears the list and reports false.
                    await _customerPaymentAccounts.UpdateAsync(_ => []);
                    return false;
                }

                await _customerPaymentAccounts.UpdateAsync(_ => g.PaymentAccountDtos);
                return true;
            });

    /// <summary>
    /// A null result leaves the list as it was and skips the general info refresh; the finally
    /// block clears busy even if the call throws.
    /// </summary>
    public async ValueTask UpsertPaymentAccountAsync(CustomerPaymentAccountDto paymentAccount, CancellationToken ct = default)
    {
        await IsBusy.SetAsync(true, ct);
        try
        {
            var refreshedDtos = await _client.GaltaroTenant.Entity.UpsertPaymentAccountAsync(paymentAccount);

            if (refreshedDtos is null)
            {
                return;
            }

            await _customerPaymentAccounts.UpdateAsync(_ => refreshedDtos);
            // The refresh uses the entity id carried by the account that was sent.
            await _entityContext.RefreshGeneralInfoAsync(paymentAccount.EntityId, ct);
        }
        finally
        {
            await IsBusy.SetAsync(false);
        }
    }

    /// <summary>
    /// Input stays disabled and the row stays marked while the call runs; the finally block clears
    /// the mark to 0 and re-enables input even on failure.
    /// </summary>
    public async ValueTask SetDefaultPaymentAccountAsync(CustomerPaymentAccountVM row, bool isChecked, CancellationToken ct = default)
    {
        await IsEnabled.SetAsync(false);
        await UpdatingRow.SetAsync(row.Id, ct);

        try
        {
            var refreshedDtos = await _client.GaltaroTenant.Entity.SetAsDefaultPaymentAccountAsync(row.Id, isChecked);

            if (refreshedDtos is not null)
            {
                await _customerPaymentAccounts.UpdateAsync(_ => refreshedDtos);
                // With no current entity the refresh is asked for id 0.
                await _entityContext.RefreshGeneralInfoAsync((await CurrentEntity)?.Id ?? 0, ct);
            }
        }
        finally
        {
            // Clear updating state
            await UpdatingRow.SetAsync(0, ct);
            await IsEnabled.SetAsync(true);
        }
    }

    /// <summary>
    /// The local removal runs only after the server call returns. An id that is not in the list
    /// still causes the list to be republished and general info to be refreshed.
    /// </summary>
    public async ValueTask DeletePaymentAccountAsync(int id, CancellationToken ct = default)
    {
        await _client.GaltaroTenant.Entity.DeletePaymentAccountAsync(id);

        // Remove by list update
        var accounts = await _customerPaymentAccounts;
        // A null list is treated as empty.
        var mutable = (accounts ?? []).ToList();
        var idx = mutable.FindIndex(p => p.Id == id);

        if (idx >= 0)
        {
            mutable.RemoveAt(idx);
        }

        await _customerPaymentAccounts.UpdateAsync(_ => mutable.AsReadOnly());
        await _entityContext.RefreshGeneralInfoAsync((await CurrentEntity)?.Id ?? 0, ct);
    }
}
