using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto.Corkboard;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.Corkboard;

/// <summary>
/// One "which users" choice. Two shapes, same list: send a card to ONE other user (it
/// leaves the pinner's board), or share it with MANY (it stays put, and hangs on the other boards
/// too).
/// </summary>
public sealed partial class CorkboardUserPickerDialog : ContentDialog
{
    private readonly bool _many;
    private readonly List<(CorkboardUserDto User, ToggleButton Row)> _rows = new();

    // The chosen set when the dialog opens (the server's sharedWith) — the Share button is dead
    // until Chosen differs from THIS, not from empty: a card already hanging on 4 boards shouldn't
    // be "sendable" just because every box is ticked. Empty for send-to-one, where "a person" is
    // itself the change and a card has no second place it already hangs.
    private string _baseline = string.Empty;

    private CorkboardUserPickerDialog(bool many, IReadOnlyList<CorkboardUserDto> users, IReadOnlyCollection<int> selected)
    {
        this.InitializeComponent();
        _many = many;

        // Rows are sorted by name using the same culture-aware, case-insensitive rule as the
        // filter, which keeps display order and matching consistent.
        foreach (var dto in users.OrderBy(u => u.Name, StringComparer.CurrentCultureIgnoreCase))
        {
            ToggleButton row = many
                ? new CheckBox { Content = dto.Name, IsChecked = selected.Contains(dto.EntityId) }
                : new RadioButton { Content = dto.Name, GroupName = "CorkboardSendTo" };

            row.HorizontalAlignment = HorizontalAlignment.Stretch;
            // The automation id carries the entity id, so duplicate display names still give
            // distinct ids.
            AutomationProperties.SetAutomationId(row, $"CorkPickerUser{dto.EntityId}");
            AutomationProperties.SetName(row, dto.Name);
            row.Checked += (_, _) => RecomputeDirty();
            row.Unchecked += (_, _) => RecomputeDirty();

            _rows.Add((dto, row));
            UsersPanel.Children.Add(row);
        }

        if (users.Count == 0)
        {
            SearchBox.Visibility = Visibility.Collapsed;
            EmptyText.Text = "No one else can use the Corkboard yet. An administrator grants it to a role under Security.";
            EmptyText.Visibility = Visibility.Visible;
        }
        else if (users.Count <= 6)
        {
            // A search box with six names in it is chrome for the sake of chrome.
            SearchBox.Visibility = Visibility.Collapsed;
        }

        // The baseline has to be taken after the rows exist, or it would always be empty. For
        // sending it is always empty, because no radio button starts checked.
        _baseline = Signature();
        // Row creation with IsChecked already set raises no Checked event, so the button is
        // switched off here explicitly.
        IsPrimaryButtonEnabled = false;

        if (SearchBox.Visibility == Visibility.Visible)
        {
            EditorFocus.FocusWhenOpened(this, () => SearchBox);
        }
    }

    /// <summary>Who is ticked right now. One-to-one: at most one.</summary>
    private IEnumerable<int> Chosen => _rows.Where(r => r.Row.IsChecked == true).Select(r => r.User.EntityId);

    private string Signature() => string.Join(",", Chosen.OrderBy(id => id));

    private void RecomputeDirty()
    {
        // Sharing is enabled only when the ticked set differs from the set it opened with,
        // compared as sorted ids, so re-ticking a box someone just cleared disables it again.
        // Sending is enabled as soon as anyone is ticked.
        IsPrimaryButtonEnabled = _many ? Signature() != _baseline : Chosen.Any();
    }

    private void SearchBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        var term = SearchBox.Text.Trim();
        var anyShown = false;

        foreach (var (user, row) in _rows)
        {
            // An empty or all-space term shows every row. Rows hidden by the filter keep their
            // checked state and still count in Chosen.
            var show = term.Length == 0 || user.Name.Contains(term, StringComparison.CurrentCultureIgnoreCase);
            row.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
            anyShown |= show;
        }

        // This overwrites the "no one else" message, but the search box only appears when there
        // are more than six users, so that message is never visible at the same time.
        EmptyText.Text = "No one matches.";
        EmptyText.Visibility = anyShown ? Visibility.Collapsed : Visibility.Visible;
    }

    /// <summary>Which one user to send the card to, or <c>null</c> if the pinner backed out.</summary>
    public static async Task<CorkboardUserDto?> PickOneAsync(
        XamlRoot xamlRoot,
        IReadOnlyList<CorkboardUserDto> users,
        string cardTitle)
    {
        var dialog = new CorkboardUserPickerDialog(false, users, Array.Empty<int>())
        {
            XamlRoot = xamlRoot
        };
        dialog.TitleText.Text = "Send to";
        dialog.ExplainText.Text = $"\"{cardTitle}\" leaves your board and lands on theirs.";
        dialog.PrimaryButtonText = "Send";

        var result = await dialog.ShowAsync();

        // Send is enabled only while a radio button is checked, so after Primary this finds a row.
        // FirstOrDefault on the tuple would otherwise give a null User.
        return result != ContentDialogResult.Primary
            ? null
            : dialog._rows.FirstOrDefault(r => r.Row.IsChecked == true).User;
    }

    /// <summary>
    /// Who the card ends up on, or <c>null</c> if they backed out. Every user it's already shared
    /// with stays in the result — switching them off is how the pinner takes it back.
    /// </summary>
    public static async Task<List<int>?> PickManyAsync(
        XamlRoot xamlRoot,
        IReadOnlyList<CorkboardUserDto> users,
        IReadOnlyCollection<int> sharedWith,
        string cardTitle)
    {
        var dialog = new CorkboardUserPickerDialog(true, users, sharedWith)
        {
            XamlRoot = xamlRoot
        };
        dialog.TitleText.Text = "Share with";
        dialog.ExplainText.Text = $"\"{cardTitle}\" stays on your board and also hangs on theirs. They can log notes on it; only you can change it.";
        dialog.PrimaryButtonText = "Share";

        var result = await dialog.ShowAsync();

        // The full ticked set is returned, not the difference from the baseline. An unticked user
        // missing from it is how sharing is withdrawn.
        return result != ContentDialogResult.Primary ? null : dialog.Chosen.ToList();
    }
}
