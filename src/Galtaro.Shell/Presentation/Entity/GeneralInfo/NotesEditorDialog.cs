/*
 * A notes-editing dialog that enables its primary button only while the text differs from the
 * notes it was opened with, awaiting those notes from the view model when it loads.
 */
#nullable enable
using Microsoft.UI.Xaml;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public sealed partial class NotesEditorDialog : global::Microsoft.UI.Xaml.Controls.ContentDialog
{
	private string _baseline = string.Empty;

	public NotesEditorDialog()
	{
		this.InitializeComponent();
		this.Loaded += OnLoaded;

		NotesTextBox.KeyDown += (s, e) =>
		{
			// Disable ENTER on modal
			if (e.Key == Windows.System.VirtualKey.Enter)
			{
				e.Handled = true;
			}
		};
	}

	// ── Lifecycle ───────────────────────────────
	private async void OnLoaded(object sender, RoutedEventArgs e)
	{
		// The cast throws if DataContext is not a NotesEditorViewModel.
		_baseline = Signature(await ((NotesEditorViewModel)DataContext).Model.Notes);
	}

	// ── Dirty detection ─────────────────────────

	// Signature function
	private static string Signature(string notes) => string.Join(
		"|",
		notes);

	/// <summary>
	/// Joining a single value adds no separator, so the signature equals the text, and null text
	/// counts as empty.
	/// </summary>
	private string CurrentSignature() => Signature(NotesTextBox.Text ?? string.Empty);


	private void RecomputeDirty()
	{
		// With a baseline of "abc", typing "abcd" enables the button, and deleting back to "abc"
		// disables it again.
		IsPrimaryButtonEnabled = CurrentSignature() != _baseline;
	}

	private void OnTextFieldChanged(object sender, Microsoft.UI.Xaml.Controls.TextChangedEventArgs e) => RecomputeDirty();

	// ── Buttons ─────────────────────────────────
	private void ContentDialog_PrimaryButtonClick(Microsoft.UI.Xaml.Controls.ContentDialog sender, Microsoft.UI.Xaml.Controls.ContentDialogButtonClickEventArgs args)
	{

	}

	private void ContentDialog_CloseButtonClick(Microsoft.UI.Xaml.Controls.ContentDialog sender, Microsoft.UI.Xaml.Controls.ContentDialogButtonClickEventArgs args)
	{

	}
}
