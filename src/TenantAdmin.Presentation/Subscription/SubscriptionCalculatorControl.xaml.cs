using System.Globalization;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;
using Windows.Foundation;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Common;
using Galtaro.Data.Dto.TenantAdmin;

namespace TenantAdmin.Presentation.Subscription;

/// <summary>
/// The price sheet that quotes a tenant's subscription. It renders the catalog (the plan,
/// the included features, and the add-ons), each priced line with an editor: tiered items take
/// a level picker, the others a quantity box. Totals (one-time setup plus monthly subscription)
/// price the picked quantity or level. Saving records the quote for the current tenant through
/// the EditorActionBar (SaveRequested / CancelRequested); nothing is switched on.
/// </summary>
public sealed partial class SubscriptionCalculatorControl : UserControl
{
    // Prices are quoted in US dollars.
    private static readonly CultureInfo Money = CultureInfo.GetCultureInfo("en-US");

    private SubscriptionCatalogDto? _catalog;
    private IGaltaroClient? _client;

    // The current tenant's id, resolved when the saved quote loads; 0 leaves saving off.
    private ICurrentEntityService? _currentEntity;
    private int _entityId;
    // Set while picks are applied to the editors, so that does not count as a user edit.
    private bool _applying;

    private bool _loading;

    private readonly List<Line> _lines = new();

    // The last loaded/saved picks, and a signature of the editors as they showed them:
    // EditorActionBar IsDirty is set to whether the editors differ from this. Cancel restores
    // the editors to these picks.
    private List<SubscriptionPickDto> _baseline = new();
    private string _baselineSignature = string.Empty;

    public SubscriptionCalculatorControl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Loads the price list once, and the saved subscription for the current tenant. While a load
    /// runs or after one succeeded this is a no-op; a failure leaves the error text and allows
    /// a later retry.
    /// </summary>
    public async Task EnsureLoadedAsync()
    {
        // _catalog is set only once the price list has loaded, and a failed load resets it, so
        // this guard makes repeat calls no-ops after success and during a load but still lets a
        // later call retry after a failure.
        if (_catalog is not null || _loading) { return; }

        // The region's service provider is preferred; the shell-wide provider is the fallback when
        // the control is not hosted in a navigation region.
        var services = Region.GetServiceProvider(this) ?? Galtaro.Shell.Services.ServiceLocator.ServiceProvider;
        _client ??= services?.GetService<IGaltaroClient>();
        _currentEntity ??= services?.GetService<ICurrentEntityService>();
        // Without both services nothing loads and no error is shown, and _loading stays false, so
        // a later call can try again once the services resolve.
        if (_client is null || _currentEntity is null) { return; }

        _loading = true;
        LoadingRing.IsActive = true;
        ErrorText.Visibility = Visibility.Collapsed;
        try
        {
            _catalog = await _client.GaltaroTenant.TenantAdmin.GetSubscriptionCatalogAsync();
            Render(_catalog);
            await LoadSavedAsync();
            ContentScroller.Visibility = Visibility.Visible;
        }
        catch (Exception ex)
        {
            // Dropping the catalog reopens the guard at the top, so the next EnsureLoadedAsync
            // retries the whole load.
            _catalog = null;
            ErrorText.Text = "Could not load the price list: " + ex.Message;
            ErrorText.Visibility = Visibility.Visible;
        }
        finally
        {
            LoadingRing.IsActive = false;
            _loading = false;
        }
    }

    /// <summary>
    /// Reloads the saved subscription after the current tenant changed. A no-op while the price
    /// list has not loaded (EnsureLoadedAsync loads the saved quote when it first loads).
    /// </summary>
    public async Task OnEntityChangedAsync()
    {
        // While the price list is loading, EnsureLoadedAsync will load the saved quote for
        // whichever tenant is current when it gets there, so a second load here is skipped. A
        // saved-quote load already running for the previous tenant is overtaken by this one.
        if (_catalog is null) { return; }
        try
        {
            await LoadSavedAsync();
        }
        catch (Exception ex)
        {
            SavedInfoText.Text = "Could not load this tenant's saved subscription: " + ex.Message;
        }
    }

