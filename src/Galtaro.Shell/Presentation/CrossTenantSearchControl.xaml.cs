/*
 * Lets the user type a term, waits for a pause in typing, then runs a search through the
 * cross-tenant search service and shows the matches as suggestion rows. Choosing a row clears the
 * box and asks the tenant switch service to open that record. One timer restarts on each
 * keystroke. Each search owns a cancellation source stored in _searchCts, and its result batches
 * and its final busy reset only apply while that source is still the current one, so older results
 * are dropped once a newer search starts. Filter choices live in _config: they are loaded at
 * construction, saved to per-user local settings when the flyout closes, and shown as chip text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.WinUI.Controls;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Tenancy;

namespace Galtaro.Shell.Presentation;

/// <summary>
/// Client-side switchboard: searches across the tenants the user can open and lists the matches with their
/// tenant and entity id; picking a row switches tenant and opens that record. Debounced so typing doesn't
/// hammer the per-tenant searches. The filter choices are persisted per user.
/// </summary>
public sealed partial class CrossTenantSearchControl : UserControl
{
  // Debounce before firing the (possibly multi-tenant) search.
  private const int DebounceMilliseconds = 300;

  private readonly ITenantSwitchService _tenantSwitch;
  private readonly ICrossTenantSearchService _search;
  private readonly ITenantAvatarService _avatars;
  private readonly IGaltaroClient _client;
  private readonly DispatcherQueueTimer _debounce;
  /// <summary>
  /// Rows gathered from every batch of the current search. The list is cleared when a search
  /// starts, when the box is emptied and when a row is chosen, so rows from two searches never mix.
  /// </summary>
  private readonly List<CrossTenantSearchResult> _accumulated = [];

  private CrossTenantSearchConfig _config = CrossTenantSearchConfig.Default;
  /// <summary>
  /// Identity of the current search; callbacks compare against it by reference to tell stale work
  /// from current work. It is null when no search is running.
  /// </summary>
  private CancellationTokenSource? _searchCts;

  public CrossTenantSearchControl()
  {
    this.InitializeComponent();

    _tenantSwitch = ServiceLocator.GetRequiredService<ITenantSwitchService>();
    _search = ServiceLocator.GetRequiredService<ICrossTenantSearchService>();
    _avatars = ServiceLocator.GetRequiredService<ITenantAvatarService>();
    _client = ServiceLocator.GetRequiredService<IGaltaroClient>();

    // The timer is created on the control's dispatcher queue, and its Tick calls StartSearch.
    // Because it is non-repeating, it fires once per pause in typing.
    _debounce = DispatcherQueue.CreateTimer();
    _debounce.Interval = TimeSpan.FromMilliseconds(DebounceMilliseconds);
    _debounce.IsRepeating = false;
    _debounce.Tick += (_, _) => this.StartSearch();

    // _config must be loaded before UpdateChips runs, because UpdateChips reads it.
    _config = this.LoadConfig();
    this.UpdateChips();
  }

  // ---- typing → debounced search ----

  private void SearchBox_TextChanged(AutoSuggestBox sender, AutoSuggestBoxTextChangedEventArgs args)
  {
    // Text changes made in code, such as clearing the box after a pick, do not trigger a search.
    if (args.Reason != AutoSuggestionBoxTextChangeReason.UserInput)
    {
      return;
    }

    // Stopping and then starting the timer restarts the 300 ms wait, so typing "abc" quickly fires
    // one search, 300 ms after the "c".
    _debounce.Stop();

    // An emptied box cancels any running search right away instead of waiting for the timer.
    if (string.IsNullOrWhiteSpace(sender.Text))
    {
      this.CancelInFlight();
      _accumulated.Clear();
      this.SearchBox.ItemsSource = null;
      this.SetBusy(false);
      return;
    }

    _debounce.Start();
  }

  private void StartSearch()
  {
    // Text made only of whitespace trims to an empty term, so no search runs.
    string term = (this.SearchBox.Text ?? string.Empty).Trim();
    if (term.Length == 0)
    {
      return;
    }

    // The old source is cancelled before it is replaced, so its callbacks see cancellation and no
    // longer match _searchCts.
    this.CancelInFlight();
    CancellationTokenSource cts = new();
    _searchCts = cts;

    _accumulated.Clear();
    this.SetBusy(true);

    // The task is not awaited. RunSearchAsync catches its own exceptions and clears the busy state
    // itself.
    _ = this.RunSearchAsync(term, _config, cts);
  }

  private async Task RunSearchAsync(string term, CrossTenantSearchConfig config, CancellationTokenSource cts)
  {
    try
    {
      // Each partial batch lands on the UI thread; merge and refresh the list as batches arrive.
      await _search.SearchAsync(
          term,
          config,
          onTenantResults: (_, rows) =>
          {
            // This is a cheap early exit taken before hopping to the UI thread; an empty batch
            // would change nothing.
            if (cts.IsCancellationRequested || rows.Count == 0)
            {
              return;
            }

            DispatcherQueue.TryEnqueue(() =>
            {
              // This is checked again on the UI thread because a new search can start between the
              // enqueue and the run.
              if (!ReferenceEquals(_searchCts, cts))
              {
                return; // a newer search superseded this one
              }

              _accumulated.AddRange(rows);
              // The whole list is rebuilt from every accumulated row on each batch, so Merge
              // always sees all rows gathered so far.
              this.BindRows(CrossTenantSearchService.Merge(_accumulated));
            });
          },
          ct: cts.Token)
          .ConfigureAwait(false);
    }
    catch (OperationCanceledException)
    {
      // Superseded or closed — (re)binding already reflected any rows that arrived.
    }
    catch (Exception)
    {
      // Any other failure just settles the busy state.
    }
    finally
    {
      // This runs for success, cancellation and failure alike. Only the current search may clear
      // the spinner, so an older search that finishes late cannot hide the ring of its
      // replacement.
      DispatcherQueue.TryEnqueue(() =>
      {
        if (ReferenceEquals(_searchCts, cts))
        {
          this.SetBusy(false);
        }
      });
    }
  }

  private void CancelInFlight()
  {
    _searchCts?.Cancel();
    // Clearing the field makes stale callbacks fail the reference check, even before a new search
    // takes its place.
    _searchCts = null;
  }

  private void SetBusy(bool busy)
  {
    this.BusyRing.IsActive = busy;
    // The spinner is both stopped and collapsed, so it takes no space when idle.
    this.BusyRing.Visibility = busy ? Visibility.Visible : Visibility.Collapsed;
  }

  // ---- rows ----

  private void BindRows(IReadOnlyList<CrossTenantSearchResult> merged)
  {
    // Each result becomes a row that carries the original result plus display text. The avatar
    // initials are keyed by the tenant display name, and the brush by the tenant key.
    List<SearchResultRow> rows = new(merged.Count);
    foreach (CrossTenantSearchResult hit in merged)
    {
      rows.Add(new SearchResultRow
      {
        Result = hit,
        Title = hit.Entity.FileAs,
        // Subline: which tenant + the id.
        Caption = $"{hit.TenantDisplayName} · {hit.Entity.Id}",
        Initials = _avatars.GetInitials(hit.TenantDisplayName),
        InitialsBrush = _avatars.GetIdentityBrush(hit.TenantKey),
      });
    }

    this.SearchBox.ItemsSource = rows;

    // The list is opened when there is something to show, but never closed here.
    if (rows.Count > 0)
    {
      this.SearchBox.IsSuggestionListOpen = true;
    }
  }

  private async void SearchBox_QuerySubmitted(AutoSuggestBox sender, AutoSuggestBoxQuerySubmittedEventArgs args)
  {
    // Pressing Enter without picking a suggestion falls back to the first row shown; with no rows,
    // the submit does nothing.
    SearchResultRow? row = args.ChosenSuggestion as SearchResultRow
        ?? (sender.ItemsSource as List<SearchResultRow>)?.FirstOrDefault();
    if (row is null)
    {
      return;
    }

    // Everything is reset before the awaited switch, so no late batch or timer tick refills the
    // box. Setting Text below is a change made in code, so TextChanged ignores it.
    this.CancelInFlight();
    _debounce.Stop();
    _accumulated.Clear();

    sender.Text = string.Empty;
    this.SearchBox.ItemsSource = null;
    this.SetBusy(false);

    // Switch to that tenant and open the exact record.
    await _tenantSwitch.SwitchToAsync(row.Result.TenantKey, row.Result.Entity.Id);
  }

  // ---- filter flyout (persisted per user) ----

  private void FilterFlyout_Opening(object? sender, object e)
  {
    // The checkboxes are filled from _config each time the flyout opens, so they show the saved
    // state.
    this.ByIdCheck.IsChecked = _config.SearchById;
    this.ByNameCheck.IsChecked = _config.SearchByName;
    this.ByContactCheck.IsChecked = _config.SearchByContact;
    this.ByAddressCheck.IsChecked = _config.SearchByAddress;
    this.IncludeInactiveCheck.IsChecked = _config.IncludeInactive;
  }

  private void FilterFlyout_Closed(object? sender, object e)
  {
    // A checkbox in the null (indeterminate) state counts as off.
    CrossTenantSearchConfig config = new(
        SearchById: this.ByIdCheck.IsChecked == true,
        SearchByName: this.ByNameCheck.IsChecked == true,
        SearchByContact: this.ByContactCheck.IsChecked == true,
        SearchByAddress: this.ByAddressCheck.IsChecked == true,
        IncludeInactive: this.IncludeInactiveCheck.IsChecked == true);

    // Always keep at least one field to match on — Name when none is ticked.
    if (!config.SearchById && !config.SearchByName && !config.SearchByContact && !config.SearchByAddress)
    {
      // For example, if all four field boxes are unticked and Inactive is ticked, the result is
      // saved as Name on and inactive on.
      config = config with { SearchByName = true };
    }

    // Record equality compares all five flags; if nothing changed, there is no save and no new
    // search.
    if (config == _config)
    {
      return;
    }

    _config = config;
    this.SaveConfig(config);
    this.UpdateChips();

    // Re-run against the current text so the new scope applies without retyping.
    if (!string.IsNullOrWhiteSpace(this.SearchBox.Text))
    {
      // StartSearch reads the new _config, so the current text is searched with the new scope.
      this.StartSearch();
    }
  }

  private void UpdateChips()
  {
    // Chips are listed in a fixed order: Id, Name, Contact, Address. With only Name on, the text
    // reads "On: Name".
    List<string> on = new(4);
    if (_config.SearchById)
    {
      on.Add("Id");
    }

    if (_config.SearchByName)
    {
      on.Add("Name");
    }

    if (_config.SearchByContact)
    {
      on.Add("Contact");
    }

    if (_config.SearchByAddress)
    {
      on.Add("Address");
    }

    this.OnChipText.Text = "On: " + string.Join(", ", on);
    this.InactiveChip.Visibility = _config.IncludeInactive ? Visibility.Visible : Visibility.Collapsed;
  }

  /// <summary>
  /// Keys are prefixed per user; for user "u1" the ById key is "SwitchboardSearch.u1.ById". A blank
  /// user name uses "__nouser" instead.
  /// </summary>
  private string SettingsScope =>
      "SwitchboardSearch." + (string.IsNullOrWhiteSpace(_client.UserName) ? "__nouser" : _client.UserName) + ".";

  private CrossTenantSearchConfig LoadConfig()
  {
    CrossTenantSearchConfig d = CrossTenantSearchConfig.Default;
    Windows.Storage.ApplicationData.Current.LocalSettings.Values.TryGetValue(this.SettingsScope + "ById", out object? byId);
    Windows.Storage.ApplicationData.Current.LocalSettings.Values.TryGetValue(this.SettingsScope + "ByName", out object? byName);
    Windows.Storage.ApplicationData.Current.LocalSettings.Values.TryGetValue(this.SettingsScope + "ByContact", out object? byContact);
    Windows.Storage.ApplicationData.Current.LocalSettings.Values.TryGetValue(this.SettingsScope + "ByAddress", out object? byAddress);
    Windows.Storage.ApplicationData.Current.LocalSettings.Values.TryGetValue(this.SettingsScope + "IncludeInactive", out object? inactive);

    // Each flag falls back to its default when the stored value is missing or not a bool, so a
    // partial store still loads.
    return new CrossTenantSearchConfig(
        SearchById: byId is bool b1 ? b1 : d.SearchById,
        SearchByName: byName is bool b2 ? b2 : d.SearchByName,
        SearchByContact: byContact is bool b3 ? b3 : d.SearchByContact,
        SearchByAddress: byAddress is bool b4 ? b4 : d.SearchByAddress,
        IncludeInactive: inactive is bool b5 ? b5 : d.IncludeInactive);
  }

  /// <summary>
  /// Write failures are swallowed. _config already holds the new value, so the current session
  /// keeps using it.
  /// </summary>
  private void SaveConfig(CrossTenantSearchConfig config)
  {
    try
    {
      Windows.Storage.ApplicationData.Current.LocalSettings.Values[this.SettingsScope + "ById"] = config.SearchById;
      Windows.Storage.ApplicationData.Current.LocalSettings.Values[this.SettingsScope + "ByName"] = config.SearchByName;
      Windows.Storage.ApplicationData.Current.LocalSettings.Values[this.SettingsScope + "ByContact"] = config.SearchByContact;
      Windows.Storage.ApplicationData.Current.LocalSettings.Values[this.SettingsScope + "ByAddress"] = config.SearchByAddress;
      Windows.Storage.ApplicationData.Current.LocalSettings.Values[this.SettingsScope + "IncludeInactive"] = config.IncludeInactive;
    }
    catch (Exception)
    {
      // Preferences are best-effort.
    }
  }
}
