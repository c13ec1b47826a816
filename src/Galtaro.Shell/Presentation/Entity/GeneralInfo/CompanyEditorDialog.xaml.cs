/*
 * Enables the dialog's primary button only while the name in NameBox differs from a stored
 * baseline, and recomputes that comparison on every text change.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;


namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public sealed partial class CompanyEditorDialog : ContentDialog
{
    /// <summary>
    /// Compared against the current signature; while it is empty, any typed name enables the
    /// primary button.
    /// </summary>
    private string _baseline = string.Empty;

    public CompanyEditorDialog()
    {
        this.InitializeComponent();
        this.Loaded += OnLoaded;
    }

    [SuppressMessage("Minor Bug", "CA1031:Do not catch general exception types", Justification = "<Pending>")]
    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
    }

    /// <summary>
    /// With one argument, Join inserts no separator, so "Acme" yields "Acme".
    /// </summary>
    private static string Signature(string name)
        => string.Join('|', name);

    private string CurrentSignature()
        => Signature(
            NameBox.Text ?? string.Empty);

    private void RecomputeDirty()
    {
        // Changing the name back to match the baseline disables the button again.
        IsPrimaryButtonEnabled = CurrentSignature() != _baseline;
    }

    private void OnTextFieldChanged(object sender, TextChangedEventArgs e)
        => RecomputeDirty();

    private void ContentDialog_PrimaryButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
    }

    private void ContentDialog_CloseButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
    }
}
