using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using System;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Uno.Extensions.Navigation.UI;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Entity;

/// <summary>
/// A single-purpose, fully independent entity autocomplete.
///
/// Configurable via dependency properties:
///   <list type="bullet">
///     <item><see cref="EntityFilterId"/> — nullable entity-filter scope.</item>
///     <item><see cref="EventRoleId"/> — nullable event-role scope.</item>
///     <item><see cref="MaxResults"/> — cap on fetched suggestions (default 100).</item>
///     <item><see cref="ActiveOnly"/> — active entities only (default true).</item>
///     <item><see cref="Label"/> — field caption (default "Entity").</item>
///   </list>
///
/// The item template renders <c>FileAs</c> (trimmed) above a secondary
/// <c>Id</c> label.
///
/// Search behavior:
///   • 250 ms debounce on <see cref="AutoSuggestBox.TextChanged"/>
///   • Calls <c>Entity.SearchLightAsync</c> with Filter = typed text,
///     MaxResults = configured cap, SearchType = Person
///   • <see cref="ItemsControl.ItemsSource"/> bound directly to the returned
///     <c>List&lt;EntitySearchResultDto&gt;</c> (no filtering client-side)
///   • On failure (network, auth, etc.) items clear silently — never show
///     stale results from a prior keystroke
/// </summary>
public sealed partial class EntitySuggestBox : UserControl
{
    /// <summary>
    /// Debounce window between the last keystroke and the dispatched search.
    /// </summary>
    private const int DebounceMs = 250;

    /// <summary>
    /// Cancellation handle for the in-flight search.  Each keystroke
    /// cancels the previous call before scheduling its own — so a slow
    /// response can never overwrite a newer suggestion list.
    /// </summary>
    private System.Threading.CancellationTokenSource? _searchCts;

    /// <summary>
    /// API client resolved lazily via <see cref="ServiceLocator"/>.  Null means
    /// not yet resolved.  A resolution failure leaves it null and each search
    /// call silently clears its items — the user can still type.
    /// </summary>
    private IGaltaroClient? _client;

    /// <summary>
    /// Currently selected entity, or null when the user hasn't picked one yet.
    /// Typed text alone is NOT a selection — only suggestions chosen from the
    /// popup or committed via Enter update this and fire <see cref="SelectionChanged"/>.
    /// </summary>
    private EntitySearchResultDto? _selected;

    public EntitySuggestBox()
    {
        this.InitializeComponent();
    }

    #region Dependency properties — consumer-configurable

    /// <summary>
    /// Optional filter by Entity Filter (e.g. all residents, all boards).
    /// Null means no entity-filter restriction.
    /// </summary>
    public static readonly DependencyProperty EntityFilterIdProperty =
        DependencyProperty.Register(
            nameof(EntityFilterId),
            typeof(int?),
            typeof(EntitySuggestBox),
            new PropertyMetadata(default(int?), OnScopeChanged));

    public int? EntityFilterId
    {
        get => (int?)GetValue(EntityFilterIdProperty);
        set => SetValue(EntityFilterIdProperty, value);
    }

    /// <summary>
    /// Optional filter by Event Role (e.g. all project managers, all inspectors).
    /// Null means no event-role restriction.
    /// </summary>
    public static readonly DependencyProperty EventRoleIdProperty =
        DependencyProperty.Register(
            nameof(EventRoleId),
            typeof(int?),
            typeof(EntitySuggestBox),
            new PropertyMetadata(default(int?), OnScopeChanged));

    public int? EventRoleId
    {
        get => (int?)GetValue(EventRoleIdProperty);
        set => SetValue(EventRoleIdProperty, value);
    }

    /// <summary>
    /// Maximum suggestions to fetch per search. Defaults to 100.
    /// </summary>
    public static readonly DependencyProperty MaxResultsProperty =
        DependencyProperty.Register(
            nameof(MaxResults),
            typeof(int),
            typeof(EntitySuggestBox),
            new PropertyMetadata(100));

    /// <summary>
    /// Passed to the server unchanged on each request, with no clamping.
    /// </summary>
    public int MaxResults
    {
        get => (int)GetValue(MaxResultsProperty);
        set => SetValue(MaxResultsProperty, value);
    }

    /// <summary>
    /// Filter to active entities only. Defaults to <c>true</c> — consumers can
    /// set <c>false</c> to include inactive entries.
    /// </summary>
    public static readonly DependencyProperty ActiveOnlyProperty =
        DependencyProperty.Register(
            nameof(ActiveOnly),
            typeof(bool),
            typeof(EntitySuggestBox),
            new PropertyMetadata(true));