    /// <summary>
    /// Resolves the current tenant and loads its saved quote, stamping the last-saved line and
    /// arming dirty tracking. Without a resolvable tenant nothing is loaded.
    /// </summary>
    private async Task LoadSavedAsync()
    {
        var entity = await _currentEntity!.CurrentEntity;
        // A missing tenant or a non-positive id leaves _entityId at 0, which keeps Save a no-op
        // and the dirty flag off. The editors and baseline stay as they were.
        _entityId = entity?.Id ?? 0;
        if (_entityId <= 0) { return; }
        var entityId = _entityId;
        var saved = await _client!.GaltaroTenant.TenantAdmin.GetSubscriptionByEntityAsync(entityId);
        if (entityId != _entityId) { return; }
        SetBaseline(saved);
        ApplyPicks(_baseline);
    }

    /// <summary>The last loaded/saved quote: its picks, stamp, and display signature.</summary>
    private void SetBaseline(TenantSubscriptionDto saved)
    {
        // Only key, quantity and tier index are kept from the saved lines. A tenant with no saved
        // lines gets an empty baseline, so every editor shows its default.
        _baseline = saved.Lines.Count > 0
            ? saved.Lines.Select(l => new SubscriptionPickDto { Key = l.Key, Quantity = l.Quantity, TierIndex = l.TierIndex }).ToList()
            : new List<SubscriptionPickDto>();
        // The editors are set before the signature is taken, so the baseline holds the normalized
        // values (clamped tier, quantity raised to the minimum). A saved pick that the editors had
        // to adjust does not make a freshly loaded quote look dirty.
        ApplyPicks(_baseline);
        _baselineSignature = Signature();
        SavedInfoText.Text = saved.SavedAt is { } savedAt
            ? $"Last saved {savedAt.ToLocalTime():MMM d, yyyy h:mm tt}: {Format(saved.SetupTotal)} setup, {Format(saved.MonthlyTotal)} / month at the prices then."
            : "Not saved for this tenant yet.";
        UpdateDirty();
    }

    /// <summary>
    /// Sets the displayed editors to the given picks (a line without a pick reverts to its
    /// defaults), then refreshes the totals and dirty flag.
    /// </summary>
    private void ApplyPicks(IReadOnlyList<SubscriptionPickDto> picks)
    {
        _applying = true;
        try
        {
            foreach (var line in _lines)
            {
                // Keys match case-insensitively. With duplicate keys the first pick wins, and a
                // line with no pick gets null and reverts to its default.
                line.ApplyPick(picks.FirstOrDefault(p => string.Equals(p.Key, line.ItemKey, StringComparison.OrdinalIgnoreCase)));
            }
        }
        finally
        {
            // This is reset in finally so that an exception from one editor cannot leave all later
            // user edits ignored.
            _applying = false;
        }
        UpdateTotals();
        UpdateDirty();
    }

    /// <summary>Canonical text of the displayed pick state, comparable across baselines.</summary>
    private string Signature()
        => string.Join("|", _lines.Select(l =>
        {
            var p = l.GetPick();
            // A quantity line has no tier index, and a tiered line has no quantity, so an entry
            // reads like "key=5/" or "key=/2". The order follows _lines, which is the plan first
            // and then the add-ons in catalog order.
            return $"{l.ItemKey}={p.Quantity}/{p.TierIndex}";
        }));

    private void UpdateDirty()
    {
        // Without a resolved tenant nothing can be saved, so the bar is never marked dirty.
        ActionBar.IsDirty = _entityId > 0 && Signature() != _baselineSignature;
    }

    private void OnInputChanged()
    {
        if (_applying) { return; }   // applying the saved quote is not the user editing
        UpdateTotals();
        UpdateDirty();
    }

