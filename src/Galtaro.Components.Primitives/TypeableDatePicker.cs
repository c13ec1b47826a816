using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Galtaro.Components.Primitives;

namespace Galtaro.Components.Primitives;

/// <summary>
/// A calendar date picker with a text box where its label would be. A date can be typed,
/// and the calendar remains available as the other way in.
/// </summary>
/// <remarks>
/// The template's selected-date label is hidden and a transparent TextBox is placed in its
/// cell; the button behind it keeps opening the calendar.
/// </remarks>
public class TypeableDatePicker : CompactCalendarDatePicker
{
    public static readonly DependencyProperty HasInvalidEntryProperty =
        DependencyProperty.Register(
            nameof(HasInvalidEntry),
            typeof(bool),
            typeof(TypeableDatePicker),
            new PropertyMetadata(false));

    private TextBox? _editor;
    private TextBlock? _dateText;
    /// <summary>
    /// Tracked by hand so OnDateValueChanged can tell whether the typist owns the text.
    /// </summary>
    private bool _editorFocused;

    // The picker's own presentation of an entry that has to be revised — the red border and
    // the complaint in its Description slot — handed back the moment the entry stops being
    // that.
    private object? _savedBorderBrush;
    /// <summary>
    /// Hold ReadLocalValue results, which may be UnsetValue; they are captured only on the first
    /// error so repeated errors do not save the red state itself.
    /// </summary>
    private object? _savedDescription;

    // Whether the current press began on the picker outside the editor.
    private bool _pressedOutsideEditor;

    public TypeableDatePicker()
    {
        // One TAB stop: the editor inside is where focus belongs, not where it passes.
        IsTabStop = false;

        // The value changes from the editor and from the calendar alike; the editor shows
        // the value unless the typist is mid-thought with it in focus.
        RegisterPropertyChangedCallback(
            CalendarDatePicker.DateProperty,
            (_, _) => OnDateValueChanged());

        RegisterPropertyChangedCallback(
            CalendarDatePicker.PlaceholderTextProperty,
            (_, _) => UpdatePlaceholder());
    }

    public bool HasInvalidEntry
    {
        get => (bool)GetValue(HasInvalidEntryProperty);
        private set => SetValue(HasInvalidEntryProperty, value);
    }

    public TextBox? Editor => _editor;

    public bool FocusEditor(FocusState state = FocusState.Programmatic) =>
        _editor?.Focus(state) ?? false;

    protected override void OnApplyTemplate()
    {
        // An entry that still has to be revised survives a template change.
        var pendingText = HasInvalidEntry ? _editor?.Text : null;

        DetachEditor();
        base.OnApplyTemplate();

        _dateText = GetTemplateChild("DateText") as TextBlock;

        // Without a DateText inside a Panel there is nowhere to put the editor, and the picker
        // stays label-only.
        if (_dateText?.Parent is not Panel grid)
        {
            return;
        }

        _editor = BuildEditor(_dateText);
        // Inserted just after the label and given its grid cell, so it draws over the same spot.
        grid.Children.Insert(
            grid.Children.IndexOf(_dateText) + 1,
            _editor);

        // Not removed, only hidden: the label stays in the template.
        _dateText.Visibility = Visibility.Collapsed;

        _editor.KeyDown += OnEditorKeyDown;
        _editor.GotFocus += OnEditorGotFocus;
        _editor.LostFocus += OnEditorLostFocus;

        UpdatePlaceholder();

        // Restoring the pending text skips ShowCommittedText, which would overwrite it.
        // HasInvalidEntry and the red border are still set.
        if (pendingText is not null)
        {
            _editor.Text = pendingText;
            // Event handlers are attached before this point, so the restored text commits normally
            // when the editor loses focus.
            return;
        }

        ShowCommittedText();
    }

    private TextBox BuildEditor(TextBlock label)
    {
        var editor = new TextBox
        {
            Margin = label.Margin,

            // No frame of its own: the picker's border is the frame.
            Padding = new Thickness(0),
            BorderThickness = new Thickness(0),
            MinHeight = 0,
            MinWidth = 0,
            Background = new SolidColorBrush(Colors.Transparent),
            VerticalAlignment = VerticalAlignment.Center,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            FontSize = label.FontSize,
            IsSpellCheckEnabled = false,
            IsTextPredictionEnabled = false,
            AcceptsReturn = false,
            TextWrapping = TextWrapping.NoWrap,
        };

        // The text box's visual states paint no background or border of their own.
        var none = new SolidColorBrush(Colors.Transparent);

        // These resource keys are overridden only on this editor's own Resources, so other text
        // boxes keep their theme.
        foreach (var key in new[]
        {
            "TextControlBackgroundPointerOver",
            "TextControlBackgroundFocused",
            "TextControlBackgroundDisabled",
            "TextControlBorderBrush",
            "TextControlBorderBrushPointerOver",
            "TextControlBorderBrushFocused",
            "TextControlBorderBrushDisabled",
        })
        {
            editor.Resources[key] = none;
        }

        // No focused border thickness either.
        editor.Resources["TextControlBorderThemeThicknessFocused"] = new Thickness(0);

        // And no padding around the text.
        editor.Resources["TextControlThemePadding"] = new Thickness(0, 0, 0, 0);

        Grid.SetRow(editor, Grid.GetRow(label));
        Grid.SetColumn(editor, Grid.GetColumn(label));
        Grid.SetRowSpan(editor, Grid.GetRowSpan(label));
        Grid.SetColumnSpan(editor, Grid.GetColumnSpan(label));

        return editor;
    }

