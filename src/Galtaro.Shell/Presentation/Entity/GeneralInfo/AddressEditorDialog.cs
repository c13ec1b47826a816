/*
 * Edits an address in a dialog whose primary button is enabled only while the editor reports
 * changes. An AddressId of 0 moves focus via the editor's FocusType on open. The primary click
 * keeps the dialog open until the editor validates, and cancels the close on failure.
 */
#nullable enable
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Reactive;
namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;
public sealed partial class AddressEditorDialog : global::Microsoft.UI.Xaml.Controls.ContentDialog
{
	public AddressEditorDialog()
	{
		InitializeComponent();
		this.Loaded += OnLoaded;
	}
	private void OnEditorChanged(object sender, EventArgs e)
	{
		IsPrimaryButtonEnabled = Editor.IsDirty;
	}
	private async void ContentDialog_Opened(global::Microsoft.UI.Xaml.Controls.ContentDialog sender, global::Microsoft.UI.Xaml.Controls.ContentDialogOpenedEventArgs args)
	{
		var viewModel = this.DataContext as AddressEditorViewModel;
		// A missing view model skips the await and leaves focus alone.
		if (viewModel is not null && await viewModel.Model.AddressId == 0)
		{
			Editor.FocusType();
		}
	}
	private async void ContentDialog_PrimaryButtonClick(global::Microsoft.UI.Xaml.Controls.ContentDialog sender, global::Microsoft.UI.Xaml.Controls.ContentDialogButtonClickEventArgs args)
	{
		// The deferral holds the close until validation finishes, and the finally block completes
		// it even if validation throws.
		var deferral = args.GetDeferral();
		try
		{
			if (!await Editor.ValidateAsync())
			{
				args.Cancel = true;
			}
		}
		finally
		{
			deferral.Complete();
		}
	}
	private void ContentDialog_CloseButtonClick(global::Microsoft.UI.Xaml.Controls.ContentDialog sender, global::Microsoft.UI.Xaml.Controls.ContentDialogButtonClickEventArgs args)
	{
	}
}
