using System;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Windows.ApplicationModel.DataTransfer;
using Windows.UI;

namespace Galtaro.Shell.Presentation.Maps;

/// <summary>
/// Host-styled chrome (rounded translucent card) shared by the map's
/// overlay panes. Uses Segoe MDL2 glyphs and fixed colors. Base composition:
/// a collapsible header (title + optional header actions + collapse chevron)
/// above a content host.
/// </summary>
public class MapOverlayPane : ContentControl
{
    /// <summary>
    /// Alpha 200 of 255 keeps the card about 78% opaque so map features show faintly through it.
    /// </summary>
    private static readonly Color PaneBackground = Color.FromArgb(200, 255, 255, 255);
    private static readonly Color PaneBorder = Color.FromArgb(64, 0, 0, 0);
    private static readonly Color PaneText = Color.FromArgb(255, 32, 32, 32);
    private static readonly Color PaneMutedText = Color.FromArgb(255, 96, 96, 96);

    /// <summary>Primary text color of the pane, exposed for pane content.</summary>
    public static Color ContentTextColor => PaneText;
    /// <summary>Muted text color of the pane, exposed for pane content.</summary>
    public static Color MutedTextColor => PaneMutedText;

    private readonly StackPanel _root;
    private readonly StackPanel _bodyHost;
    private readonly Button _collapseButton;
    private readonly FontIcon _collapseGlyph;
    private readonly TextBlock _titleText;
    private readonly StackPanel _headerActions;

    /// <summary>Raised after the pane expands or collapses.</summary>
    public event EventHandler<bool>? ExpandedChanged;

    private bool _isExpanded = true;

    /// <summary>Creates a pane with the given header title.</summary>
    public MapOverlayPane(string title)
    {
        _titleText = new TextBlock
        {
            Text = title,
            FontWeight = FontWeights.SemiBold,
            FontSize = 12,
            VerticalAlignment = VerticalAlignment.Center,
            Foreground = new SolidColorBrush(PaneText)
        };

        _collapseGlyph = new FontIcon
        {
            FontFamily = new FontFamily("Segoe MDL2 Assets"),
            Glyph = "\uE70E",
            FontSize = 14,
            Foreground = new SolidColorBrush(PaneText)
        };
        _collapseButton = new Button
        {
            Content = _collapseGlyph,
            Padding = new Thickness(4, 2, 4, 2),
            MinWidth = 0,
            Background = new SolidColorBrush(Colors.Transparent),
            BorderThickness = new Thickness(0)
        };
        // The chevron and the title button share this toggle, so both go through the IsExpanded
        // setter and both raise ExpandedChanged.
        _collapseButton.Click += (_, _) => IsExpanded = !IsExpanded;
        ToolTipService.SetToolTip(_collapseButton, "Collapse");

        _headerActions = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 2,
            VerticalAlignment = VerticalAlignment.Center
        };

        // Title toggles collapse too, so it is useful even when the pane content is long.
        var titleButton = new Button
        {
            Content = _titleText,
            Padding = new Thickness(0),
            MinWidth = 0,
            MinHeight = 0,
            HorizontalAlignment = HorizontalAlignment.Left,
            HorizontalContentAlignment = HorizontalAlignment.Left,
            VerticalAlignment = VerticalAlignment.Center,
            Background = new SolidColorBrush(Colors.Transparent),
            BorderThickness = new Thickness(0)
        };
        titleButton.Click += (_, _) => IsExpanded = !IsExpanded;

        // Star width on the title column pushes header actions and the chevron to the right edge;
        // actions sit left of the chevron because column 1 precedes column 2.
        var headerRow = new Grid();
        headerRow.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        headerRow.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        headerRow.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        Grid.SetColumn(titleButton, 0);
        Grid.SetColumn(_headerActions, 1);
        Grid.SetColumn(_collapseButton, 2);
        headerRow.Children.Add(titleButton);
        headerRow.Children.Add(_headerActions);
        headerRow.Children.Add(_collapseButton);

        // The top margin separates the body from the header, and it collapses together with the
        // body host.
        _bodyHost = new StackPanel { Spacing = 6, Margin = new Thickness(0, 6, 0, 0) };

        _root = new StackPanel();
        _root.Children.Add(headerRow);
        _root.Children.Add(_bodyHost);

