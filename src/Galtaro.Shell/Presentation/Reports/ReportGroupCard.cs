/*
 * Builds a bordered card for one report group: a bold title, then one hyperlink per report holding
 * its name and a dimmed description. The content is thrown away and rebuilt each time DataContext
 * changes, so the card follows whatever group it is given. Each description's visibility is bound
 * to its own tile's ShowDescription, so descriptions can appear or disappear without a rebuild.
 */
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.Reports;

/// <summary>
/// A card for one <see cref="ReportGroupVm"/> (its DataContext): the group title and a link per report.
/// Clicking a report raises <see cref="ReportSelected"/> with its code.
/// </summary>
public sealed partial class ReportGroupCard : UserControl
{
    /// <summary>
    /// Created once and placed inside the border by the constructor; Build only clears and refills
    /// its children, so the border and its brushes survive every rebuild.
    /// </summary>
    private readonly StackPanel _panel = new() { Spacing = 4 };

    public ReportGroupCard()
    {
        Content = new Border
        {
            Padding = new Thickness(12),
            CornerRadius = new CornerRadius(8),
            BorderThickness = new Thickness(1),
            Child = _panel,
        };
        // The theme brushes are looked up with TryGetValue, so a missing resource leaves the
        // border without a background or stroke instead of throwing.
        if (Application.Current.Resources.TryGetValue("CardBackgroundFillColorDefaultBrush", out var background))
            ((Border)Content).Background = background as Microsoft.UI.Xaml.Media.Brush;
        if (Application.Current.Resources.TryGetValue("CardStrokeColorDefaultBrush", out var stroke))
            ((Border)Content).BorderBrush = stroke as Microsoft.UI.Xaml.Media.Brush;

        // This is the only trigger for Build, so later edits to the group's Title or Reports show
        // up only when DataContext changes.
        DataContextChanged += (_, _) => Build();
    }

    public event EventHandler<string>? ReportSelected;

    private void Build()
    {
        _panel.Children.Clear();
        // Clearing first means a null or non-group context leaves an empty card rather than the
        // previous group's links.
        if (DataContext is not ReportGroupVm group) return;

        _panel.Children.Add(new TextBlock
        {
            Text = group.Title,
            FontWeight = FontWeights.SemiBold,
            Margin = new Thickness(0, 0, 0, 4),
        });

        foreach (var tile in group.Reports)
        {
            var name = new TextBlock { Text = tile.Name, TextWrapping = TextWrapping.Wrap };
            var description = new TextBlock
            {
                Text = tile.Description,
                TextWrapping = TextWrapping.Wrap,
                Opacity = 0.7,
                DataContext = tile,
            };
            // The binding has no Source, so it resolves against the description's own DataContext,
            // which is set to the tile above; ReportTileVm raises PropertyChanged for
            // ShowDescription, so the description toggles in place.
            description.SetBinding(VisibilityProperty, new Binding
            {
                Path = new PropertyPath(nameof(ReportTileVm.ShowDescription)),
                Converter = new BoolToVisibilityConverter(),
            });

            var link = new HyperlinkButton
            {
                Content = new StackPanel { Children = { name, description } },
                HorizontalAlignment = HorizontalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Left,
                Padding = new Thickness(4, 2, 4, 2),
            };
            // Each click handler captures this iteration's code, so a click reports the report its
            // link was built for.
            var code = tile.ReportCode;
            link.Click += (_, _) => ReportSelected?.Invoke(this, code);
            _panel.Children.Add(link);
        }
    }
}
