/*
 * A WinUI dialog for editing a popup note whose primary button is enabled only while the text box
 * differs from a stored baseline signature.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public sealed partial class PopupNoteEditorDialog : ContentDialog
{
    /// <summary>
    /// The baseline starts empty, so an empty text box keeps the primary button disabled.
    /// </summary>
    string _baseline = string.Empty;
    public PopupNoteEditorDialog()
    {
        InitializeComponent();

        Loaded += OnLoaded;

        // Marking Enter as handled stops the key event from bubbling further.
        PopupNoteTextBox.KeyDown += (s, e) =>
        {
            if (e.Key == Windows.System.VirtualKey.Enter)
                e.Handled = true;
        };
    }

    async void OnLoaded(object sender, RoutedEventArgs e)
    {
    }

    /// <summary>
    /// With a single argument Join adds no separator, so "abc" yields "abc".
    /// </summary>
    static string Signature(
        string popupNote) =>
        string.Join("|",
      popupNote
     );

    string CurrentSignature() =>
        Signature(
            PopupNoteTextBox.Text ?? string.Empty);


    /// <summary>
    /// Runs on every text change via OnTextFieldChanged.
    /// </summary>
    void RecomputeDirty() =>
        IsPrimaryButtonEnabled = CurrentSignature() != _baseline;


    void OnTextFieldChanged(
        object sender, TextChangedEventArgs e)
    {
        RecomputeDirty();
    }

    void ContentDialog_PrimaryButtonClick(ContentDialog sender,

        ContentDialogButtonClickEventArgs args)
    {

    }

    void ContentDialog_CloseButtonClick(ContentDialog sender,

        ContentDialogButtonClickEventArgs args)
    {

    }
}
