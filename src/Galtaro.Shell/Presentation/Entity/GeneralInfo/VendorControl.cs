/*
 * Resolves a VendorViewModel once the control loads, then on a row click opens an editor dialog
 * for the current vendor card and saves what it returns, showing any save error in a dialog.
 */
using Uno.Extensions.Navigation.UI;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Services;
namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public sealed partial class VendorControl : UserControl
{
	public VendorControl()
	{
		this.InitializeComponent();
		this.Loaded += OnLoaded;
	}

	void OnLoaded(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
	{
		// Unsubscribing keeps a reload from resolving a new view model.
		this.Loaded -= OnLoaded;
		// Falls back to the global provider when the region supplies none.
		DataContext = Region.GetServiceProvider(this)?.GetRequiredService<VendorViewModel>() ?? ServiceLocator.ServiceProvider.GetRequiredService<VendorViewModel>();
	}
#nullable enable
	async void Row_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
	{
		// Continues only once general info holds a non-null vendor card.
		if (this.DataContext is VendorViewModel viewModel && await viewModel.Model.GeneralInfo is
			{ VendorCardDto: { } original, })
		{
			var tag = (sender as Microsoft.UI.Xaml.FrameworkElement)?.Tag as string;
			// A null dialog result skips saving.
			if (await VendorEditorDialog.ShowAsync(this.XamlRoot, original, tag) is { } dto)
			{
				try
				{
					await viewModel.Model.SaveAsync(dto);
				}
				catch (Exception ex)
				{
					await new ContentDialog
					{
						XamlRoot = XamlRoot,
						Title = "Save failed",
						Content = ex.Message,
						CloseButtonText = "OK"
					}.ShowAsync();
				}
			}
		}
	}
#nullable disable
}
