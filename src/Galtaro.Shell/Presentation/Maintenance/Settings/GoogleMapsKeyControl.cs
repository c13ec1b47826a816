/*
 * Builds the parts of a settings panel for a map API key that the code creates by hand: per-item
 * usage rows, a checklist of setup steps, a link into the cloud console and an error bar. The
 * checklist reads shared state: the last key test in _lastTest and the text in OwnerBox.
 * BuildChecklist clears and rebuilds its panel, so it must run again after either of these changes
 * to show current marks. Launch failures and server messages end up in ErrorBar through ShowError.
 */
using System.Text.Json;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto.Geography;
using Galtaro.Shell;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Shell.Services.CustomControl;
using Windows.System;
using Thickness = Microsoft.UI.Xaml.Thickness;

namespace Galtaro.Shell.Presentation.Maintenance.Settings;

/// <summary>
/// The Google Maps API key: monthly usage, a setup checklist and a way into the console.
/// </summary>
public sealed partial class GoogleMapsKeyControl : UserControl, IClosableControl
{
    /// <summary>
    /// Returns a bordered four-column row. The percent cell turns the critical brush when the item
    /// is on pace for overage, and a tooltip on the border gives the full count against the free
    /// allowance.
    /// </summary>
    private static UIElement BuildUsageRow(GoogleUsageItemDto item, string featureLabel)
    {
        // Columns are the name, the GaltaroCRM count, the Legacy count and the percent of the
        // free allowance, in that order.
        Grid row = new Grid { ColumnSpacing = 12 };
        // Each row is its own grid, so the three fixed numeric widths keep the columns lined up
        // across separately built rows while the name column takes the rest.
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(80) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(80) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(110) });

        StackPanel label = new StackPanel { VerticalAlignment = VerticalAlignment.Center, Spacing = 1 };
        label.Children.Add(new TextBlock
        {
            Text = item.Name,
            Style = (Style)Application.Current.Resources["GaltaroBodyTextStyle"],
            TextWrapping = TextWrapping.Wrap,
        });
        // A null or empty feature label adds no second line.
        if (!string.IsNullOrEmpty(featureLabel))
        {
            label.Children.Add(new TextBlock
            {
                Text = featureLabel,
                Style = (Style)Application.Current.Resources["GaltaroSubtleTextStyle"],
            });
        }
        row.Children.Add(label);
        // "N0" gives group separators and no decimals in the current culture, for example 12345
        // becomes "12,345". The automation name adds the item and source, because a bare number
        // read aloud has no context.
        row.Children.Add(NumberCell(item.UnoCount.ToString("N0"), 1, $"{item.Name}, GaltaroCRM"));
        row.Children.Add(NumberCell(item.LegacyCount.ToString("N0"), 2, $"{item.Name}, Legacy"));

        TextBlock percent = NumberCell(GoogleUsageLine.FormatPercent(item.Percent), 3, $"{item.Name}, free allowance used");
        // The help text goes with the colour so the warning is not shown by colour alone.
        if (item.IsOnTrackForOverage)
        {
            percent.Foreground = ThemeBrush("SystemFillColorCriticalBrush");
            AutomationProperties.SetHelpText(percent, "On pace to pass the free allowance");
        }
        row.Children.Add(percent);

        Border border = new Border
        {
            Style = (Style)Application.Current.Resources["GaltaroListRowBorderStyle"],
            Child = row,
        };
        ToolTipService.SetToolTip(
            border,
            $"{item.Count:N0} of {item.FreeAllowance:N0} free this month ({item.UnoCount:N0} from GaltaroCRM, {item.LegacyCount:N0} from the Legacy app).");
        return border;
    }

    /// <summary>
    /// Only sets the column. The caller still has to add the cell to its grid.
    /// </summary>
    private static TextBlock NumberCell(string text, int column, string automationName)
    {
        TextBlock cell = new TextBlock
        {
            Text = text,
            HorizontalAlignment = HorizontalAlignment.Right,
            VerticalAlignment = VerticalAlignment.Center,
            Style = (Style)Application.Current.Resources["GaltaroBodyTextStyle"],
        };
        AutomationProperties.SetName(cell, automationName);
        Grid.SetColumn(cell, column);

        return cell;
    }

    private void BuildChecklist()
    {
        // Clearing first means repeated calls replace the rows and do not append them.
        ChecklistPanel.Children.Clear();

        // States is null when no test has run. FromStates then gives null, which shows as "Not
        // checked", not as a pass or fail.
        List<string>? states = _lastTest?.Apis.Select(a => a.State).ToList();

        bool? FromStates(Func<List<string>, bool> check) => states is null ? null : check(states);

        List<(string Title, string Detail, bool? Done)> items = new List<(string Title, string Detail, bool? Done)>
        {
            (
                "Billing is linked to the project",
                "Billing → link a billing account. Without it Google refuses every API.",
                FromStates(s => !s.Contains("BillingOff")))
        };

        // If no test has run or the test listed no APIs, the value is null, not AllWorking.
        items.Add((
            "Places API (New), Geocoding API and Routes API are enabled",
            "APIs & Services → Library. Directions API and Distance Matrix API aren't needed: Galtaro uses Routes API instead.",
            _lastTest is { Apis.Count: > 0 } ? _lastTest.AllWorking : null));

        // Fails if any API reported Restricted or KeyInvalid, for example the states ["OK",
        // "Restricted"] give false.
        items.Add((
            "The key is restricted to those APIs",
            "APIs & Services → Credentials → the key: API restrictions = the APIs above; Application restrictions = None (Galtaro calls Google from its servers).",
            FromStates(s => !s.Contains("Restricted") && !s.Contains("KeyInvalid"))));

        // Always null, so this row always shows "Not checked".
        items.Add((
            "Daily quota caps are set",
            "APIs & Services → Quotas: cap each API's requests per day so a busy month can't run past Google's free usage into a bill. Galtaro can't check this one.",
            null));

        // Never null. Owner text of only whitespace counts as not done.
        items.Add((
            "The owning account is recorded",
            "Enter it above, so whoever supports this key next knows whose console to sign in to.",
            OwnerBox.Text.Trim().Length > 0));

        foreach ((string title, string detail, bool? done) in items)
        {
            ChecklistPanel.Children.Add(BuildChecklistRow(title, detail, done));
        }
    }

    /// <summary>
    /// Maps the tri-state to a glyph, a theme brush and words. The words become the icon's
    /// automation name, so the state can be read without seeing the glyph.
    /// </summary>
    private static UIElement BuildChecklistRow(string title, string detail, bool? done)
    {
        (string Glyph, string Brush, string Words) mark = done switch
        {
            true  => ("\uE73E", "SystemFillColorSuccessBrush", "Done"),
            false => ("\uE711", "SystemFillColorCriticalBrush", "Not done"),
            _     => ("\uE9CE", "TextFillColorSecondaryBrush", "Not checked"),
        };

        Grid row = new Grid { ColumnSpacing = 10 };
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

        // Top alignment with a 3-pixel top margin keeps the icon beside the title's first line
        // when the text wraps.
        FontIcon icon = new FontIcon
        {
            Glyph = mark.Glyph,
            FontSize = 14,
            FontFamily = (FontFamily)Application.Current.Resources["SymbolThemeFontFamily"],
            Foreground = ThemeBrush(mark.Brush),
            VerticalAlignment = VerticalAlignment.Top,
            Margin = new Thickness(0, 3, 0, 0),
        };
        AutomationProperties.SetName(icon, mark.Words);
        row.Children.Add(icon);

        StackPanel text = new StackPanel { Spacing = 1 };
        text.Children.Add(new TextBlock
        {
            Text = title,
            Style = (Style)Application.Current.Resources["GaltaroBodyTextStyle"],
            TextWrapping = TextWrapping.Wrap,
        });
        text.Children.Add(new TextBlock
        {
            Text = detail,
            Style = (Style)Application.Current.Resources["GaltaroSubtleTextStyle"],
            TextWrapping = TextWrapping.Wrap,
        });
        Grid.SetColumn(text, 1);
        row.Children.Add(text);

        return row;
    }

    /// <summary>
    /// Opens the Maps APIs page of the Google Cloud console, preselecting the
    /// project number and the owning account when they are given.
    /// </summary>
    private async void Console_Click(object sender, RoutedEventArgs e)
    {
        // Exceptions are caught here because one left unhandled in an async void handler would go
        // to the synchronization context and could end the app.
        try
        {
            await Launcher.LaunchUriAsync(ConsoleUri(ProjectBox.Text.Trim(), OwnerBox.Text.Trim()));
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }
    }

    /// <summary>
    /// Adds the project only when it is non-empty and all ASCII digits, and the account only when
    /// it contains '@', escaped. For example, ("123", "") gives "?project=123", while ("12a", "")
    /// gives no query string at all.
    /// </summary>
    internal static Uri ConsoleUri(string projectNumber, string ownerEmail)
    {
        List<string> queries = new List<string>();
        if (projectNumber.Length > 0 && projectNumber.All(char.IsAsciiDigit)) queries.Add($"project={projectNumber}");
        if (ownerEmail.Contains('@')) queries.Add($"authuser={Uri.EscapeDataString(ownerEmail)}");

        string query = queries.Count == 0 ? string.Empty : "?" + string.Join("&", queries);
        return new Uri("https://console.cloud.google.com/google/maps-apis/api-list" + query);
    }

    /// <summary>
    /// Unquotes content that is a JSON string literal and falls back to the trimmed text. For
    /// example, "\"Key invalid\"" becomes Key invalid, and an unterminated literal such as "\"abc"
    /// fails to parse and comes back trimmed but still quoted.
    /// </summary>
    private static string ServerMessage(string content)
    {
        string trimmed = content.Trim();
        if (trimmed.StartsWith('"'))
        {
            try
            {
                using JsonDocument document = JsonDocument.Parse(trimmed);
                return document.RootElement.GetString() ?? trimmed;
            }
            catch (JsonException)
            {
            }
        }
        return trimmed;
    }

    private static Brush ThemeBrush(string key)
    {
        // Falls back to gray when the key is missing or is not a Brush, so a missing theme
        // resource does not throw.
        return Application.Current.Resources.TryGetValue(key, out object value) && value is Brush brush
            ? brush
            : new SolidColorBrush(Colors.Gray);
    }

    private void ShowError(string message)
    {
        // The message is set before the bar opens, so it never shows stale text.
        ErrorBar.Message = message;
        ErrorBar.IsOpen = true;
    }
}