    private async void ActionBar_SaveRequested(object sender, EventArgs e)
    {
        if (_client is null || _entityId <= 0) { return; }
        // The picks are captured before the await, so edits made while the save is in flight are
        // not part of this request.
        var picks = _lines.Select(l => l.GetPick()).ToList();
        // The bar is cleared at once so Save does not stay armed while the request runs. The catch
        // sets it again, and on success SetBaseline recomputes it.
        ActionBar.IsDirty = false;   // settled either way: saved now, or set back by the catch below
        try
        {
            var entityId = _entityId;
            var saved = await _client.GaltaroTenant.TenantAdmin.SaveSubscriptionByEntityAsync(entityId, new SaveTenantSubscriptionRequestDto { Picks = picks });
            if (entityId != _entityId) { return; }
            SetBaseline(saved);
        }
        catch (Exception ex)
        {
            SavedInfoText.Text = "Save failed: " + ex.Message;
            ActionBar.IsDirty = true;   // the editors still differ from the last save
        }
    }

    /// <summary>Restores the editors to what was last loaded or saved.</summary>
    private void ActionBar_CancelRequested(object sender, EventArgs e)
    {
        // The last loaded or saved baseline is reapplied, which puts every line back to its pick
        // or default and recomputes the totals and the dirty flag.
        ApplyPicks(_baseline);
    }

    // ---- rendering ---------------------------------------------------------

    private void Render(SubscriptionCatalogDto catalog)
    {
        // BuildLine appends to _lines, so the list is cleared first. Otherwise a second render
        // would quote every row twice.
        _lines.Clear();

        // The plan is a single priced line.
        PlanHost.Children.Clear();
        PlanHost.Children.Add(BuildLine(catalog.Plan));

        IncludedHost.Children.Clear();
        foreach (var feature in catalog.IncludedFeatures)
        {
            IncludedHost.Children.Add(BuildIncludedRow(feature));
        }

        AddOnsHost.Children.Clear();
        foreach (var addOn in catalog.AddOns)
        {
            AddOnsHost.Children.Add(BuildLine(addOn));
        }

        UpdateTotals();
    }

    /// <summary>
    /// A feature included with the subscription: listed with a check mark, no price and no editor.
    /// </summary>
    private static FrameworkElement BuildIncludedRow(SubscriptionFeatureDto feature)
    {
        var grid = new Grid { ColumnSpacing = 10 };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var check = new SymbolIcon(Symbol.Accept)
        {
            Foreground = (Brush)Application.Current.Resources["SystemFillColorSuccessBrush"],
            VerticalAlignment = Microsoft.UI.Xaml.VerticalAlignment.Top
        };
        grid.Children.Add(check);

        var text = BuildNameAndDescription(feature.Name, feature.Description, null, null);
        Grid.SetColumn(text, 1);
        grid.Children.Add(text);

        var included = new TextBlock
        {
            Text = "Included",
            Style = (Style)Application.Current.Resources["GaltaroCaptionTextStyle"],
            VerticalAlignment = Microsoft.UI.Xaml.VerticalAlignment.Top
        };
        Grid.SetColumn(included, 2);
        grid.Children.Add(included);
        return grid;
    }

