/*
 * Enables the dialog's primary button only while the directions text differs from the text it
 * loaded with. The load handler records a baseline signature from the view model's model, and each
 * text change compares the current signature against it.
 */
namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

using Uno.Extensions.Navigation;

public sealed partial class DirectionsEditorDialog : ContentDialog
{
	private string _baseline = string.Empty;

	public DirectionsEditorDialog()
    {
        this.InitializeComponent();
        this.Loaded += this.OnLoaded;

        this.DirectionsTextBox.KeyDown += (s, e) =>
        {
            // Marking Enter as handled stops further processing of that key by the text box; all
            // other keys pass through.
            if (e.Key == Windows.System.VirtualKey.Enter)
            {
                e.Handled = true;
            }
        };
    }

    /// <summary>
    /// The baseline comes from the editor's model, and null counts as empty text. Until this runs,
    /// the baseline is empty.
    /// </summary>
    private async void OnLoaded(object sender, RoutedEventArgs e) => this._baseline = Signature(await ((DirectionsEditorViewModel)DataContext).Model.Directions ?? string.Empty);

    /// <summary>
    /// Joining a single string returns it unchanged, so the signature equals the text itself.
    /// </summary>
    private static string Signature(string directions) => string.Join("|", directions);

	private string CurrentSignature() => Signature(this.DirectionsTextBox.Text ?? string.Empty);

	/// <summary>
	/// Example: with baseline "North gate", typing a character enables the button, and deleting it
	/// back to "North gate" disables it again.
	/// </summary>
	private void RecomputeDirty() => this.IsPrimaryButtonEnabled = this.CurrentSignature() != this._baseline;

	private void OnTextFieldChanged(
		object sender,
		TextChangedEventArgs e) => this.RecomputeDirty();

	private void ContentDialog_PrimaryButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
	{
	}

	private void ContentDialog_CloseButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
	{
	}
}
