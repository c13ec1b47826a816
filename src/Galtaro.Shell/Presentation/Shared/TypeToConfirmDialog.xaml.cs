using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.Shared;

/// <summary>
/// Confirmation dialog requiring the user to type <see cref="ConfirmationWord"/> (default "YES").
/// </summary>
public sealed partial class TypeToConfirmDialog : ContentDialog
{
    public const string DefaultConfirmationWord = "YES";

    public string ConfirmationWord { get; }

    public TypeToConfirmDialog(
        string title,
        string message,
        string primaryButtonText = "Delete",
        string confirmationWord = DefaultConfirmationWord)
    {
        // Named elements such as MessageText and PromptText are null until InitializeComponent has
        // run.
        InitializeComponent();

        ConfirmationWord = confirmationWord;
        Title = title;
        PrimaryButtonText = primaryButtonText;
        MessageText.Text = message;
        PromptText.Text = $"Type {confirmationWord} to confirm";

        // ContentDialog is a pop-up island: initial focus inside its content doesn't
        // reliably reach a nested TextBox.
        EditorFocus.FocusWhenOpened(this, () => ConfirmBox);
    }

    /// <summary>
    /// The comparison is ordinal and case-sensitive, so "yes" does not enable the button when the
    /// word is "YES". Surrounding spaces are ignored.
    /// </summary>
    private void ConfirmBox_TextChanged(object sender, TextChangedEventArgs e) =>
        IsPrimaryButtonEnabled = string.Equals(
            ConfirmBox.Text.Trim(),
            ConfirmationWord,
            System.StringComparison.Ordinal);

    /// <summary>
    /// Shows the dialog and returns true if the user typed <see cref="ConfirmationWord"/> and clicked the primary button.
    /// </summary>
    public static async Task<bool> ConfirmAsync(
        XamlRoot xamlRoot,
        string title,
        string message,
        string primaryButtonText = "Delete",
        string confirmationWord = DefaultConfirmationWord)
    {
        var dialog = new TypeToConfirmDialog(title, message, primaryButtonText, confirmationWord)
        {
            XamlRoot = xamlRoot
        };
        var result = await dialog.ShowAsync();
        // Close and Cancel both return a non-Primary result, so they map to false.
        return result == ContentDialogResult.Primary;
    }
}
