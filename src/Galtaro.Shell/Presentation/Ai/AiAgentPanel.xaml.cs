using System;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto.Security;
using Galtaro.Data.Dto.Tenants.Enums;
using Galtaro.Shell.Services.Ai;
using Galtaro.Shell.Services.Capabilities;
using Galtaro.Shell.Services.LocalStorage;
using Galtaro.Shell.Services.Permissions;

namespace Galtaro.Shell.Presentation.Ai;

/// <summary>
/// The app bar panel where the user talks to the Galtaro AI agent.
/// </summary>
public sealed partial class AiAgentPanel : UserControl
{
    /// <summary>
    /// Share of the chat width a user's line may take. The other 0.2 becomes its inset, so a
    /// 400-wide scroll view pushes user lines in by 80.
    /// </summary>
    private const double UserLineShare = 0.8;

    private AiAgentSessions? _sessions;
    private AiAgentSession? _session;

    private const string PrefsLocation = "AiAgentPanel";
    private const string PersonalityKey = "Personality";
    private const string SuggestRepliesKey = "SuggestReplies";

    private static IUiPreferenceService? Prefs => ServiceLocator.GetService<IUiPreferenceService>();

    private string _personality = "friendly";
    private bool _suggestReplies = true;
    private bool _settingsLoaded;

    /// <summary>True if this user cannot use Xander at all: no permission, or the tenant has no plan.</summary>
    private bool _blocked;

    // An example runs on its own session over fixed script, so it never touches the tenant's real conversation.
    private bool _inExample;
    private AiAgentSession? _example;

    private string? _prefill;

    public AiAgentPanel()
    {
        InitializeComponent();

        // The produced control does not expose its inner text boxes to design, so these are set here.
        PromptBox.PlaceholderText = "Ask Xander";

        // There is no drag region yet, so the handle stays hidden until dragging is wired.
        DropButton.Visibility = Visibility.Collapsed;

        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
    }

    /// <summary>
    /// Asks the shell to pin a toolbar button that currently has no home, so a pointer has
    /// something to reach for before the action it belongs with has even been chosen.
    /// </summary>
    public event Action<string, string, string>? PointAtRequested;

    /// <summary>Asks the shell to fill in a form control the agent has just used.</summary>
    public event Action<string, string>? FillFormRequested;

    /// <summary>
    /// Records a screen the agent chose for itself, so "Show me again" can put it back exactly as it was.
    /// </summary>
    public void RecordStep(Galtaro.Data.Dto.Ai.AiStepReplayDto step) => _session?.RecordStep(step);

    /// <summary>Adds a note to the replay guide.</summary>
    public void AddNote(string text) => _session?.AddNote(text);

    /// <summary>
    /// Asks the shell to re-open every screen from the current conversation, in order, from the start.
    /// </summary>
    public event Action<Galtaro.Data.Dto.Ai.AiStepReplayDto>? ShowMeAgainRequested;

    /// <summary>
    /// Asks the shell to close the marker from the last answer and open the next screen,
    /// which closes this marker and shows another. That is the whole walk through a guide.
    /// </summary>
    public event Action? NextStepRequested;

    /// <summary>Asks the shell to run the getting started tour.</summary>
    public event Action? TourRequested;

    /// <summary>Sets the tooltip on the tour button. The shell sets it once the tour has been built.</summary>
    public void SetTourTooltip(string? tooltip)
    {
        // A null tooltip means there is no tour yet, so the button hides rather than showing with
        // nothing behind it.
        TourButton.Visibility = tooltip is null ? Visibility.Collapsed : Visibility.Visible;
        ToolTipService.SetToolTip(TourButton, tooltip);
    }

    /// <summary>
    /// Tells the agent a client tool call has finished, on whichever screen owns it. This is what
    /// wakes a turn that was left waiting on the user.
    /// </summary>
    public Task CompleteToolCallAsync(string toolCallId, string result)
        => _session?.CompleteToolCallAsync(toolCallId, result) ?? Task.CompletedTask;

    /// <summary>True while the user has no Xander access, so the shell can decide whether to answer for it.</summary>
    public bool IsBlocked => _blocked;

