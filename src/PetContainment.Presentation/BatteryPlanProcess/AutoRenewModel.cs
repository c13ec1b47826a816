/*
 * Holds per-entity auto-renew display rows and the reactive model that loads and charges them. The
 * model's Items feed reruns whenever visibility, process date or company selection changes. On
 * each run it stores the company ids in CurrentCompanyIds, then builds one AutoRenewRow per
 * eligible entity returned by the API. ProcessAsync later reads CurrentCompanyIds, so the charge
 * request covers the companies most recently seen by Items. Each row keeps its chosen or newly
 * keyed card, a mode badge and the outcome text, raising change notifications for binding.
 */
using System.ComponentModel;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.UI;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Payments;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Data.Dto.Recurring;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Caching;

namespace PetContainment.Presentation.BatteryPlanProcess;

/// <summary>
/// Display row for the auto‑renew panel — built from the API's
/// <see cref="AutoRenewEligibleDto"/> (plans, default card) plus the
/// operator's card choice and the per‑row result.
/// </summary>
public sealed class AutoRenewRow : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler? PropertyChanged;

    private DateOnly? _expiration;

    public AutoRenewRow(AutoRenewEligibleDto d)
    {
        EntityId = d.EntityId;
        CompanyId = d.CompanyId;
        Name = d.Name;
        PlanCount = d.Plans.Count;
        DefaultPaymentAccountId = d.DefaultPaymentAccountId;
        // A default id of zero or less leaves the row with no saved card chosen, rather than
        // sending 0 as an account id.
        ChosenAccountId = d.DefaultPaymentAccountId > 0
            ? d.DefaultPaymentAccountId
            : null;
        // The expiration is held apart from the display text so IsExpired and CardBrush can be
        // recomputed after the card changes.
        _expiration = d.CardExpiration;
        _account = FormatCard(d.CardMasked, d.CardExpiration);
    }

    public int   EntityId                   { get; }
    public int   CompanyId                  { get; }
    public string Name                      { get; }
    public int   DefaultPaymentAccountId    { get; }
    public int   PlanCount                  { get; }

    /// <summary>
    /// Rows start checked; ApplyResult unchecks a row once it is charged.
    /// </summary>
    private bool _isSelected = true;
    public bool IsSelected
    {
        get => _isSelected;
        set { if (_isSelected != value) { _isSelected = value; Raise(nameof(IsSelected)); } }
    }

    /// <summary>Chosen saved card (null when entering a new card this run).</summary>
    public int?  ChosenAccountId            { get; private set; }

    public PaymentProcessCreditCardKeyed? NewCard { get; private set; }

    public bool UpdateDefaultCard           { get; private set; }

    /// <summary>
    /// Compared with today's local date, so a card expiring today is not yet expired, and a null
    /// expiration never counts as expired.
    /// </summary>
    public bool IsExpired =>
        _expiration is { } exp && exp < DateOnly.FromDateTime(DateTime.Today);

    private string _account = "—";
    public string Account
    {
        get => _account;
        private set { _account = value; Raise(nameof(Account)); }
    }

    public Microsoft.UI.Xaml.Media.Brush CardBrush
    {
        get
        {
            // Themed default brush by default; explicit red when the
            // card is past its expiration so the operator sees the
            // warning at a glance.
            if (!IsExpired)
            {
                return (Microsoft.UI.Xaml.Media.Brush)Microsoft.UI.Xaml.Application.Current
                    .Resources["TextFillColorPrimaryBrush"];
            }
            return new Microsoft.UI.Xaml.Media.SolidColorBrush(Microsoft.UI.Colors.Red);
        }
    }

    private string _modeBadge = string.Empty;
    public string ModeBadge
    {
        get => _modeBadge;
        // ModeBadgeVisibility derives from the badge text, so it is raised alongside it.
        private set { _modeBadge = value; Raise(nameof(ModeBadge)); Raise(nameof(ModeBadgeVisibility)); }
    }

    public Microsoft.UI.Xaml.Visibility ModeBadgeVisibility =>
        string.IsNullOrEmpty(_modeBadge)
            ? Microsoft.UI.Xaml.Visibility.Collapsed
            : Microsoft.UI.Xaml.Visibility.Visible;

    private string _result = string.Empty;
    public string Result
    {
        get => _result;
        private set { _result = value; Raise(nameof(Result)); }
    }

    // ---- state mutations -------------------------------------------------

    public void ApplyCardChoice(PaymentAccountOptionDto acct, bool updateDefault)
    {
        // Choosing a saved card clears any keyed card, so ChosenAccountId and NewCard are never
        // both set by these two methods.
        ChosenAccountId   = acct.Id;
        NewCard           = null;
        UpdateDefaultCard = updateDefault;
        _expiration       = acct.ExpirationDate;
        Account           = FormatCard(acct.AccountNumberMasked ?? acct.Name, _expiration);
        ModeBadge         = updateDefault ? "update default" : "one-time";
        // IsExpired and CardBrush are computed properties, so bindings only refresh if they are
        // raised here explicitly.
        Raise(nameof(IsExpired));
        Raise(nameof(CardBrush));
    }

    public void ApplyNewCard(PaymentProcessCreditCardKeyed keyed, bool updateDefault)
    {
        ChosenAccountId   = null;
        NewCard           = keyed;
        UpdateDefaultCard = updateDefault;

        // A two-digit year is treated as 20xx, e.g. 27 becomes 2027; zero or values of 100 and
        // above pass through unchanged.
        var year = keyed.Year;
        if (year > 0 && year < 100) year = 2000 + year;

        // The card is valid through the last day of its month: month 2, year 2028 gives
        // 2028-02-01, plus one month, minus one day, so 2028-02-29. An invalid month or year gives
        // null and no "exp" suffix.
        _expiration = keyed.Month is >= 1 and <= 12 && year > 0
            ? new DateOnly(year, keyed.Month, 1).AddMonths(1).AddDays(-1)
            : null;

        // Falls back to the full number when no masked form exists; Last4 still shows only the
        // final four digits.
        Account = FormatCard(keyed.CardMasked ?? keyed.CreditCardNumber, _expiration);
        ModeBadge = keyed.KeepOnFile
            ? (updateDefault ? "new · update default" : "new · saved")
            : "new · one-time";
        Raise(nameof(IsExpired));
        Raise(nameof(CardBrush));
    }

    public void ApplyResult(AutoRenewResultLineDto l)
    {
        // Charged and Declined show the order id; any other outcome shows the server's message.
        Result = l.Outcome switch
        {
            AutoRenewOutcome.Charged => $"Charged · order #{l.OrderId}",
            AutoRenewOutcome.Declined => $"Declined · order #{l.OrderId}",
            AutoRenewOutcome.NoCard => "No card on file",
            _ => l.Message,
        };
        // Uncheck the row after a successful charge.
        if (l.Outcome == AutoRenewOutcome.Charged)
        {
            IsSelected = false;
        }
    }

    // ---- formatting ------------------------------------------------------

    private static string Last4(string s)
    {
        if (string.IsNullOrEmpty(s)) return "—";
        // "1234567" becomes "**4567"; a string shorter than four characters is shown whole after
        // "**".
        return "**" + (s.Length >= 4 ? s.Substring(s.Length - 4) : s);
    }

    private static string FormatCard(string masked, DateOnly? exp)
    {
        var last4 = Last4(masked);
        // For example, "**4567 · exp 02/28".
        return exp is { } e
            ? $"{last4} · exp {e:MM/yy}"
            : last4;
    }

    private void Raise(string name) =>
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
}

