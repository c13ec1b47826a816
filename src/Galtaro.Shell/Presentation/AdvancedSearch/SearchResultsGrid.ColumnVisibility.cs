using System.Net.Http.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Uno.Toolkit.UI;
using WinUI.TableView;
using Galtaro.Api.Client;
using Galtaro.Data.Dto.Search;
using Galtaro.Data.Dto.Companies;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.Maintenance;
using Galtaro.Data.Dto.Products.Search;
using Galtaro.Data.Dto.Orders.Enums;
using Galtaro.Data.Dto.Products.Enums;
using Galtaro.Shell.Models;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

/// <summary>
/// Results grid for the detailed search; the user can choose which of its columns show.
/// </summary>
public sealed partial class SearchResultsGrid : UserControl
{
    /// <summary>
    /// Shows the column visibility picker and rebuilds the grid. Hidden columns drop
    /// out of both the grid and any export.
    /// </summary>
    private async Task ShowColumnVisibilityAsync()
    {
        // With no columns there is nothing to pick, so the dialog is never shown.
        if (_columns.Count == 0)
        {
            return;
        }

        StackPanel panel = new() { Spacing = 4 };
        List<(string Header, CheckBox Box)> boxes = [];

        // Each box answers to the header it names, so the picker opens with the
        // hidden columns already unticked.
        foreach (SearchColumn column in _columns)
        {
            // Columns without a header get no box, so the picker never changes them and their
            // hidden state stays as it was.
            if (string.IsNullOrWhiteSpace(column.Header))
            {
                continue;
            }

            CheckBox band = new()
            {
                Content = column.Header,
                IsChecked = !_hidden.Contains(column.Header),
                MinWidth = 220,
                FontWeight = column.Kind == SearchColumnKind.Band ? FontWeights.SemiBold : FontWeights.Normal,
            };
            boxes.Add((column.Header, band));
            panel.Children.Add(band);

            // Only bands carry sub-fields; a plain column ends after its own box.
            if (column.Kind != SearchColumnKind.Band)
            {
                continue;
            }

            List<CheckBox> childBoxes = [];

            // Each child shows its readable title but owns its own hide entry.
            foreach (SearchColumn child in column.Children)
            {
                CheckBox sub = new()
                {
                    Content = child.TitleText,
                    IsChecked = !_hidden.Contains(child.Header),
                    MinWidth = 200,
                    Margin = new Thickness(24, 0, 0, 0),

                    // A sub-field follows its band: it can only be switched while
                    // the band is ticked.
                    IsEnabled = band.IsChecked == true,
                };
                childBoxes.Add(sub);

                // A sub-field is keyed by its Header, not by the TitleText it shows, so its hidden
                // entry survives a title that differs or repeats.
                boxes.Add((child.Header, sub));
                panel.Children.Add(sub);
            }

            // These handlers only change whether sub-fields can be switched; a sub-field keeps its
            // tick while its band is unticked.
            band.Checked += (_, _) => { foreach (CheckBox sub in childBoxes) { sub.IsEnabled = true; } };
            band.Unchecked += (_, _) => { foreach (CheckBox sub in childBoxes) { sub.IsEnabled = false; } };
        }

        panel.Children.Add(new TextBlock
        {
            Text = "Hidden columns are left out of exports too.",
            FontSize = 12,
            Opacity = 0.7,
            TextWrapping = TextWrapping.Wrap,
            Margin = new Thickness(0, 10, 0, 0),
        });

        ContentDialog dialog = new()
        {
            Title = "Choose columns",
            Content = new ScrollViewer { Content = panel, MaxHeight = 420 },
            PrimaryButtonText = "OK",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = XamlRoot,
        };

        // Follow the app's own theme setting so the dialog matches the rest of the app.
        Services.Theming.IUiAppThemeService? themes = ServiceLocator.GetService<Services.Theming.IUiAppThemeService>();

        if (themes is not null)
        {
            dialog.RequestedTheme = themes.CurrentElementTheme;
        }

        // Cancel, or closing the dialog any other way, leaves the hidden set untouched.
        if (await dialog.ShowAsync() != ContentDialogResult.Primary)
        {
            return;
        }

        // The set is rebuilt from every box rather than patched, so an unticked box is hidden even
        // when its band stays ticked.
        _hidden.Clear();

        foreach ((string header, CheckBox box) in boxes)
        {
            if (box.IsChecked != true)
            {
                _hidden.Add(header);
            }
        }

        // The grid is rebuilt before listeners hear of the change and before saving, so they see
        // the new columns even if saving fails.
        BuildColumns();
        ColumnVisibilityChanged?.Invoke(this, EventArgs.Empty);
        await SaveHiddenAsync();
    }
}