        // Callers see only the chrome Border as Content; the body is reached through PaneContent,
        // so setting Content directly would replace the whole card.
        Content = CreateChrome(_root);
    }

    /// <summary>Wraps a pane body in the shared host chrome (card surface, border,
    /// padding and outer margin). Used by panes that are not <see cref="MapOverlayPane"/>.</summary>
    public static Border CreateChrome(UIElement child)
    {
        return new Border
        {
            Background = new SolidColorBrush(PaneBackground),
            BorderBrush = new SolidColorBrush(PaneBorder),
            BorderThickness = new Thickness(1),
            CornerRadius = new CornerRadius(6),
            Padding = new Thickness(8),
            Margin = new Thickness(12),
            Child = child
        };
    }

    /// <summary>The pane's content host. Replace <see cref="PaneContent"/> to set it.</summary>
    public UIElement? PaneContent
    {
        // The host holds at most one child because the setter always clears before adding.
        get => _bodyHost.Children.Count > 0 ? _bodyHost.Children[0] : null;
        set
        {
            // Assigning null empties the body, leaving only the header inside the chrome.
            _bodyHost.Children.Clear();
            if (value != null)
            {
                _bodyHost.Children.Add(value);
            }
        }
    }

    /// <summary>Adds an action button to the right side of the header.</summary>
    public void AddHeaderAction(UIElement action) => _headerActions.Children.Add(action);

    /// <summary>Expanded/collapsed state. Raises <see cref="ExpandedChanged"/> on change.</summary>
    public bool IsExpanded
    {
        get => _isExpanded;
        set
        {
            // Setting the current value returns early, so the event fires only on a real change
            // and repeated assignments stay silent.
            if (_isExpanded == value)
            {
                return;
            }

            _isExpanded = value;
            _bodyHost.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
            // The chevron glyph and tooltip always follow the new state, including when the change
            // comes from SetExpandedSilently.
            _collapseGlyph.Glyph = value ? "\uE70E" : "\uE70D";
            ToolTipService.SetToolTip(_collapseButton, value ? "Collapse" : "Expand");
            ExpandedChanged?.Invoke(this, value);
        }
    }

    /// <summary>
    /// Sets the expanded state without raising <see cref="ExpandedChanged"/>.
    /// </summary>
    public void SetExpandedSilently(bool expanded)
    {
        // Handlers are detached only for the duration of the setter and then restored, so
        // subscriptions made before the call survive it.
        var handlers = ExpandedChanged;
        // Any handler added by code running inside this setter call is dropped when the saved list
        // is written back.
        ExpandedChanged = null;
        IsExpanded = expanded;
        ExpandedChanged = handlers;
    }

    /// <summary>Small icon-only button color-matched to the pane chrome text.</summary>
    public static Button MakeHeaderButton(string glyph, string tooltip)
    {
        var button = new Button
        {
            Content = new FontIcon
            {
                FontFamily = new FontFamily("Segoe MDL2 Assets"),
                Glyph = glyph,
                FontSize = 10,
                Foreground = new SolidColorBrush(PaneText)
            },
            Padding = new Thickness(4, 2, 4, 2),
            MinWidth = 0,
            Background = new SolidColorBrush(Colors.Transparent),
            BorderThickness = new Thickness(0)
        };
        ToolTipService.SetToolTip(button, tooltip);
        return button;
    }

    /// <summary>Small muted uppercase section header used to group rows within a pane.</summary>
    public static TextBlock MakeSectionHeader(string text) => new()
    {
        Text = text.ToUpperInvariant(),
        FontSize = 10,
        FontWeight = FontWeights.SemiBold,
        Foreground = new SolidColorBrush(PaneMutedText),
        Margin = new Thickness(0, 2, 0, 2)
    };

    /// <summary>
    /// Layout row for one toggle: a label on the left and a right-aligned toggle in an
    /// auto-sized column, so toggles line up across rows of differing label lengths.
    /// </summary>
    public static (Grid Row, ToggleSwitch Toggle) MakeSwitchRow(string label, bool isOn)
    {
        // Empty On/Off content and a zero minimum width shrink the switch to its track so it fits
        // the narrow pane.
        var toggle = new ToggleSwitch
        {
            IsOn = isOn,
            OnContent = null,
            OffContent = null,
            MinWidth = 0,
            HorizontalAlignment = HorizontalAlignment.Right
        };

        var caption = new TextBlock
        {
            Text = label,
            FontSize = 12,
            VerticalAlignment = VerticalAlignment.Center,
            Foreground = new SolidColorBrush(PaneText)
        };

        var row = new Grid();
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        // Minimum width keeps a short label from squeezing the row so toggles still align across
        // rows.
        row.MinWidth = 150;

        Grid.SetColumn(caption, 0);
        Grid.SetColumn(toggle, 1);
        row.Children.Add(caption);
        row.Children.Add(toggle);

        return (row, toggle);
    }
}