// =============================================================================
// Uno Extensions reactive Model
// =============================================================================

public partial record AutoRenewModel
{
    public IState<DateTimeOffset> ProcessDate { get; init; }
    public IFeed<IReadOnlyList<int>> SelectedCompanyIds { get; init; }

    /// <summary>
    /// Starts hidden, so Items returns an empty list and calls no API until IsVisible is set to
    /// true.
    /// </summary>
    public IState<bool>   IsVisible   => State<bool>.Value(this, () => false);
    public IState<bool>   IsBusy      => State<bool>.Value(this, () => false);
    public IState<string> StatusMessage => State<string>.Value(this, () => string.Empty);

    /// <summary>
    /// Written by Items and read by ProcessAsync; empty until Items has run at least once.
    /// </summary>
    public IState<int[]> CurrentCompanyIds => State<int[]>.Value(this, () => []);

    public IFeed<IReadOnlyList<AutoRenewRow>> Items =>
        Feed.SelectAsync<(bool, DateTimeOffset, IReadOnlyList<int>), IReadOnlyList<AutoRenewRow>>(
            Feed.Combine(IsVisible, ProcessDate, SelectedCompanyIds),
            async (values, ct) =>
            {
                var (visible, date, ids) = values;

                var idArray = ids?.ToArray() ?? [];
                // The ids are stored before the visibility check, so the latest selection is kept
                // even while the panel is hidden.
                await State.UpdateAsync(CurrentCompanyIds, _ => idArray, ct);

                if (!visible) return [];
                if (idArray.Length == 0) return [];

                try
                {
                    await State.SetAsync(IsBusy, true, ct);
                    // Only the calendar date of the offset is sent; its time and offset are
                    // dropped.
                    var list = await _client.GaltaroTenant.PetContainment
                        .GetAutoRenewEligibleAsync(DateOnly.FromDateTime(date.Date), idArray.ToList());
                    // A null response yields an empty list.
                    return list?.Select(e => new AutoRenewRow(e)).ToList() ?? [];
                }
                finally
                {
                    // Uses the default token so IsBusy is reset even when the run was cancelled.
                    await State.SetAsync(IsBusy, false, default);
                }
            });

