/*
 * Lets the user pick source and destination inventory locations from one shared list. A snapshot
 * of the starting picks enables the primary button only after either pick differs from it, and
 * clicking that button keeps the dialog open until both picks are set and different.
 */
namespace Galtaro.Shell.Presentation.Inventory;
using System.Collections.Generic;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Products;

public sealed partial class NewInventoryMoveDialog : global::Microsoft.UI.Xaml.Controls.ContentDialog
{
	private string _baseline = string.Empty;

	public NewInventoryMoveDialog(IReadOnlyList<InventoryLocationDto> locations)
	{
		this.InitializeComponent();
		FromCombo.ItemsSource = locations;
		ToCombo.ItemsSource = locations;
		// Taken after both lists are bound and before any pick, so with nothing selected the
		// snapshot is "0|0".
		_baseline = CurrentSignature();
		IsPrimaryButtonEnabled = false;
	}

	public int? FromLocationId => FromCombo.SelectedValue as int?;
	public int? ToLocationId => ToCombo.SelectedValue as int?;

	private static string Signature(string from, string to) => string.Join("|", from, to);

	/// <summary>
	/// An empty pick becomes "0", so From 3 with no To gives "3|0".
	/// </summary>
	private string CurrentSignature() => Signature(FromCombo.SelectedValue?.ToString() ?? "0", ToCombo.SelectedValue?.ToString() ?? "0");

	private void OnFieldChanged(object sender, SelectionChangedEventArgs e)
	{
		// Returning both picks to their starting values turns the button off again.
		IsPrimaryButtonEnabled = CurrentSignature() != _baseline;
	}

	private void ContentDialog_PrimaryButtonClick(global::Microsoft.UI.Xaml.Controls.ContentDialog sender, global::Microsoft.UI.Xaml.Controls.ContentDialogButtonClickEventArgs args)
	{
		string error = null;
		if (FromLocationId == null || ToLocationId == null)
		{
			error = "Pick both a From and a To location.";
		}
		else if (FromLocationId == ToLocationId)
		{
			error = "From and To locations must be different.";
		}
		if (error != null)
		{
			ValidationText.Text = error;
			ValidationText.Visibility = global::Microsoft.UI.Xaml.Visibility.Visible;
			// Cancelling keeps the dialog open with the message shown, so the caller only receives
			// a valid pair.
			args.Cancel = true;
		}
	}
}
