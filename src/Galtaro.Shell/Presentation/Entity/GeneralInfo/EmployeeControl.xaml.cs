/*
 * Hosts the employee view: on first load it resolves its view model from the service provider, and
 * a row click edits the current employee card in a dialog, then saves the result.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo
{
	public sealed partial class EmployeeControl : UserControl
	{
		public EmployeeControl()
		{
			this.InitializeComponent();
			this.Loaded += OnLoaded;
		}

		private void OnLoaded(object? sender, RoutedEventArgs e)
		{
			// Unsubscribing first means the view model is resolved only once, even if the control
			// is loaded again.
			this.Loaded -= OnLoaded;
			DataContext = this.GetServiceProvider().GetRequiredService<EmployeeViewModel>();
		}

		private async void Row_Click(object? sender, RoutedEventArgs e)
		{
			// The row's Tag string is passed to the editor, and a null dialog result skips the
			// save.
			if (DataContext is EmployeeViewModel vm &&
					await vm.Model.GeneralInfo is { EmployeeCardDto: { } dto } &&
					(sender as FrameworkElement)?.Tag as string is var unit &&
					await EmployeeEditorDialog.ShowAsync(XamlRoot, dto, unit) is { } modifiedDto)
			{
				try
				{
					await vm.Model.SaveAsync(modifiedDto);
				}
				catch (Exception ex)
				{
					// The failure is reported here because an exception escaping an async void
					// handler has no caller to catch it.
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
}
