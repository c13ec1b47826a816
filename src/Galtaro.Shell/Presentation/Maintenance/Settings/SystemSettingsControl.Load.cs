// The screen's start: the model from the registered view model, the
// container's back link forwarded as CloseRequested, then the setting groups (whose selection loads the
// catalog).
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Uno.Extensions.Navigation.UI;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Maintenance.Settings
{
	public sealed partial class SystemSettingsControl
	{
		private async void OnLoaded(object sender, RoutedEventArgs e)
		{
			Loaded -= OnLoaded;
			MasterDetail.CloseRequested += (_, _) => CloseRequested?.Invoke(this, EventArgs.Empty);
			if (DataContext is not SystemSettingsViewModel vm)
			{
				var services = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;
				vm = services.GetRequiredService<SystemSettingsViewModel>();
				DataContext = vm;
			}
			_model = vm.Model;
			await LoadGroupsAsync();
		}
	}
}