    /// <summary>
    /// Checks whether the user can use Xander, and shows a friendly notice if they cannot.
    /// Run on every load, because a purchase or a permission change can land while the session is already open.
    /// </summary>
    public void RefreshAccess()
    {
        // Captured before anything below changes _blocked, so the end can tell whether this call
        // is the one that unblocked the user.
        var wasBlocked = _blocked;

        // The subscription comes first. Xander is an add-on that a tenant buys, so a user who cannot
        // use it does not get a notice about their own permissions. It makes no sense there.
        var subscribed = ServiceLocator.GetService<ICapabilityService>()
            ?.HasCapability(CapabilityEnum.AI) == true;

        if (!subscribed)
        {
            // Normally there is nothing to show for an unsubscribed tenant, because Xander is hidden
            // entirely. An example needs the panel regardless, so it gets the sample screens through.
            if (_inExample)
            {
                // The panel stays blocked so typing and usage stay off, and it returns before the
                // notice so the example keeps the screen.
                _blocked = true;
                return;
            }

            ShowAccessBlocked(
                title: "Xander is an add-on",
                message: "Xander is the AI assistant that walks you through tasks in Galtaro CRM. "
                    + "It's an add-on subscription your company doesn't have yet. To add it, contact "
                    + "Contoso support or your account administrator.",
                example: ServiceLocator.GetService<IPermissionService>()?.IsAdmin == true);

            return;
        }

        var permission = ServiceLocator.GetService<IPermissionService>()
            ?.HasPermission(PermissionEnum.UseAi) == true;

        if (!permission)
        {
            // An example stops here as well. A user who has just been switched off should not come
            // back in through an example.
            EndExample();

            ShowAccessBlocked(
                title: "Ask your administrator for access",
                message: "Your company has Xander, but you don't have permission to use it yet. "
                    + "Ask your administrator to give you the \"Use the AI assistant\" permission.",
                example: false);

            return;
        }

        // Anything still running on the example session ends here, rather than carrying on into the
        // tenant's real conversation.
        EndExample();

        _blocked = false;
        AccessNotice.Visibility = Visibility.Collapsed;
        HeaderBar.Visibility = Visibility.Visible;
        // Re-run after _blocked is cleared, because the prompt and send button were disabled while
        // blocked.
        ApplyClosed();

        // A session that has been sitting loaded without permission still shows what it did, so it
        // stays and simply becomes usable in place.
        if (wasBlocked && _session is not null)
        {
            // Discarded on purpose; both calls only update what the panel shows and need not hold
            // up the access check.
            _ = _session.LoadMeAsync();
            _ = RefreshUsageAsync();
        }
    }

    /// <summary>
    /// Capability and permission changes need not arrive on the UI thread, so the refresh is queued
    /// onto it before it touches any control.
    /// </summary>
    private void OnAccessChanged(object? sender, EventArgs e) =>
        DispatcherQueue.TryEnqueue(RefreshAccess);

    /// <summary>True while the panel is showing an example.</summary>
    public bool IsExample => _inExample;

    /// <summary>True if the tenant enabled support for this example.</summary>
    public Func<bool>? SupportAvailable { get; set; }

    /// <summary>
    /// Sends an example to where that screen actually is, which can open a screen the user is closed to.
    /// </summary>
    public Func<string, Task>? ExampleNavigator { get; set; }

    /// <summary>Raised once the example ends, so the shell can put the markers away.</summary>
    public event Action? ExampleClosed;

    private async void SeeHow_Click(object sender, RoutedEventArgs e)
    {
        // A second click during an example, or no API client, does nothing.
        if (_inExample || ServiceLocator.GetService<Api.Client.Infrastructure.IGaltaroClient>() is not { } client)
        {
            return;
        }

        // Personality is copied onto the example as well, so the sample conversation talks the way
        // the user chose.
        _example = AiAgentSession.CreateExample(client, NullLogger.Instance, SupportAvailable?.Invoke() == true);
        _example.ExampleNavigator = ExampleNavigator;
        _example.Personality = _personality;

        _inExample = true;
        // Blocked during an example, so RefreshUsageAsync returns early and the tenant's credits
        // are never fetched under sample screens.
        _blocked = true;
        AccessNotice.Visibility = Visibility.Collapsed;
        ExampleBanner.Visibility = Visibility.Visible;
        DropButton.Visibility = Visibility.Collapsed;

        Attach(_example);
        // Set after Attach, because Attach skips usage while blocked and would otherwise leave
        // this text as it was.
        UsageText.Text = "Example: no AI is used and no credits are charged.";

        await _example.StartExampleAsync();
    }

