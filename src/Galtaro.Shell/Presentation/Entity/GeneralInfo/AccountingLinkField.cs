/*
 * Shows a stored accounting ID and lets the user mark it for unlinking without changing it. Load
 * sets the ID and resets the pending flag, the button click flips that flag, and Refresh redraws
 * all controls from these two values.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public sealed partial class AccountingLinkField : UserControl
{
    private string? _accountingId;

    public AccountingLinkField()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Fires when the user toggles the pending clear.
    /// </summary>
    public event System.EventHandler? ClearPendingChanged;

    public bool IsClearPending { get; private set; }

    public Control FocusTarget =>
        ClearButton.IsEnabled ? ClearButton : IdBox;

    public void Load(string? accountingId)
    {
        // Blank or whitespace IDs are stored as null, so the clear button stays disabled for them.
        _accountingId = string.IsNullOrWhiteSpace(accountingId) ? null : accountingId;
        // Loading a new value drops any pending clear left over from the previous one.
        IsClearPending = false;
        Refresh();
    }

    private void OnClearClick(object sender, RoutedEventArgs e)
    {
        IsClearPending = !IsClearPending;
        Refresh();
        // Raised after Refresh, so handlers see the updated controls and flag.
        ClearPendingChanged?.Invoke(this, System.EventArgs.Empty);
    }

    private void Refresh()
    {
        IdBox.Text = IsClearPending ? string.Empty : _accountingId ?? string.Empty;
        IdBox.PlaceholderText = IsClearPending ? "Will be unlinked on Save" : "Not linked";
        ClearButton.Content = IsClearPending ? "Undo" : "Clear QuickBooks link";
        // Stays enabled while a clear is pending, so the same button works as Undo.
        ClearButton.IsEnabled = _accountingId != null;
        PendingNote.Visibility = IsClearPending ? Visibility.Visible : Visibility.Collapsed;
    }
}
