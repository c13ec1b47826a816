/*
 * Builds a booking detail panel entirely in code: a title, a state InfoBar, a two-column
 * label/value grid and a row of action buttons, all under a collapsed success-coloured border.
 * Show fills every part from a MeetingBookingDto and keeps it in Booking. The theme callback
 * re-runs Show with that stored booking. The buttons only raise events, and the host drives
 * IsBusy, ShowError and NeedsAttention around whatever those events start.
 */
using Windows.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto.MeetingScheduler;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Theming;

namespace Galtaro.Shell.Presentation.Scheduler;

/// <summary>
/// The booking as a window: the origin was told "I'm booked", so an UNLINKED one must never be a
/// quiet pill in a grid nobody watches — it sits here, says what happened and what to do next, and
/// stays until someone does.
/// </summary>
public sealed class MeetingBookingWindowView : UserControl
{
    private readonly TextBlock _title;
    private readonly InfoBar _state;
    private readonly Grid _rows;
    /// <summary>
    /// Each Show call resets the label and visibility of _link and the visibility of _confirm.
    /// IsBusy enables or disables all three together.
    /// </summary>
    private readonly Button _calendar, _link, _confirm;
    private readonly ProgressRing _busy;
    private readonly TextBlock _error;
    private readonly Border _attention;
    /// <summary>
    /// Null when no theme service is registered; the theme callback then leaves RequestedTheme
    /// unchanged.
    /// </summary>
    private readonly Services.Theming.IUiAppThemeService? _theme;

    /// <summary>
    /// The events carry no data; the booking the buttons refer to is the one in Booking.
    /// </summary>
    public event EventHandler? OpenInCalendarRequested, LinkContactRequested, ConfirmRequested;

    /// <summary>
    /// Set only by Show, and null until the first call, so the theme callback skips re-rendering
    /// before any booking exists.
    /// </summary>
    public MeetingBookingDto? Booking { get; private set; }

    public MeetingBookingWindowView()
    {
        _title = new TextBlock { TextWrapping = TextWrapping.WrapWholeWords, Style = (Style)Application.Current.Resources["SubtitleTextBlockStyle"] };
        _state = new InfoBar { IsClosable = false, IsOpen = true, Margin = new Thickness(0, 12, 0, 0) };
        _rows = new Grid { ColumnSpacing = 16, RowSpacing = 6, Margin = new Thickness(0, 16, 0, 0) };
        _rows.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        // Column 0 sizes to the widest label and column 1 takes the rest of the width, so long
        // values wrap there.
        _rows.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

        _calendar = new Button { Content = "Open in calendar" };
        _link = new Button { Content = "Search and link contact…" };
        _confirm = new Button { Content = "Confirm", Style = (Style)Application.Current.Resources["AccentButtonStyle"] };
        // Sits in the actions row beside Confirm and spins only while IsBusy is true.
        _busy = new ProgressRing { Width = 20, Height = 20, IsActive = false };
        // Stays collapsed until ShowError receives non-blank text.
        _error = new TextBlock { TextWrapping = TextWrapping.WrapWholeWords, Visibility = Visibility.Collapsed };

        AutomationProperties.SetAutomationId(_calendar, "MeetingBookingCalendarButton");
        AutomationProperties.SetAutomationId(_link, "MeetingBookingLinkButton");
        AutomationProperties.SetAutomationId(_confirm, "MeetingBookingConfirmButton");
        AutomationProperties.SetAutomationId(_state, "MeetingBookingState");

        _calendar.Click += (_, _) => OpenInCalendarRequested?.Invoke(this, EventArgs.Empty);
        _link.Click += (_, _) => LinkContactRequested?.Invoke(this, EventArgs.Empty);
        _confirm.Click += (_, _) => ConfirmRequested?.Invoke(this, EventArgs.Empty);

        var actions = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8, Margin = new Thickness(0, 20, 0, 0) };
        actions.Children.Add(_calendar);
        actions.Children.Add(_link);
        actions.Children.Add(_confirm);
        actions.Children.Add(_busy);

        var body = new StackPanel { Padding = new Thickness(24, 20, 24, 20) };
        body.Children.Add(_title);
        body.Children.Add(_state);
        body.Children.Add(_rows);
        body.Children.Add(actions);
        body.Children.Add(_error);

        var root = new Grid();
        // Only body scrolls; _attention is added after it in the same single-cell grid, so it
        // stays drawn over the whole view.
        root.Children.Add(new ScrollViewer { Content = body });

        // A green inner border, drawn on top, not a recoloured background. IsHitTestVisible off so
        // it never eats the click on Confirm that it's drawing your eye towards.
        _attention = new Border { BorderThickness = new Thickness(3), IsHitTestVisible = false, Visibility = Visibility.Collapsed };
        root.Children.Add(_attention);
        Content = root;