    private void CloseExample_Click(object sender, RoutedEventArgs e) => CloseExample();

    /// <summary>
    /// Ends the example if one is showing. The shell can ask this when another example or guided
    /// action starts, since only one can run at a time.
    /// </summary>
    public void CloseExample()
    {
        EndExample();
        // EndExample leaves _blocked true, so access is re-checked here to unblock the panel or
        // show the right notice.
        RefreshAccess();
    }

    /// <summary>
    /// Puts one pointer away, or brings it back. The shell uses this so walking away from a guided
    /// action also puts that action's markers away.
    /// </summary>
    public void SetPointerHidden(string toolCallId, bool hidden) => _session?.SetPointerHidden(toolCallId, hidden);

    /// <summary>Marks a call as no longer to be answered, so a review of an old conversation completes it.</summary>
    public void SupersedeToolCall(string toolCallId) => _session?.SupersedeToolCall(toolCallId);

    private void EndExample()
    {
        if (!_inExample)
        {
            return;
        }

        // Cleared before Attach, so ApplyClosed puts the normal placeholder back and
        // OnCurrentChanged stops ignoring the tenant's session.
        _inExample = false;
        // Null when no example session was built, so this call is conditional.
        _example?.CancelExample();
        _example = null;

        ExampleBanner.Visibility = Visibility.Collapsed;
        UsageText.Text = string.Empty;

        // Put the user back on their own conversation.
        if (_sessions is not null)
        {
            // Attach removes every handler from the example session first, so it can no longer
            // reach the panel.
            Attach(_sessions.Current);
        }

        ExampleClosed?.Invoke();
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Capabilities mean whether the tenant's plan includes Xander, and permissions mean whether
        // this user has been allowed it. They arrive at different times and can change independently.
        if (ServiceLocator.GetService<ICapabilityService>() is { } capabilities)
        {
            // Removed before being added, so a control that is loaded more than once still holds
            // exactly one handler.
            capabilities.CapabilitiesChanged -= OnAccessChanged;
            capabilities.CapabilitiesChanged += OnAccessChanged;
        }

        if (ServiceLocator.GetService<IPermissionService>() is { } permissions)
        {
            permissions.PermissionsChanged -= OnAccessChanged;
            permissions.PermissionsChanged += OnAccessChanged;
        }

        RefreshAccess();

        // Resolved once and kept, so later loads reuse the same collection of sessions.
        _sessions ??= ServiceLocator.GetService<AiAgentSessions>();

        if (_sessions is null)
        {
            return;
        }

        // Same reason as the capability handler: no duplicate handler across repeated loads.
        _sessions.CurrentChanged -= OnCurrentChanged;
        _sessions.CurrentChanged += OnCurrentChanged;

        // Settings are read before Attach, so the session is given the stored personality and not
        // the default.
        LoadSettings();
        // A reload during an example keeps showing the example instead of jumping back to the real
        // conversation.
        Attach(_inExample && _example is not null ? _example : _sessions.Current);

        // Offering the user a way to buy their own credits is an admin action, not a general one.
        BuyCreditsItem.Visibility = ServiceLocator.GetService<IPermissionService>()?.IsAdmin == true
            ? Visibility.Visible
            : Visibility.Collapsed;
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        if (ServiceLocator.GetService<ICapabilityService>() is { } capabilities)
        {
            capabilities.CapabilitiesChanged -= OnAccessChanged;
        }

        if (ServiceLocator.GetService<IPermissionService>() is { } permissions)
        {
            permissions.PermissionsChanged -= OnAccessChanged;
        }

        if (_sessions is not null)
        {
            _sessions.CurrentChanged -= OnCurrentChanged;
        }

        // Detach clears _session, so on the next load Attach does not take its early return and
        // runs again, including the usage refresh.
        Detach();
    }