    /// <summary>
    /// Runs the auto‑renew for the given <paramref name="items"/> across
    /// the current companies. Returns the API's result envelope so the
    /// caller can surface per‑row outcomes.
    /// </summary>
    public async Task<AutoRenewResultDto> ProcessAsync(
        DateOnly processDate, IReadOnlyList<AutoRenewChargeItemDto> items)
    {
        // The process date comes from the parameter, not the ProcessDate state, while the
        // companies come from CurrentCompanyIds.
        var ids = await CurrentCompanyIds;
        var request = new ProcessAutoRenewRequestDto
        {
            ProcessDate = processDate,
            CompanyIds  = ids.ToList(),
            Items       = items.ToList(),
        };
        // The result is returned without touching any rows; the caller applies each line through
        // AutoRenewRow.ApplyResult.
        return await _client.GaltaroTenant.PetContainment.ProcessAutoRenewAsync(request);
    }

    private readonly IGaltaroClient _client;
    private readonly ICacheService _cacheService;
    private readonly ILogger<AutoRenewModel> _logger;

    /// <summary>
    /// Resolves the client, cache and logger through ServiceLocator, for use when only the two
    /// reactive sources are supplied.
    /// </summary>
    public AutoRenewModel(
        IState<DateTimeOffset> processDate,
        IFeed<IReadOnlyList<int>> selectedCompanyIds)
        : this(
            processDate,
            selectedCompanyIds,
            ServiceLocator.GetRequiredService<IGaltaroClient>(),
            ServiceLocator.GetRequiredService<ICacheService>(),
            ServiceLocator.GetRequiredService<ILogger<AutoRenewModel>>())
    {
    }

    public AutoRenewModel(
        IState<DateTimeOffset> processDate,
        IFeed<IReadOnlyList<int>> selectedCompanyIds,
        IGaltaroClient client,
        ICacheService cacheService,
        ILogger<AutoRenewModel> logger)
    {
        ProcessDate = processDate;
        SelectedCompanyIds = selectedCompanyIds;
        // The services are required, but the two reactive sources are stored without a null check.
        _client = client ?? throw new ArgumentNullException(nameof(client));
        _cacheService = cacheService ?? throw new ArgumentNullException(nameof(cacheService));
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
    }
}