        _theme = ServiceLocator.GetService<IUiAppThemeService>();
        // Show is re-run here because AddRow looks up each label brush once, when the row is
        // created, so existing rows would otherwise keep the old theme's colour.
        ThemeResourceLookup.Track(this, () =>
        {
            if (_theme is not null) RequestedTheme = _theme.CurrentElementTheme;
            root.Background = ThemeResourceLookup.GetBrush(this, "GaltaroSurfaceBrush");
            _attention.BorderBrush = ThemeResourceLookup.GetBrush(this, "SystemFillColorSuccessBrush");
            _error.Foreground = ThemeResourceLookup.GetBrush(this, "SystemFillColorCriticalBrush");
            if (Booking is not null) Show(Booking);
        });
    }

    /// <summary>
    /// Only toggles the border; nothing in this class sets it, so the host decides when a booking
    /// needs the eye.
    /// </summary>
    public bool NeedsAttention
    {
        get => _attention.Visibility == Visibility.Visible;
        set => _attention.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
    }

    public bool IsBusy
    {
        get => _busy.IsActive;
        // While busy, all three buttons are disabled, so another click can't raise a second
        // request mid-operation.
        set { _busy.IsActive = value; _calendar.IsEnabled = _link.IsEnabled = _confirm.IsEnabled = !value; }
    }

    /// <summary>
    /// Null or whitespace hides the error line; any other text shows it with a top margin.
    /// </summary>
    public void ShowError(string? message)
    {
        _error.Text = message ?? string.Empty;
        _error.Margin = new Thickness(0, 12, 0, 0);
        _error.Visibility = string.IsNullOrWhiteSpace(message) ? Visibility.Collapsed : Visibility.Visible;
    }

    public void Show(MeetingBookingDto booking)
    {
        Booking = booking;
        // For example, a type name of "Intro call" gives the title "Intro call booked".
        _title.Text = booking.MeetingTypeName + " booked";
        (_state.Severity, _state.Title, _state.Message) = booking.State switch
        {
            MeetingBookingState.NeedsReview =>
                (InfoBarSeverity.Warning, "Needs review",
                 "Nobody here matched this booker. Search for their contact and link it."),
            MeetingBookingState.PendingConfirmation =>
                (InfoBarSeverity.Informational, "Waiting for you to confirm",
                 "The booker was told you'll confirm it. Confirm sends them the confirmation."),
            _ => (InfoBarSeverity.Success, "Confirmed", booking.StatusName ?? string.Empty),
        };

        // Rows are rebuilt from scratch on each call; clearing the definitions as well as the
        // children restarts AddRow's row indices at 0.
        _rows.Children.Clear();
        _rows.RowDefinitions.Clear();

        // Shows the full weekday and date of Start, then the short start and end times joined by
        // an en dash.
        AddRow("When", $"{booking.Start:dddd, MMMM d, yyyy}  {booking.Start:t} – {booking.End:t}");
        AddRow("Host", booking.HostName);
        AddRow("Booked by", booking.BookerName);
        AddRow("Email", booking.BookerEmail);
        AddRow("Phone", booking.BookerPhone);
        AddRow("Company", booking.CompanyName);
        AddRow("Subject", booking.Subject);
        AddRow("Details", booking.Details);
        // A positive ContactEntityId counts as linked, and without a name the id shows instead, so
        // 42 gives "#42". Zero or a negative id shows "Not linked".
        AddRow("Contact", booking.ContactEntityId > 0 ? booking.ContactName ?? $"#{booking.ContactEntityId}" : "Not linked");
        AddRow("Booked from", booking.Source);

        // A join URL that is not an absolute URI adds no row at all.
        if (!string.IsNullOrWhiteSpace(booking.JoinUrl) && Uri.TryCreate(booking.JoinUrl, UriKind.Absolute, out var uri))
            AddRow("Join", new HyperlinkButton { Content = "Join the meeting", NavigateUri = uri, Padding = new Thickness(0) });

        _link.Content = booking.ContactEntityId > 0 ? "Change contact…" : "Search and link contact…";
        // Linking stays offered in NeedsReview even when a contact is set, and in any state that
        // has no contact.
        _link.Visibility = booking.State == MeetingBookingState.NeedsReview || booking.ContactEntityId <= 0 ? Visibility.Visible : Visibility.Collapsed;
        // Confirm is shown for every state except Confirmed.
        _confirm.Visibility = booking.State == MeetingBookingState.Confirmed ? Visibility.Collapsed : Visibility.Visible;
    }

    private void AddRow(string label, string? value)
    {
        // Blank values add no row, so missing fields leave no empty line in the grid.
        if (string.IsNullOrWhiteSpace(value)) return;
        AddRow(label, new TextBlock { Text = value, TextWrapping = TextWrapping.WrapWholeWords, IsTextSelectionEnabled = true });
    }

    private void AddRow(string label, FrameworkElement value)
    {
        // The new row's index is the current row count, so the third row added gets index 2.
        var row = _rows.RowDefinitions.Count;
        _rows.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        var l = new TextBlock { Text = label, Foreground = ThemeResourceLookup.GetBrush(this, "TextFillColorSecondaryBrush") };
        Grid.SetRow(l, row);
        Grid.SetRow(value, row);
        Grid.SetColumn(value, 1);
        _rows.Children.Add(l);
        _rows.Children.Add(value);
    }
}
