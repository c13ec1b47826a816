using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.Maintenance.Lookups;

/// <summary>
/// A lazily-filled checkbox list for the detail pane's multi-value link
/// fields. The list is built only once its options arrive (Fill) — no
/// in-pane search row.
/// </summary>
internal sealed class MultiPickerPanel : StackPanel
{
    /// <summary>
    /// Ids are kept beside their boxes so SelectedIds reads the checked state straight from the
    /// controls in display order, without parsing content.
    /// </summary>
    private readonly List<(CheckBox Box, int Id)> _boxes = new();

    public MultiPickerPanel(string label)
    {
        Spacing = 4;
        Children.Add(new TextBlock { Text = label, Margin = new Thickness(0, 0, 0, 4) });
    }

    public bool IsFilled { get; private set; }

    /// <summary>Fires when a check box is toggled.</summary>
    public event Action? Changed;

    public void Fill(IReadOnlyList<LookupPickerItem> items, ISet<int> selected, string emptyText)
    {
        foreach (LookupPickerItem item in items)
        {
            // Items without an id get no box, so they can never be selected or reported.
            if (item.Id is not int id)
            {
                continue;
            }

            var box = new CheckBox
            {
                Content = item.Name,
                IsChecked = selected.Contains(id),
                MinWidth = 0,
                Padding = new Thickness(8, 0, 0, 0),
            };
            AutomationProperties.SetName(
                box,
                item.Name);
            // Both events report, so every toggle in either direction fires Changed.
            box.Checked += (_, _) => Changed?.Invoke();
            box.Unchecked += (_, _) => Changed?.Invoke();
            _boxes.Add((box, id));
            Children.Add(box);
        }

        // The note appears only when no box was added, including when every item lacked an id;
        // blank text adds nothing.
        if (_boxes.Count == 0 && !string.IsNullOrWhiteSpace(emptyText))
        {
            // Caption-styled small label for the empty state.
            var emptyLabel = new TextBlock
            {
                Text = emptyText,
                // A small empty-state note must wrap, not widen the
                // fixed-width form column that is shared with the inputs.
                TextWrapping = TextWrapping.Wrap,
                MaxWidth = 360,
                HorizontalAlignment = HorizontalAlignment.Left
            };
            // If the caption style resource is absent or not a Style, the label keeps default
            // styling.
            if (Application.Current.Resources.TryGetValue(
                    "GaltaroCaptionTextStyle",
                    out object? captionStyle) &&
                captionStyle is Style captionTextStyle)
            {
                emptyLabel.Style = captionTextStyle;
            }

            Children.Add(emptyLabel);
        }

        // Signature returns "~" until this point, so an unfilled panel never looks like an empty
        // selection; an empty selection yields "".
        IsFilled = true;
    }

    /// <summary>The checked ids, in the list's display order.</summary>
    public List<int> SelectedIds() => _boxes.Where(b =>
            b.Box.IsChecked == true)
        .Select(b => b.Id)
        .ToList();

    /// <summary>An order-insensitive fingerprint of the checked ids.</summary>
    public string Signature() => IsFilled
        ? string.Join(",", SelectedIds().OrderBy(i => i)
            .Select(i => i.ToString(System.Globalization.CultureInfo.InvariantCulture)))
        : "~";
}