    private FrameworkElement BuildLine(SubscriptionItemDto item)
    {
        var grid = new Grid { ColumnSpacing = 16 };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(240) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(170) });

        grid.Children.Add(BuildNameAndDescription(item.Name, item.Description, item.IncludedNote, item.PricingUrl));

        // Quote column: the monthly price, with the level, average unit price and setup charge
        // in small text under it.
        var priceText = new TextBlock { Style = (Style)Application.Current.Resources["BodyStrongTextBlockStyle"], HorizontalAlignment = Microsoft.UI.Xaml.HorizontalAlignment.Right };
        var tierText = new TextBlock
        {
            Style = (Style)Application.Current.Resources["GaltaroCaptionTextStyle"],
            HorizontalAlignment = Microsoft.UI.Xaml.HorizontalAlignment.Right,
            TextAlignment = TextAlignment.Right,
            TextWrapping = TextWrapping.Wrap
        };
        var quoteStack = new StackPanel { Spacing = 2, VerticalAlignment = Microsoft.UI.Xaml.VerticalAlignment.Top };
        quoteStack.Children.Add(priceText);
        quoteStack.Children.Add(tierText);
        Grid.SetColumn(quoteStack, 2);
        grid.Children.Add(quoteStack);

        // The editor depends on the pricing mode: tiered items get a level picker, the others a
        // quantity box. The editor's automation name is the row's name.
        Line unitItem;
        if (item.Mode == SubscriptionPricingMode.Tier)
        {
            // A default outside the tier list is clamped into it, so a DefaultTier of 5 with 3
            // tiers selects index 2. With no tiers the default is 0.
            var defaultTier = Math.Clamp(item.DefaultTier, 0, Math.Max(0, item.Tiers.Count - 1));
            var combo = new ComboBox
            {
                Header = "Level",
                HorizontalAlignment = Microsoft.UI.Xaml.HorizontalAlignment.Stretch,
                ItemsSource = item.Tiers.Select(t => t.Label).ToList(),
                SelectedIndex = defaultTier
            };
            combo.SelectionChanged += (_, _) => OnInputChanged();
            unitItem = new Line(
                item.Key,
                () => new SubscriptionPickDto { Key = item.Key, TierIndex = combo.SelectedIndex },
                pick =>
                {
                    var tier = pick?.TierIndex ?? defaultTier;   // null reverts just this line
                    // A saved tier index that no longer exists in the catalog falls back to the
                    // default level instead of leaving the picker without a selection.
                    combo.SelectedIndex = tier >= 0 && tier < item.Tiers.Count ? tier : defaultTier;
                },
                () => SubscriptionPricing.QuoteTier(item, combo.SelectedIndex),
                priceText,
                tierText,
                item.UnitLabel);
            AutomationProperties.SetName(combo, item.Name);
            combo.VerticalAlignment = Microsoft.UI.Xaml.VerticalAlignment.Top;
            Grid.SetColumn(combo, 1);
            grid.Children.Add(combo);
        }
        else
        {
            // The default is never below the minimum. For example, DefaultQuantity 0 with
            // MinQuantity 1 starts the box at 1.
            var defaultQuantity = Math.Max(item.DefaultQuantity, item.MinQuantity);
            var box = new NumberBox
            {
                Header = item.QuantityLabel,
                Minimum = (double)item.MinQuantity,   // no maximum
                Value = (double)defaultQuantity,
                SmallChange = 1,
                LargeChange = 10,
                SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Inline,
                ValidationMode = NumberBoxValidationMode.InvalidInputOverwritten
            };
            box.ValueChanged += (_, _) => OnInputChanged();
            // A cleared NumberBox reports NaN. The pick and the quote then use the minimum
            // quantity, though the box itself still shows empty.
            decimal QuantityOrMinimum() => double.IsNaN(box.Value)
                ? item.MinQuantity
                : DecimalConvert.FromDouble(box.Value);
            unitItem = new Line(
                item.Key,
                () => new SubscriptionPickDto { Key = item.Key, Quantity = QuantityOrMinimum() },
                pick => box.Value = (double)Math.Max(pick?.Quantity ?? defaultQuantity, item.MinQuantity),
                () => SubscriptionPricing.QuoteQuantity(item, QuantityOrMinimum()),
                priceText,
                tierText,
                item.UnitLabel);
            AutomationProperties.SetName(box, item.Name);
            box.VerticalAlignment = Microsoft.UI.Xaml.VerticalAlignment.Top;
            Grid.SetColumn(box, 1);
            grid.Children.Add(box);
        }

        _lines.Add(unitItem);
        return grid;
    }

    private static StackPanel BuildNameAndDescription(string name, string description, string? includedNote, string? pricingUrl)
    {
        var stack = new StackPanel { Spacing = 2 };
        stack.Children.Add(new TextBlock
        {
            Text = name,
            Style = (Style)Application.Current.Resources["BodyStrongTextBlockStyle"],
            TextWrapping = TextWrapping.Wrap
        });

        // "What's included" callout: tells the customer how much of this is already in the base
        // price (the text comes from the catalog).
        if (!string.IsNullOrWhiteSpace(includedNote))
        {
            stack.Children.Add(new TextBlock
            {
                Text = includedNote,
                Foreground = (Brush)Application.Current.Resources["SystemFillColorSuccessBrush"],
                TextWrapping = TextWrapping.Wrap
            });
        }
        if (!string.IsNullOrWhiteSpace(description))
        {
            stack.Children.Add(new TextBlock
            {
                Text = description,
                Style = (Style)Application.Current.Resources["GaltaroCaptionTextStyle"],
                TextWrapping = TextWrapping.Wrap
            });
        }

        // Link to the item's public pricing page.
        if (!string.IsNullOrWhiteSpace(pricingUrl) && Uri.TryCreate(pricingUrl, UriKind.Absolute, out var link))
        {
            stack.Children.Add(new HyperlinkButton { Content = "Pricing details", NavigateUri = link, Padding = new Thickness(0, 2, 0, 2) });
        }

        return stack;
    }

    // ---- totals ------------------------------------------------------------

    private void UpdateTotals()
    {
        decimal setup = 0m;
        decimal monthly = 0m;
        var incomplete = false;

        foreach (var line in _lines)
        {
            // Every line's amounts are added, including lines that are out of range or unpriced.
            // In those cases the totals are partial and IncompleteText is shown.
            var quote = line.Quote();
            setup += quote.Setup;
            monthly += quote.Monthly;

            // The out-of-range case is checked first, so it takes precedence over an unknown
            // price.
            if (quote.OutOfRange)
            {
                line.PriceText.Text = "Contact GARDEZO";
                line.TierText.Text = "Above the largest tier";
                incomplete = true;
            }
            else if (!quote.PriceKnown)
            {
                line.PriceText.Text = "Price TBD";
                line.TierText.Text = quote.Tier?.Label ?? String.Empty;
                incomplete = true;
            }
            else
            {
                line.PriceText.Text = $"{Format(quote.Monthly)} / month";
                // Level, the band's average unit price, then any setup charge.
                var detail = new List<string>();
                if (!string.IsNullOrEmpty(quote.Tier?.Label)) { detail.Add(quote.Tier.Label); }
                // The average unit price is shown only when the line has a unit label to name the
                // unit.
                if (quote.Tier?.AverageUnitPrice is { } avg && !string.IsNullOrWhiteSpace(line.UnitLabel))
                {
                    detail.Add($"{FormatUnit(avg)} per {line.UnitLabel} avg");
                }
                // A zero setup charge is omitted from the detail text. Every line still
                // contributes its setup amount to the one-time total.
                if (quote.Setup > 0m) { detail.Add($"+ {Format(quote.Setup)} setup"); }
                line.TierText.Text = String.Join(Environment.NewLine, detail);
            }
        }

        SetupTotalText.Text = Format(setup);
        MonthlyTotalText.Text = Format(monthly);
        IncompleteText.Visibility = incomplete ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// Amounts use currency format with the fixed culture, so they show the same on every machine
    /// regardless of its regional settings.
    /// </summary>
    private static string Format(decimal amount) => amount.ToString("C", Money);

    /// <summary>
    /// Per-unit rates show three decimals below a dollar ("$0.860") and are rounded to cents at
    /// or above it ("$1.75").
    /// </summary>
    private static string FormatUnit(decimal amount) => amount.ToString(amount < 1m ? "C3" : "C2", Money);

    /// <summary>One priced row: its key, pick accessors, quote, and the text blocks showing it.</summary>
    private sealed record Line(
        string ItemKey,
        Func<SubscriptionPickDto> GetPick,
        Action<SubscriptionPickDto?> ApplyPick,
        Func<SubscriptionQuote> Quote,
        TextBlock PriceText,
        TextBlock TierText,
        string UnitLabel);
}
