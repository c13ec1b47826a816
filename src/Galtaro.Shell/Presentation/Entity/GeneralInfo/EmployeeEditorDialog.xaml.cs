using System.Runtime.CompilerServices;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

/// <summary>A small modal dialog to edit a single employee record (Name / Parent Name).</summary>
public sealed partial class EmployeeEditorDialog : ContentDialog
{
    private readonly EmployeeCardDto _existing;
    private readonly string _focusField;

    /// <summary>Shows the dialog prefilled from <paramref name="existing"/>; returns the edited
    /// copy, or null if cancelled. <paramref name="focusField"/> is "Name" or "ParentName".</summary>
    public static async Task<EmployeeCardDto?> ShowAsync(XamlRoot xamlRoot, EmployeeCardDto existing, string? focusField = null)
    {
        var dialog = new EmployeeEditorDialog(existing, focusField ?? "Name") { XamlRoot = xamlRoot };
        var result = await dialog.ShowAsync();
        // Cancel, Escape and any other non-primary result all return null.
        if (result != ContentDialogResult.Primary) return null;
        // A blank or whitespace-only name keeps the existing one, but a blank parent name is
        // stored as null. All other fields are carried over from the existing record.
        return existing with
        {
            Name = string.IsNullOrWhiteSpace(dialog.NameBox.Text) ? existing.Name : dialog.NameBox.Text,
            ParentName = string.IsNullOrWhiteSpace(dialog.ParentNameBox.Text) ? null : dialog.ParentNameBox.Text,
        };
    }

    private string _baseline = string.Empty;

    public EmployeeEditorDialog(EmployeeCardDto existing, string focusField)
    {
        InitializeComponent();
        _existing = existing;
        _focusField = focusField;
        NameBox.Text = existing.Name ?? string.Empty;
        ParentNameBox.Text = existing.ParentName ?? string.Empty;
        // The baseline is taken after prefilling, so Save stays disabled until the text differs
        // from the loaded values.
        _baseline = CurrentSignature();
        IsPrimaryButtonEnabled = false;   // enabled only when a field actually differs from Existing
        Opened += OnOpened;
    }

    /// <summary>
    /// Focus is set on Opened, once the dialog is showing. Any value other than "ParentName"
    /// focuses the name box.
    /// </summary>
    private void OnOpened(ContentDialog sender, ContentDialogOpenedEventArgs args)
        => (_focusField == "ParentName" ? (Control)ParentNameBox : NameBox).Focus(FocusState.Programmatic);

    private static string Signature(string name, string parentName) => string.Join("|", name, parentName);

    private string CurrentSignature() => Signature(NameBox.Text ?? string.Empty, ParentNameBox.Text ?? string.Empty);

    /// <summary>
    /// Editing a field back to its original text disables Save again.
    /// </summary>
    private void OnFieldChanged(object sender, TextChangedEventArgs e)
        => IsPrimaryButtonEnabled = CurrentSignature() != _baseline;
}
