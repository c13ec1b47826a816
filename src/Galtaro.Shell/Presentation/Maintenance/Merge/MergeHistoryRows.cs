using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.Maintenance.Merge;

/// <summary>Builds one row of a merge history (merges or undone merges) — the entity name and timing,
/// with an inline confirmed Undo.</summary>
public static class MergeHistoryRows
{
    /// <summary>
    /// ConfirmUndo compares the button content against this exact text, so the armed label and the
    /// confirm check must stay identical.
    /// </summary>
    private const string ConfirmText = "Yes, undo";

    public static FrameworkElement Row(string title, DateTime mergeTime, string? mergedBy,
        DateTime? undoTime, Func<Button, Task>? undo, string? kind = null)
    {
        var row = new Grid { ColumnSpacing = 8 };
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var text = new StackPanel();
        if (kind is not null)
            text.Children.Add(new TextBlock { Text = kind.ToUpperInvariant(), FontSize = 11, Opacity = 0.7, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold });
        text.Children.Add(new TextBlock { Text = title, TextWrapping = TextWrapping.Wrap, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold });
        // The "by" part is left out when mergedBy is null or blank, e.g. "3/4/2025 2:05 PM by Ann"
        // versus only the time.
        var sub = $"{mergeTime:g}{(string.IsNullOrWhiteSpace(mergedBy) ? "" : " by " + mergedBy)}";
        if (undoTime is not null) sub += $" · undone {undoTime:g}";
        text.Children.Add(new TextBlock { Text = sub, Opacity = 0.7, TextWrapping = TextWrapping.Wrap });
        row.Children.Add(text);

        // Rows without an undo callback show no button, so the star column takes the whole width.
        if (undo is not null)
        {
            var undoButton = new Button { Content = "Undo", VerticalAlignment = VerticalAlignment.Center };
            // The button itself is passed so the callback can arm it, disable it or reset it
            // through ConfirmUndo and ResetUndo.
            undoButton.Click += async (_, _) => await undo(undoButton);
            Grid.SetColumn(undoButton, 1);
            row.Children.Add(undoButton);
        }
        return row;
    }

    /// <summary>Click once to arm (the button reads "Yes, undo"), click again to confirm. Returns true
    /// on the confirming click.</summary>
    public static bool ConfirmUndo(Button button)
    {
        // A second click while armed confirms; any other content arms the button and asks for one
        // more click.
        if (button.Content as string == ConfirmText) return true;
        button.Content = ConfirmText;
        return false;
    }

    /// <summary>Resets an armed undo button back to its idle state (e.g. after a failed/abandoned undo).</summary>
    public static void ResetUndo(Button button)
    {
        button.Content = "Undo";
        button.IsEnabled = true;
    }
}