    public bool ActiveOnly
    {
        get => (bool)GetValue(ActiveOnlyProperty);
        set => SetValue(ActiveOnlyProperty, value);
    }

    /// <summary>
    /// Field caption.  Defaults to "Entity" — consumers can override
    /// (e.g. "Hosted by", "Event contact") to fit the call site.
    /// </summary>
    public static readonly DependencyProperty LabelProperty =
        DependencyProperty.Register(
            nameof(Label),
            typeof(string),
            typeof(EntitySuggestBox),
            new PropertyMetadata("Entity", OnLabelChanged));

    public string Label
    {
        get => (string)GetValue(LabelProperty);
        set => SetValue(LabelProperty, value);
    }

    private static void OnLabelChanged(
        DependencyObject d,
        DependencyPropertyChangedEventArgs e)
    {
        // The header is not data-bound, so the caption is pushed in by hand. The XAML default
        // already matches the property default, so no initial callback is needed.
        if (d is EntitySuggestBox ctrl)
            ctrl.HeaderLabel.Text = (string)e.NewValue;
    }

    /// <summary>Currently selected entity — null until the user picks one.</summary>
    public EntitySearchResultDto? SelectedEntity => _selected;

    #endregion

    #region Consumer API

    /// <summary>
    /// Seed the search-box text — e.g. when a function enters edit mode and
    /// wants to pre-fill the autocomplete with the current display string.
    /// The text change handler treats this as a programmatic edit so the new
    /// text doesn't fire a search.
    /// </summary>
    public void SetInitialSearch(string text)
    {
        // A null argument becomes an empty string. Because this is a programmatic write, it
        // neither searches nor clears the current selection.
        Box.Text = text ?? string.Empty;
    }

    /// <summary>
    /// Move keyboard focus into the inner AutoSuggestBox's text input — so
    /// <see cref="AutoSuggestBox.TextChanged"/> events fire as the user
    /// types into the autocomplete field without having to click into it first.
    /// </summary>
    public void Focus(FocusState state)
    {
        Box?.Focus(state);
    }

    /// <summary>
    /// Fires when the selected entity changes — set on a committed pick,
    /// cleared (null) when the user types again.
    /// </summary>
    public event EventHandler<EntitySearchResultDto?>? SelectionChanged;

    /// <summary>
    /// Fires when the user explicitly chooses an entity by submitting a
    /// suggestion (Enter or click). Consumers that want "selected → close
    /// dialog" semantics should attach here; consumers using
    /// <see cref="SelectionChanged"/> alone also get the clearing on new input.
    /// </summary>
    public event EventHandler<EntitySearchResultDto>? EntityChosen;

    /// <summary>Shows the chosen entity's id after its name in the box.</summary>
    public static readonly DependencyProperty ShowIdInTextProperty =
        DependencyProperty.Register(nameof(ShowIdInText), typeof(bool), typeof(EntitySuggestBox), new PropertyMetadata(false));

    public bool ShowIdInText
    {
        get => (bool)GetValue(ShowIdInTextProperty);
        set => SetValue(ShowIdInTextProperty, value);
    }

    /// <summary>Sets the selected entity from code (null clears it): the box shows it and <see cref="SelectionChanged"/> fires.</summary>
    public void Select(EntitySearchResultDto? entity)
    {
        _selected = entity;
        Box.Text = entity is null ? string.Empty : DisplayText(entity);
        SelectionChanged?.Invoke(this, entity);
    }

    private string DisplayText(EntitySearchResultDto entity) =>
        ShowIdInText ? $"{entity.FileAs}  #{entity.Id}" : entity.FileAs ?? string.Empty;

    #endregion

    #region Change handlers

    private static void OnScopeChanged(
        DependencyObject d,
        DependencyPropertyChangedEventArgs e)
    {
        // If consumers change the lookup scope mid-typing, re-search with the
        // current text so the popup reflects the new scope.
        if (d is EntitySuggestBox ctrl
            && !string.IsNullOrWhiteSpace(ctrl.Box.Text))
        {
            // Fire-and-forget is acceptable because RunSearchAsync catches its own failures. The
            // re-search goes through the same cancellation and debounce as typing.
            _ = ctrl.RunSearchAsync(ctrl.Box.Text);
        }
    }

    #endregion

    #region Search handlers

