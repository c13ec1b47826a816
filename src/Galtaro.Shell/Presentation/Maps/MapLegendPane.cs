using System;
using System.Collections.Generic;
using Mapsui.Styles;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;

namespace Galtaro.Shell.Presentation.Maps;

/// <summary>
/// One row of the pane legend, drawn with a plain color swatch. When
/// <see cref="Activated"/> is non-null the row's label renders as a hyperlink
/// that fires the callback; a non-null <see cref="VisibilityChanged"/>
/// adds a per-layer visibility check box with <see cref="IsVisible"/> as its
/// initial state.
/// </summary>
public sealed record MapLegendRow(
    string Label,
    Mapsui.Styles.Color Color,
    Action? Activated = null,
    Action<bool>? VisibilityChanged = null,
    bool IsVisible = true,
    string? Status = null,
    bool StatusIsActive = false);

/// <summary>
/// Collapsible legend pane backed by a <see cref="Microsoft.UI.Xaml.Controls.StackPanel"/>
/// inside a scroll viewer; the base pane owns the collapse chrome. Swatches are 12px
/// circles. The pane is hidden while it has no rows.
/// </summary>
public sealed class MapLegendPane : MapOverlayPane
{
    private readonly StackPanel _rows;

    /// <summary>Creates the pane; rows are supplied later through <see cref="SetRows"/>.</summary>
    public MapLegendPane(string title = "Legend") : base(title)
    {
        _rows = new StackPanel { Spacing = 2 };
        // Capping height at 320 makes long legends scroll inside the pane rather than grow over
        // the map; horizontal scrolling is disabled so long labels trim with an ellipsis.
        PaneContent = new ScrollViewer
        {
            Content = _rows,
            MaxHeight = 320,
            VerticalScrollBarVisibility = ScrollBarVisibility.Visible,
            HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled
        };
        // Hidden until SetRows supplies at least one row.
        Visibility = Visibility.Collapsed;
    }

    /// <summary>Rebuilds the panel children from the given rows.</summary>
    public void SetRows(IReadOnlyList<MapLegendRow> rows)
    {
        // Each call replaces every row, so callers pass the full list each time, not a delta.
        _rows.Children.Clear();
        foreach (var row in rows)
        {
            _rows.Children.Add(BuildRow(row));
        }
        // An empty list hides the whole pane, header included.
        Visibility = rows.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
    }

    private static StackPanel BuildRow(MapLegendRow row)
    {
        var rowPanel = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 8
        };

        // The check box is built only when a callback exists, so rows without one show no
        // visibility control.
        if (row.VisibilityChanged != null)
        {
            var visibility = new CheckBox
            {
                IsChecked = row.IsVisible,
                MinWidth = 0,
                Padding = new Thickness(0),
                VerticalAlignment = VerticalAlignment.Center
            };
            // IsChecked is set before these handlers attach, so the initial state does not call
            // VisibilityChanged.
            visibility.Checked += (_, _) => row.VisibilityChanged(true);
            visibility.Unchecked += (_, _) => row.VisibilityChanged(false);
            rowPanel.Children.Add(visibility);
        }

        rowPanel.Children.Add(
            new Microsoft.UI.Xaml.Shapes.Ellipse
            {
                Width = 12,
                Height = 12,
                VerticalAlignment = VerticalAlignment.Center,
                Fill = new SolidColorBrush(MapPalette.ToWinColor(row.Color)),
                Stroke = new SolidColorBrush(Windows.UI.Color.FromArgb(96, 0, 0, 0)),
                StrokeThickness = 1
            });

        var label = new TextBlock
        {
            Text = row.Label,
            FontSize = 12,
            VerticalAlignment = VerticalAlignment.Center,
            TextTrimming = TextTrimming.CharacterEllipsis,
            MaxWidth = 180,
            Foreground = new SolidColorBrush(MapOverlayPane.ContentTextColor)
        };

        if (row.Activated != null)
        {
            // Hyperlink-styled label.
            var link = new HyperlinkButton
            {
                Content = label,
                Padding = new Thickness(0),
                MinWidth = 0,
                VerticalAlignment = VerticalAlignment.Center
            };
            link.Click += (_, _) => row.Activated();
            rowPanel.Children.Add(link);
        }
        else
        {
            rowPanel.Children.Add(label);
        }

        // Null or empty status adds no indicator, so the row ends at the label.
        if (!string.IsNullOrEmpty(row.Status))
        {
            rowPanel.Children.Add(BuildStatus(row.Status, row.StatusIsActive));
        }

        return rowPanel;
    }

    private static StackPanel BuildStatus(string status, bool isActive)
    {
        var activeBrush = Windows.UI.Color.FromArgb(255, 46, 160, 67);
        var idleBrush = Windows.UI.Color.FromArgb(255, 144, 144, 144);

        var panel = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 4,
            VerticalAlignment = VerticalAlignment.Center
        };
        panel.Children.Add(
            new Microsoft.UI.Xaml.Shapes.Ellipse
            {
                Width = 8,
                Height = 8,
                VerticalAlignment = VerticalAlignment.Center,
                Fill = new SolidColorBrush(isActive ? activeBrush : Colors.Transparent),
                Stroke = new SolidColorBrush(isActive ? activeBrush : idleBrush),
                StrokeThickness = 1
            });
        panel.Children.Add(
            new TextBlock
            {
                Text = status,
                FontSize = 10,
                VerticalAlignment = VerticalAlignment.Center,
                Foreground = new SolidColorBrush(isActive ? activeBrush : idleBrush)
            });
        return panel;
    }
}