    private void DetachEditor()
    {
        if (_editor is null)
        {
            return;
        }

        _editor.KeyDown -= OnEditorKeyDown;
        _editor.GotFocus -= OnEditorGotFocus;
        _editor.LostFocus -= OnEditorLostFocus;

        // Removing it from the old template's panel stops a stale editor surviving beside the new
        // one.
        if (_editor.Parent is Panel panel)
        {
            panel.Children.Remove(_editor);
        }

        _editor = null;
    }

    protected override void OnPointerPressed(PointerRoutedEventArgs e)
    {
        if (IsInEditor(e.OriginalSource))
        {
            _pressedOutsideEditor = false;
            return;
        }

        // A right-button press or a disabled picker does not arm the open-on-release below.
        _pressedOutsideEditor = IsEnabled && !e.GetCurrentPoint(this).Properties.IsRightButtonPressed;
        base.OnPointerPressed(e);
    }

    protected override void OnPointerReleased(PointerRoutedEventArgs e)
    {
        if (IsInEditor(e.OriginalSource))
        {
            // Clicks in the editor belong to the text box; they do not open the calendar.
            _pressedOutsideEditor = false;
            return;
        }

        var reopens = _pressedOutsideEditor;
        _pressedOutsideEditor = false;
        base.OnPointerReleased(e);

        // A click outside the editor commits the typed text and opens the calendar
        // when the base has not opened it.
        if (reopens && !IsCalendarOpen)
        {
            // The typed text is committed before the calendar opens, so the calendar shows the
            // typed date.
            Commit();
            IsCalendarOpen = true;
            e.Handled = true;
        }
    }

    protected override void OnKeyDown(KeyRoutedEventArgs e)
    {
        // Keys typed into the editor must not reach the base picker's key handling.
        if (IsInEditor(e.OriginalSource))
        {
            return;
        }

        base.OnKeyDown(e);
    }

    private bool IsInEditor(object source)
    {
        if (_editor is null)
        {
            return false;
        }

        // The walk stops at this control, so only elements between the source and the picker
        // count.
        for (var element = source as DependencyObject; element is not null && element != this;
            element = VisualTreeHelper.GetParent(element))
        {
            if (ReferenceEquals(element, _editor))
            {
                return true;
            }
        }

        return false;
    }

    private void OnEditorKeyDown(object sender, KeyRoutedEventArgs e)
    {
        switch (e.Key)
        {
            case global::Windows.System.VirtualKey.Enter:
                Commit();
                break;

            case global::Windows.System.VirtualKey.Escape:
                // The text goes back to the committed date.
                if (HasInvalidEntry || _editor?.Text != CommittedText())
                {
                    ClearError();
                    ShowCommittedText();
                    _editor?.SelectAll();
                    e.Handled = true;
                }

                break;

            case global::Windows.System.VirtualKey.F4:
            // Alt+Down, like F4, opens the calendar.
            case global::Windows.System.VirtualKey.Down when e.KeyStatus.IsMenuKeyDown:
                Commit();
                IsCalendarOpen = true;
                e.Handled = true;
                break;
        }
    }

    private void OnEditorGotFocus(object sender, RoutedEventArgs e)
    {
        _editorFocused = true;

        // All of it selected, so the next keystroke replaces the date rather than
        // splicing into it — except on pointer focus, where the click places the caret.
        if (_editor is not null && _editor.FocusState != FocusState.Pointer)
        {
            _editor.SelectAll();
        }
    }

    private void OnEditorLostFocus(object sender, RoutedEventArgs e)
    {
        _editorFocused = false;
        // Leaving the editor always commits, so typed text never stays uncommitted once focus has
        // moved.
        Commit();
    }

    /// <summary>
    /// Reads the typed text as a date in the current culture and sets it; an empty box
    /// clears the date.
    /// </summary>
    public void Commit()
    {
        if (_editor is null)
        {
            return;
        }

        var text = _editor.Text?.Trim() ?? string.Empty;

        if (text.Length == 0)
        {
            ClearError();
            Date = null;
            return;
        }

        var culture = CultureInfo.CurrentCulture;

        // Today is passed as the reference for partial input such as a date with no year.
        if (!DateInputParser.TryParse(text, DateOnly.FromDateTime(DateTime.Today), culture, out var date))
        {
            ShowError($"Not a date. Type it like {DateInputParser.Format(DateOnly.FromDateTime(DateTime.Today), culture)}.");
            return;
        }

        // The calendar keeps to MinDate and MaxDate; typed dates are held to them too.
        (var minDay, var maxDay) = (LocalDate(MinDate), LocalDate(MaxDate));

        // A default MinDate or MaxDate counts as no limit on that side.
        if ((MinDate != default && date < minDay) || (MaxDate != default && date > maxDay))
        {
            // The message names only the limits that are set.
            ShowError(
                MinDate != default && MaxDate == default
                    ? $"Pick a date on or after {DateInputParser.Format(minDay, culture)}."
                    : MinDate == default
                        ? $"Pick a date on or before {DateInputParser.Format(maxDay, culture)}."
                        : $"Pick a date from {DateInputParser.Format(minDay, culture)} to {DateInputParser.Format(maxDay, culture)}.");
            return;
        }

        ClearError();

        // The same day retyped keeps the existing value; only the text is redrawn.
        if (Date is { } existing && LocalDate(existing) == date)
        {
            // Setting Date to the same day would raise no change callback, so the text is
            // normalized here instead.
            ShowCommittedText();
        }
        else
        {
            // The date is set at local midnight with the machine's current offset.
            Date = new DateTimeOffset(date.ToDateTime(TimeOnly.MinValue));
        }
    }