    /// <summary>
    /// Triggered on every keystroke (programmatic and user).  We only act on
    /// <see cref="AutoSuggestionBoxTextChangeReason.UserInput"/> — programmatic
    /// assignments to <see cref="AutoSuggestBox.Text"/> would otherwise loop.
    /// </summary>
    private async void Box_TextChanged(
        AutoSuggestBox sender,
        AutoSuggestBoxTextChangedEventArgs args)
    {
        // Choosing a suggestion writes FileAs into the box with a non-UserInput reason, so that
        // write does not clear the pick it just made.
        if (args.Reason != AutoSuggestionBoxTextChangeReason.UserInput) return;

        // Any new typing invalidates a prior selection — the user is now
        // looking for something else, not confirming the last pick.
        if (_selected is not null)
        {
            // Only the transition from a pick to no pick raises the event, so further typing does
            // not repeat the null notification.
            _selected = null;
            SelectionChanged?.Invoke(this, null);
        }

        await RunSearchAsync(sender.Text ?? string.Empty);
    }

    /// <summary>
    /// User picked a suggestion — capture it and notify consumers.  The
    /// item's <see cref="EntitySearchResultDto.FileAs"/> populates the text
    /// box via <see cref="AutoSuggestBox.TextMemberPath"/>.
    /// </summary>
    private void Box_SuggestionChosen(
        AutoSuggestBox sender,
        AutoSuggestBoxSuggestionChosenEventArgs args)
    {
        // Only SelectionChanged is raised here; EntityChosen waits for QuerySubmitted.
        if (args.SelectedItem is not EntitySearchResultDto chosen) return;
        _selected = chosen;
        SelectionChanged?.Invoke(this, _selected);
    }

    /// <summary>
    /// User submitted the query. Only a submitted suggestion counts as a
    /// choice; plain typed text is ignored.
    /// </summary>
    private void Box_QuerySubmitted(
        AutoSuggestBox sender,
        AutoSuggestBoxQuerySubmittedEventArgs args)
    {
        // ChosenSuggestion is null when Enter is pressed on plain text, and in that case the
        // current selection is left unchanged.
        if (args.ChosenSuggestion is EntitySearchResultDto chosen)
        {
            // The pick is stored before either event fires, so handlers that read SelectedEntity
            // see the new value.
            _selected = chosen;
            if (ShowIdInText) sender.Text = DisplayText(chosen);
            SelectionChanged?.Invoke(this, _selected);
            EntityChosen?.Invoke(this, chosen);
        }
    }

    private async System.Threading.Tasks.Task RunSearchAsync(string term)
    {
        // Cancel any in-flight search before starting the new one — each
        // keystroke supersedes the last.
        _searchCts?.Cancel();
        _searchCts?.Dispose();
        _searchCts = new System.Threading.CancellationTokenSource();
        var ct = _searchCts.Token;

        // The cancel above runs before this check, so clearing the text also stops any pending
        // search from refilling the list afterwards.
        term = term.Trim();
        if (term.Length == 0)
        {
            Box.ItemsSource = null;
            return;
        }

        try
        {
            // Debounce works through cancellation: a newer call cancels this token, the delay
            // throws TaskCanceledException, and only the last keystroke reaches the server.
            // Keystrokes at 0, 100 and 200 ms produce one request at about 450 ms.
            await System.Threading.Tasks.Task.Delay(DebounceMs, ct);

            // Resolved after the delay, so superseded keystrokes never resolve. The region's
            // provider is tried first, then the global locator. If the client is missing,
            // GetRequiredService throws, the general catch clears the items, and _client stays
            // null so the next search tries again.
            _client ??= (Uno.Extensions.Navigation.UI.Region.GetServiceProvider(this)
                ?? ServiceLocator.ServiceProvider)
                .GetRequiredService<IGaltaroClient>();

            // Scope and cap values are read here, after the delay, so the request uses the values
            // current at dispatch rather than at the keystroke.
            var request = new EntitySearchRequestDto
            {
                Filter = term,
                MaxResults = MaxResults,
                SearchType = EntitySearchType.Person,
                Active = ActiveOnly ? true : null,
                EntityFilterId = EntityFilterId,
                EventRoleId = EventRoleId,
            };

            // No token is passed, so a superseded request still runs to completion; the check
            // below is what drops its result.
            var results = await _client.GaltaroTenant.Entity.SearchLightAsync(request);

            // Discard if a newer call superseded us — applying stale results
            // would overwrite whatever the user is currently looking at.
            if (ct.IsCancellationRequested) return;

            // The returned list is shown as is; an empty list gives an empty popup rather than a
            // cleared one.
            Box.ItemsSource = results;
        }
        catch (System.Threading.Tasks.TaskCanceledException)
        {
            // Expected when a newer keystroke supersedes this call.
        }
        catch (Exception)
        {
            // Any failure other than cancellation lands here.
            Box.ItemsSource = null;
        }
    }

    #endregion
}
