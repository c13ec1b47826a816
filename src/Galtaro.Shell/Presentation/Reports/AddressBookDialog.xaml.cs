/*
 * Presents saved customer contacts and employees as checkbox lists grouped under headers. It
 * passes the checked recipients to a caller-supplied callback for the To, Cc or Bcc field. The
 * constructor builds one section per non-empty list, and each check change re-evaluates whether
 * the add buttons are enabled. Adding clears every check and reports a count. The search box hides
 * rows and whole sections that don't match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Reporting;
using Windows.Foundation;

namespace Galtaro.Shell.Presentation.Reports;

public sealed partial class AddressBookDialog : ContentDialog
{
    /// <summary>
    /// Called once per add with the target field and the checked recipients, in display order.
    /// </summary>
    private readonly Action<RecipientField, IReadOnlyList<EmailRecipientDto>> _add;
    /// <summary>
    /// Every checkbox paired with its recipient, across both sections in display order; Checked and
    /// UpdateButtons read it.
    /// </summary>
    private readonly List<(CheckBox Box, EmailRecipientDto Value)> _rows = new();
    private readonly List<(TextBlock Header, List<CheckBox> Boxes)> _sections = new();
    public AddressBookDialog(IReadOnlyList<EmailRecipientDto> contacts, IReadOnlyList<EmailRecipientDto> employees, Action<RecipientField, IReadOnlyList<EmailRecipientDto>> add)
    {
        InitializeComponent();
        _add = add;
        AddSection("Customer", contacts);
        AddSection("Employees", employees);
        // With both lists empty, only the placeholder shows and search is disabled, so the add
        // buttons stay disabled.
        if (_rows.Count == 0)
        {
            PeoplePanel.Children.Add(new TextBlock { Text = "No saved addresses.", Opacity = .75 });
            SearchBox.IsEnabled = false;
        }
        UpdateButtons();
    }
    private void AddSection(string title, IReadOnlyList<EmailRecipientDto> people)
    {
        if (people.Count == 0) return;
        // Only the second and later headers get a top margin of 12, so the first section starts
        // flush.
        var header = new TextBlock
        {
            Text = title,
            Style = (Style)Application.Current.Resources["GaltaroSectionHeaderTextStyle"],
            Margin = new Thickness(0, _sections.Count == 0 ? 0 : 12, 0, 4)
        };
        PeoplePanel.Children.Add(header);
        var boxes = new List<CheckBox>();
        foreach (var person in people)
        {
            // The search filter reads the recipient back from Tag.
            var box = new CheckBox { Content = person.ToString(), Tag = person };
            AutomationProperties.SetName(box, person.ToString());
            box.Checked += (_, _) => UpdateButtons();
            box.Unchecked += (_, _) => UpdateButtons();
            PeoplePanel.Children.Add(box);
            boxes.Add(box);
            _rows.Add((box, person));
        }
        _sections.Add((header, boxes));
    }
    private List<EmailRecipientDto> Checked() => _rows
        .Where(r => r.Box.IsChecked == true)
        .Select(r => r.Value)
        .ToList();
    private void UpdateButtons() =>
        AddToButton.IsEnabled = AddCcButton.IsEnabled = AddBccButton.IsEnabled = _rows.Any(r => r.Box.IsChecked == true);
    private void AddTo_Click(object sender, RoutedEventArgs e) => Add(RecipientField.To);
    private void AddCc_Click(object sender, RoutedEventArgs e) => Add(RecipientField.Cc);
    private void AddBcc_Click(object sender, RoutedEventArgs e) => Add(RecipientField.Bcc);
    private void Add(RecipientField field)
    {
        var selected = Checked();
        if (selected.Count == 0) return;
        _add(field, selected);
        // Each uncheck raises Unchecked, so the buttons end up disabled again.
        foreach (var row in _rows) row.Box.IsChecked = false;
        StatusText.Text = $"Added {selected.Count} to {field}.";
    }
    private void SearchBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        var filter = SearchBox.Text.Trim();
        foreach (var section in _sections)
        {
            var visible = false;
            foreach (var box in section.Boxes)
            {
                var value = (EmailRecipientDto)box.Tag;
                // An empty or whitespace-only filter shows everything; otherwise Email or Name
                // must contain it, ignoring case, so "ann" matches "Anna". A null Name never
                // matches.
                var match = filter.Length == 0 ||
                    value.Email.Contains(filter, StringComparison.OrdinalIgnoreCase) ||
                    (value.Name?.Contains(filter, StringComparison.OrdinalIgnoreCase) ?? false);
                box.Visibility = match ? Visibility.Visible : Visibility.Collapsed;
                visible |= match;
            }
            // A header is collapsed when none of its boxes match.
            section.Header.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