    private void OnDateValueChanged()
    {
        // Any change of value, from either the calendar or a commit, withdraws a pending error.
        ClearError();

        // While the editor has focus, text that already reads as the new value is left
        // as typed.
        if (_editorFocused && _editor is not null && TryReadsAs(_editor.Text, Date))
        {
            return;
        }

        ShowCommittedText();
    }

    private static bool TryReadsAs(string? text, DateTimeOffset? date)
    {
        if (date is not { } value)
        {
            // A cleared date matches only an empty or blank box.
            return string.IsNullOrWhiteSpace(text);
        }

        var culture = CultureInfo.CurrentCulture;

        // Only text that parses to the same date and is already in its displayed form counts.
        return DateInputParser.TryParse(text, DateOnly.FromDateTime(DateTime.Today), culture, out var parsed)
            && parsed == LocalDate(value)
            && text?.Trim() == DateInputParser.Format(parsed, culture);
    }

    private string CommittedText() =>
        Date is { } date ? DateInputParser.Format(LocalDate(date), CultureInfo.CurrentCulture) : string.Empty;

    private void ShowCommittedText()
    {
        if (_editor is null)
        {
            return;
        }

        var text = CommittedText();

        if (_editor.Text != text)
        {
            _editor.Text = text;
        }
    }

    private void UpdatePlaceholder()
    {
        if (_editor is null)
        {
            return;
        }

        // A caller's placeholder is shown as is; the control's default, or none, gives way
        // to a hint at the expected date format.
        var text = PlaceholderText;
        var unset = CalendarDatePicker.PlaceholderTextProperty.GetMetadata(typeof(CalendarDatePicker))
            ?.DefaultValue as string;

        // Without this, the base default or its literal English text would show, instead of the
        // culture's format hint.
        _editor.PlaceholderText = !string.IsNullOrEmpty(text) && text != unset && text != "select a date"
            ? text
            : DateInputParser.Hint(CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// Dates are compared as local calendar days, so the time and offset in a value never change
    /// which day it is.
    /// </summary>
    private static DateOnly LocalDate(DateTimeOffset value) => DateOnly.FromDateTime(value.LocalDateTime);

    private void ShowError(string message)
    {
        if (!HasInvalidEntry)
        {
            // Local values are saved, not effective ones, so restoring keeps style and theme
            // bindings working.
            _savedBorderBrush = ReadLocalValue(Control.BorderBrushProperty);
            _savedDescription = ReadLocalValue(CalendarDatePicker.DescriptionProperty);
        }

        HasInvalidEntry = true;

        var critical = ThemeBrush("SystemFillColorCriticalBrush", Colors.Firebrick);
        BorderBrush = critical;
        Description = new TextBlock
        {
            Text = message,
            TextWrapping = TextWrapping.Wrap,
            Foreground = critical,
            FontSize = FontSizeToken("XcFontSizeCaption", 12d),
        };
    }

    private void ClearError()
    {
        if (!HasInvalidEntry)
        {
            return;
        }

        HasInvalidEntry = false;
        Restore(Control.BorderBrushProperty, _savedBorderBrush);
        Restore(CalendarDatePicker.DescriptionProperty, _savedDescription);

        _savedBorderBrush = _savedDescription = null;
    }

    private void Restore(DependencyProperty dp, object? saved)
    {
        // A null or unset value means no local value was set, so it is cleared rather than set to
        // null.
        if (saved is null || saved == DependencyProperty.UnsetValue)
        {
            ClearValue(dp);
        }
        else
        {
            SetValue(dp, saved);
        }
    }

    private static Microsoft.UI.Xaml.Media.Brush ThemeBrush(string key, Windows.UI.Color fallback) =>
        Microsoft.UI.Xaml.Application.Current?.Resources.TryGetValue(key, out var value) == true
        && value is Microsoft.UI.Xaml.Media.Brush brush
            ? brush
            : new Microsoft.UI.Xaml.Media.SolidColorBrush(fallback);

    private static double FontSizeToken(string key, double fallback) =>
        Microsoft.UI.Xaml.Application.Current?.Resources.TryGetValue(key, out var value) == true
        && value is double size
            ? size
            : fallback;
}
