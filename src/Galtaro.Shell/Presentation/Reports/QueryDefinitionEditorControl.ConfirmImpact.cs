/*
 * Shows a modal dialog that lists each report a pending query change would break, with that
 * report's problems shown as bullets under its name. It returns true only when the user picks
 * "Save anyway". Cancel, or any other way of closing the dialog, returns false.
 */
using System.Text.Json;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Components.Primitives;
using Galtaro.Data.Dto.Querying;

namespace Galtaro.Shell.Presentation.Reports;

public sealed partial class QueryDefinitionEditorControl : UserControl
{
    /// <summary>
    /// The dialog borrows this control's XamlRoot, so the control must already be in a live visual
    /// tree when this is awaited.
    /// </summary>
    private async Task<bool> ConfirmImpact(QueryImpact impact)
    {
        StackPanel panel = new StackPanel
        {
            Spacing = 10,
            MaxWidth = 560,
        };
        // Exactly one breaking report gets the singular wording. Any other count takes the plural
        // form, so 3 breaking reports out of 7 reads "breaks 3 of the 7 reports".
        panel.Children.Add(new TextBlock
        {
            Text = impact.Breaking.Count == 1
                ? "This change breaks a report that uses this query:"
                : $"This change breaks {impact.Breaking.Count} of the {impact.Consumers.Count} reports that use this query:",
            TextWrapping = TextWrapping.Wrap,
        });
        foreach (QueryConsumerImpact breaking in impact.Breaking)
        {
            // Each report gets its own tight stack, with a spacing of 2, so its name and problem
            // bullets stay visually grouped inside the wider spacing of 10 between reports.
            StackPanel entry = new StackPanel { Spacing = 2 };
            entry.Children.Add(new TextBlock
            {
                Text = breaking.Consumer.Name,
                FontWeight = FontWeights.SemiBold,
                TextWrapping = TextWrapping.Wrap,
            });
            foreach (string problem in breaking.Problems)
            {
                entry.Children.Add(new TextBlock
                {
                    Text = "• " + problem,
                    TextWrapping = TextWrapping.Wrap,
                    Opacity = 0.85,
                });
            }
            panel.Children.Add(entry);
        }
        panel.Children.Add(new TextBlock
        {
            Text = "Saving does not change those reports — their layouts will need fixing afterwards.",
            TextWrapping = TextWrapping.Wrap,
            Opacity = 0.7,
        });

        // The ScrollViewer caps the content at 420 high, so a long list scrolls inside the dialog
        // instead of stretching it. Making Close the default button means pressing Enter cancels
        // rather than saves.
        ContentDialog dialog = new ContentDialog
        {
            XamlRoot = XamlRoot,
            Title = "This change breaks reports",
            Content = new ScrollViewer
            {
                Content = panel,
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                MaxHeight = 420,
            },
            PrimaryButtonText = "Save anyway",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close,
        };
        // The shared dialog style is applied only if that resource exists and really is a Style.
        // Otherwise the dialog keeps its built-in look.
        if (Application.Current.Resources.TryGetValue("DefaultContentDialogStyle", out object style)
            && style is Style contentDialogStyle)
        {
            dialog.Style = contentDialogStyle;
        }
        return await dialog.ShowAsync() == ContentDialogResult.Primary;
    }
}