    /// <summary>
    /// The current session can change off the UI thread, so the switch is queued onto it.
    /// </summary>
    private void OnCurrentChanged() => DispatcherQueue.TryEnqueue(() =>
    {
        // The example session still runs underneath, so picking up the tenant's conversation must not
        // put the panel back to work on it.
        if (_sessions is not null && !_inExample)
        {
            Attach(_sessions.Current);
        }
    });

    /// <summary>True if this element is part of Xander itself, so a click there is not a click on the app.</summary>
    public bool Contains(DependencyObject element)
    {
        DependencyObject? current = element;

        // Walks up the visual parents until it reaches this panel or the root.
        while (current is not null)
        {
            if (current == this)
            {
                return true;
            }

            current = VisualTreeHelper.GetParent(current);
        }

        return false;
    }

    /// <summary>Raised when the user leaves Xander or closes it, which puts any reviewing pointer away.</summary>
    public event Action? PointerAbandoned;

    private void OnPointersAbandoned() => PointerAbandoned?.Invoke();

    /// <summary>True if the tool call that opened this marker is still open. See the session for why a step is not decided from the marker.</summary>
    public bool IsToolCallOpen(string toolCallId) => _session?.IsToolCallOpen(toolCallId) == true;

    private void Attach(AiAgentSession session)
    {
        // Re-attaching the same session would add every handler a second time.
        if (_session == session)
        {
            return;
        }

        // The old session's handlers are removed before the new one is taken, so events from it
        // stop reaching the panel.
        Detach();
        _session = session;

        // The personality belongs to the tenant's conversation, so it follows the session rather than
        // being set once on the panel. Otherwise an example would reuse whatever was picked last.
        session.Personality = _personality;

        ChatList.ItemsSource = session.Lines;
        ChecklistList.ItemsSource = session.Steps;
        SuggestionList.ItemsSource = session.Suggestions;

        // Every handler added here must have a matching removal in Detach.
        session.Lines.CollectionChanged += OnLinesChanged;
        session.Suggestions.CollectionChanged += OnSuggestionsChanged;
        session.StatusChanged += OnStatus;
        session.ChecklistChanged += OnChecklistChanged;
        session.PointAtRequested += OnPointAt;
        session.FillFormRequested += OnFillForm;
        session.PointerCloseRequested += OnPointerCloseRequested;
        session.PointersAbandoned += OnPointersAbandoned;
        session.RunCompleted += OnRunCompleted;
        session.Closed += OnClosed;

        StatusText.Text = string.Empty;
        ApplyClosed();

        // A suggestion that started this conversation leaves its text ready to send.
        if (_prefill is { Length: > 0 } prefill)
        {
            // Cleared before use, so the text fills only the conversation that the suggestion
            // started.
            _prefill = null;
            PromptBox.Text = prefill;
            PromptBox.SelectionStart = prefill.Length;
            PromptBox.Focus(FocusState.Programmatic);
        }

        // Run once by hand so the checklist, widths, suggestions and scroll all match the newly
        // attached session.
        OnChecklistChanged();
        ApplyLineWidths();
        ShowSuggestions();
        ScrollToEnd();

        // A session can be shown more than once without ever being left, which is what happens when
        // the user closes Xander and reopens it. Without this, their allowance would not be shown
        // unless they happened to switch to another conversation first; and an example panel has no
        // allowance at all, so reopening one would show the tenant's own usage under it.
        if (!_blocked)
        {
            _ = session.LoadMeAsync();
            _ = RefreshUsageAsync();
        }
    }

    private void Detach()
    {
        if (_session is null)
        {
            return;
        }

        _session.Lines.CollectionChanged -= OnLinesChanged;
        _session.Suggestions.CollectionChanged -= OnSuggestionsChanged;
        _session.StatusChanged -= OnStatus;
        _session.ChecklistChanged -= OnChecklistChanged;
        _session.PointAtRequested -= OnPointAt;
        _session.FillFormRequested -= OnFillForm;
        _session.PointerCloseRequested -= OnPointerCloseRequested;
        _session.PointersAbandoned -= OnPointersAbandoned;
        _session.RunCompleted -= OnRunCompleted;
        _session.Closed -= OnClosed;
        _session = null;
    }

