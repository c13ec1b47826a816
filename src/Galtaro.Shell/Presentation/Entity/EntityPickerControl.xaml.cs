/*
 * Implements a search-as-you-type entity picker: edits to the search box, or to either scope
 * property, call RunSearchAsync, which cancels any search still pending, waits a short debounce
 * and then asks the tenant entity API for matches bound to the results list. Every search replaces
 * the shared _searchCts, and a search whose token was cancelled returns without binding its
 * results. Up and Down move the list selection, while Enter or a click raises EntityChosen. List
 * selection changes, and clearing the text, raise SelectionChanged.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Uno.Extensions.Navigation.UI;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Entity;

/// <summary>
/// Search-as-you-type entity picker. Composes a filter query (free text and/or scope
/// filters) into an <see cref="EntitySearchRequestDto"/> and shows the light search
/// results with arrow-key selection.
/// </summary>
public sealed partial class EntityPickerControl : UserControl
{
    /// <summary>
    /// Delay in milliseconds before a request is sent; each keystroke inside this window cancels
    /// the previous delay and starts a new one.
    /// </summary>
    private const int DebounceMs = 250;

    /// <summary>
    /// Belongs to the newest search; cancelling it marks every earlier search as stale.
    /// </summary>
    private CancellationTokenSource? _searchCts;

    /// <summary>
    /// Resolved on the first search that reaches the request and reused afterwards.
    /// </summary>
    private IGaltaroClient? _client;

    /// <summary>
    /// Scope filter copied into the request; a change reruns the current search through
    /// OnScopeChanged.
    /// </summary>
    public static readonly DependencyProperty EntityFilterIdProperty =
        DependencyProperty.Register(
            nameof(EntityFilterId),
            typeof(int?),
            typeof(EntityPickerControl),
            new PropertyMetadata(null, OnScopeChanged));

    public static readonly DependencyProperty EventRoleIdProperty =
        DependencyProperty.Register(
            nameof(EventRoleId),
            typeof(int?),
            typeof(EntityPickerControl),
            new PropertyMetadata(null, OnScopeChanged));

    /// <summary>
    /// Copied into each request as its result limit, 100 by default.
    /// </summary>
    public static readonly DependencyProperty MaxResultsProperty =
        DependencyProperty.Register(
            nameof(MaxResults),
            typeof(int),
            typeof(EntityPickerControl),
            new PropertyMetadata(100));

    /// <summary>
    /// Copied into the request's Active flag, true by default.
    /// </summary>
    public static readonly DependencyProperty ActiveOnlyProperty =
        DependencyProperty.Register(
            nameof(ActiveOnly),
            typeof(bool),
            typeof(EntityPickerControl),
            new PropertyMetadata(true));

    public EntityPickerControl()
    {
        this.InitializeComponent();
    }

    public int? EntityFilterId
    {
        get => (int?)GetValue(EntityFilterIdProperty);
        set => SetValue(EntityFilterIdProperty, value);
    }

    public int? EventRoleId
    {
        get => (int?)GetValue(EventRoleIdProperty);
        set => SetValue(EventRoleIdProperty, value);
    }

    public int MaxResults
    {
        get => (int)GetValue(MaxResultsProperty);
        set => SetValue(MaxResultsProperty, value);
    }

    public bool ActiveOnly
    {
        get => (bool)GetValue(ActiveOnlyProperty);
        set => SetValue(ActiveOnlyProperty, value);
    }

    /// <summary>Selected entity, or null when nothing is selected.</summary>
    public EntitySearchResultDto? SelectedEntity => this.ResultsList.SelectedItem as EntitySearchResultDto;

    /// <summary>Seeds the search box with an initial query (typically the caller's filter).</summary>
    public void SetInitialSearch(string? text) => this.SearchBox.Text = text ?? string.Empty;

    /// <summary>Focuses the search box with the requested focus state.</summary>
    public void Focus(FocusState state) => this.SearchBox?.Focus(state);

    public event EventHandler<EntitySearchResultDto?>? SelectionChanged;

    public event EventHandler<EntitySearchResultDto>? EntityChosen;

    /// <summary>
    /// Reruns the search only when the box holds non-whitespace text; the returned task is
    /// discarded, so a scope change never waits for the results.
    /// </summary>
    private static void OnScopeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is EntityPickerControl control && !string.IsNullOrWhiteSpace(control.SearchBox.Text))
        {
            _ = control.RunSearchAsync(control.SearchBox.Text!);
        }
    }

    /// <summary>
    /// Passes null text as empty, which takes the clearing path in RunSearchAsync.
    /// </summary>
    private async void SearchBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        await this.RunSearchAsync(this.SearchBox.Text ?? string.Empty);
    }

    private async Task RunSearchAsync(string term)
    {
        // Cancels and disposes the previous source before creating a new one, so any older delay
        // or request ends up cancelled.
        this._searchCts?.Cancel();
        this._searchCts?.Dispose();
        this._searchCts = new CancellationTokenSource();
        var token = this._searchCts.Token;

        // An input of only spaces trims to length zero. It clears results and selection at once,
        // with no delay and no request.
        term = term.Trim();
        if (term.Length == 0)
        {
            this.SearchSpinner.IsActive = false;
            this.SearchSpinner.Visibility = Visibility.Collapsed;
            this.ResultsList.ItemsSource = null;
            this.SelectionChanged?.Invoke(this, null);
            return;
        }

        // When a newer search cancels the token, Task.Delay throws TaskCanceledException, which is
        // caught below.
        try
        {
            // Debounce: let the user keep typing before issuing the request.
            await Task.Delay(DebounceMs, token);

            this.SearchSpinner.IsActive = true;
            this.SearchSpinner.Visibility = Visibility.Visible;

            // Lazy resolve once the element is visually rooted in the window tree.
            this._client ??= (this.GetServiceProvider()
                              ?? ServiceLocator.ServiceProvider)
                .GetRequiredService<IGaltaroClient>();

            // For example, typing "  ab " sends Filter "ab" with a case-insensitive begins-with
            // match and the current scope properties.
            var request = new EntitySearchRequestDto
            {
                Filter = term,
                MaxResults = this.MaxResults,
                SearchType = EntitySearchType.MemberBeginsCaseInsensitive,
                Active = this.ActiveOnly,
                EntityFilterId = this.EntityFilterId,
                EventRoleId = this.EventRoleId,
            };

            var results = await this._client.GaltaroTenant.Entity.SearchLightAsync(request);
            // The API call gets no token, so this check stops a slower, superseded response from
            // overwriting newer results.
            if (token.IsCancellationRequested)
            {
                return;
            }

            this.ResultsList.ItemsSource = results;
        }
        catch (TaskCanceledException)
        {
            // expected: user kept typing
        }
        catch (Exception)
        {
            // Any other failure empties the list; the finally block then hides the spinner.
            this.ResultsList.ItemsSource = null;
        }
        finally
        {
            // A cancelled search leaves the spinner alone, because its successor now owns it.
            if (!token.IsCancellationRequested)
            {
                this.SearchSpinner.IsActive = false;
                this.SearchSpinner.Visibility = Visibility.Collapsed;
            }
        }
    }

    private void SearchBox_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        // Clearing the text raises TextChanged, whose empty-term path also empties the results.
        if (e.Key == Windows.System.VirtualKey.Escape)
        {
            e.Handled = true;
            this.SearchBox.Text = string.Empty;
            return;
        }

        // Any other key is left unhandled for the text box.
        if (e.Key is not (Windows.System.VirtualKey.Down or Windows.System.VirtualKey.Up or Windows.System.VirtualKey.Enter))
        {
            return;
        }

        // With no results the arrow keys and Enter are also left unhandled.
        var count = this.ResultsList.Items?.Count ?? 0;
        if (count == 0)
        {
            return;
        }

        switch (e.Key)
        {
            case Windows.System.VirtualKey.Up:
                e.Handled = true;
                // From no selection (-1), Max(-2, 0) selects the first item; at index 0 the
                // selection stays put.
                this.ResultsList.SelectedIndex = Math.Max(this.ResultsList.SelectedIndex - 1, 0);
                this.ResultsList.ScrollIntoView(this.ResultsList.SelectedItem);
                break;

            case Windows.System.VirtualKey.Enter:
                // Enter is marked handled only when an entity is selected.
                if (this.ResultsList.SelectedItem is EntitySearchResultDto chosen)
                {
                    e.Handled = true;
                    this.EntityChosen?.Invoke(this, chosen);
                }
                break;

            case Windows.System.VirtualKey.Down:
                e.Handled = true;
                // From -1 this gives 0; at the last index, Min keeps the selection on count - 1.
                this.ResultsList.SelectedIndex = Math.Min(this.ResultsList.SelectedIndex + 1, count - 1);
                if (this.ResultsList.SelectedIndex < 0)
                {
                    this.ResultsList.SelectedIndex = 0;
                }

                this.ResultsList.ScrollIntoView(this.ResultsList.SelectedItem);
                break;
        }
    }

    private void ResultsList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Forwards SelectedEntity, which is null when nothing is selected.
        this.SelectionChanged?.Invoke(this, this.SelectedEntity);
    }

    private void ResultsList_ItemClick(object sender, ItemClickEventArgs e)
    {
        // A click reports the clicked item, not the current selection.
        if (e.ClickedItem is EntitySearchResultDto chosen)
        {
            this.EntityChosen?.Invoke(this, chosen);
        }
    }
}