    private void OnLinesChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        ApplyLineWidths();
        ScrollToEnd();
    }

    private void OnSuggestionsChanged(object? sender, NotifyCollectionChangedEventArgs e) => ShowSuggestions();

    private void OnStatus(string? text) => StatusText.Text = text;

    // The checklist pane only makes sense once a walkthrough has one, so it disappears with nothing in it.
    private void OnChecklistChanged()
    {
        ChecklistTitle.Text = _session?.ChecklistTitle ?? string.Empty;
        ChecklistSection.Visibility = _session?.Steps.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
    }

    private void OnPointAt(string id, string anchor, string text) => PointAtRequested?.Invoke(id, anchor, text);

    private void OnFillForm(string id, string form) => FillFormRequested?.Invoke(id, form);

    private void OnPointerCloseRequested() => NextStepRequested?.Invoke();

    private void OnRunCompleted() => _ = RefreshUsageAsync();

    private void OnClosed() => ApplyClosed();

    private void ApplyClosed()
    {
        // With no session attached, the prompt counts as open and only _blocked can disable it.
        var closed = _session?.IsClosed == true;

        PromptBox.IsEnabled = !closed && !_blocked;
        SendButton.IsEnabled = !closed && !_blocked;

        PromptBox.PlaceholderText = _inExample
            ? "This is an example, so typing is off."
            : closed ? "This conversation is closed. Start a new one." : "Ask Xander";
    }

    private void ShowSuggestions()
    {
        // A "new" suggestion stays visible even with suggested replies turned off, and an example
        // always shows its suggestions.
        SuggestionsScroll.Visibility = _session?.Suggestions.Any(s => _suggestReplies || _inExample || s.Action == "new") == true
            ? Visibility.Visible
            : Visibility.Collapsed;
    }

    private void TourButton_Click(object sender, RoutedEventArgs e) => TourRequested?.Invoke();

    /// <summary>Asks the shell to take the app bar back from Xander.</summary>
    public event Action? CloseRequested;

    private void ClosePanel_Click(object sender, RoutedEventArgs e) => CloseRequested?.Invoke();

    /// <summary>
    /// Applies and remembers a personality. It is remembered for the tenant rather than the session,
    /// because a new conversation should start the way the last one was left.
    /// </summary>
    private void Personality_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.Tag is not string value)
        {
            return;
        }

        _personality = value;

        if (_session is not null)
        {
            _session.Personality = value;
        }

        // Fire and forget; the choice has already been applied, so a failed save only loses it for
        // the next start.
        _ = Prefs?.SetMapValueAsync(PrefsLocation, PersonalityKey, value);
    }

    private void SuggestReplies_Click(object sender, RoutedEventArgs e)
    {
        _suggestReplies = SuggestRepliesToggle.IsChecked;
        ShowSuggestions();
        _ = Prefs?.SetMapOptionAsync(PrefsLocation, SuggestRepliesKey, _suggestReplies);
    }

    private void LoadSettings()
    {
        // Read only once. If the preference service is missing, nothing is marked as loaded, so
        // the next load tries again.
        if (_settingsLoaded || Prefs is not { } prefs)
        {
            return;
        }

        _settingsLoaded = true;

        // A stored value that is not among the known personalities is ignored, and the default
        // stays.
        if (prefs.TryGetMapValueSync(PrefsLocation, PersonalityKey, out var personality)
            && Personalities.Contains(personality))
        {
            _personality = personality;
        }

        if (prefs.TryGetMapOptionSync(PrefsLocation, SuggestRepliesKey, out var suggestReplies))
        {
            _suggestReplies = suggestReplies;
        }

        // The menu checks are set from the final value, so a default the user never picked still
        // shows as checked.
        foreach (var item in PersonalityMenu.Items.OfType<RadioMenuFlyoutItem>())
        {
            item.IsChecked = (item.Tag as string) == _personality;
        }

        SuggestRepliesToggle.IsChecked = _suggestReplies;
    }

    private void NewConversation_Click(object sender, RoutedEventArgs e)
    {
        // No new conversation while a turn is still running.
        if (_session is { IsBusy: true })
        {
            return;
        }

        _sessions?.StartNew(_personality);
    }

    private async void History_Click(object sender, RoutedEventArgs e)
        => await openSessions(AiSessionsDialog.Mode.History);

    private async void UsageDetail_Click(object sender, RoutedEventArgs e)
        => await openSessions(AiSessionsDialog.Mode.Usage);

    private async void Usage_Tapped(object sender, Microsoft.UI.Xaml.Input.TappedRoutedEventArgs e)
        => await openSessions(AiSessionsDialog.Mode.Usage);

    private async Task RefreshUsageAsync()
    {
        // Skipped while blocked, which also covers examples, and whenever there is no client or no
        // attached session.
        if (_blocked || ServiceLocator.GetService<Api.Client.Infrastructure.IGaltaroClient>() is not { } client || _session is not { } session)
        {
            return;
        }

        try
        {
            var dto = await client.GaltaroTenant.Ai.GetPanelUsageAsync(session.SessionId);

            // A tenant with no plan has nothing billable to count, so it shows the conversation's own
            // cost and nothing else, and never the warning states. Showing someone credits they do
            // not have would only worry them.
            var thisConversation = $"This conversation: {dto.SessionCredits:N0} credit{(dto.SessionCredits == 1 ? "" : "s")}";

            UsageText.Text = !dto.HasPlan
                ? thisConversation
                : dto.IsHeld
                    ? $"AI is paused: this month's credits are used up. {thisConversation}"
                    : $"AI credits left this month: {dto.CreditsRemaining:N0} of {dto.CreditsTotal:N0}" +
                        (dto.PercentUsed >= 80 ? $" ({dto.PercentUsed}% used)" : string.Empty) +
                        $" · {thisConversation}";
        }
        catch (Exception)
        {
            // On any failure the line is blanked rather than left showing figures that may be
            // stale.
            UsageText.Text = string.Empty;
        }
    }

    private void ChatScroll_SizeChanged(object sender, SizeChangedEventArgs e) => ApplyLineWidths();

    /// <summary>
    /// Gives each chat line its share of the panel width, and pushes the user's lines over to the right.
    /// </summary>
    private void ApplyLineWidths()
    {
        if (_session is null)
        {
            return;
        }

        // The user's lines take their share of the width and are pushed in by the rest.
        var pushed = Math.Max(0, ChatScroll.ActualWidth * (1 - UserLineShare));

        foreach (var line in _session.Lines)
        {
            line.FarInset = line.FromUser ? pushed : 0;
        }
    }

    private void ChatList_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        // Repeated with a size change, because at first the scroll view measures zero wide and the
        // height it reports does not yet include lines that have not been measured against it.
        ScrollToEnd();
    }

    /// <summary>
    /// Queued, so the scroll runs after layout has taken in the new lines and ScrollableHeight
    /// includes them.
    /// </summary>
    private void ScrollToEnd() => DispatcherQueue.TryEnqueue(
        () => ChatScroll.ChangeView(null, ChatScroll.ScrollableHeight, null, disableAnimation: true));

    private async void Suggestion_Click(object sender, RoutedEventArgs e)
    {
        // Suggestions are ignored while a turn is busy, so two sends never overlap.
        if ((sender as FrameworkElement)?.DataContext is not AiSuggestion suggestion || _session is not { IsBusy: false } session)
        {
            return;
        }

        // "New conversation" starts a fresh chat instead of continuing this one.
        if (suggestion.Action == "new")
        {
            // Kept until Attach takes it from the new session, which arrives later through
            // CurrentChanged.
            _prefill = suggestion.Message;
            _sessions?.StartNew(_personality);
            return;
        }

        if (suggestion.Action == "close-example")
        {
            CloseExample_Click(sender, e);
            return;
        }

        // Cleared before sending, so the same set cannot be clicked again while this turn runs.
        session.Suggestions.Clear();
        session.Personality = _personality;

        // Nothing said, so the turn still carries on from where the screen left it.
        if (suggestion.Action == "next" && session.IsWaitingOnStep)
        {
            NextStepRequested?.Invoke();
            return;
        }

        // A suggestion stands in for the user speaking, so it shows as their own line like anything else they say.
        await session.SendAsync(suggestion.Text);
    }
}
