using Microsoft.Extensions.DependencyInjection;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo
{
    public sealed partial class CustomerControl : global::Microsoft.UI.Xaml.Controls.UserControl
    {
public CustomerControl()
        {
            this.InitializeComponent();   
            Loaded += OnLoaded;
        }

        private void OnLoaded(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
		{
			// Unsubscribes immediately as we want this only to run once
			Loaded -= OnLoaded;
			DataContext = this.GetServiceProvider().GetRequiredService<Galtaro.Shell.Presentation.Entity.GeneralInfo.CustomerViewModel>();
		}
		
		private async void Row_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
		{
			if (DataContext is Galtaro.Shell.Presentation.Entity.GeneralInfo.CustomerViewModel vm)
			{
				if (await vm.Model.GeneralInfo is { CustomerCardDto: { } customer })
				{
					var tag = (sender as Microsoft.UI.Xaml.FrameworkElement)?.Tag as string;
					var edited = await Galtaro.Shell.Presentation.Entity.GeneralInfo.CustomerEditorDialog.ShowAsync(this.XamlRoot, customer, tag);
					if (edited is not null)
					{
						try
						{
							await vm.Model.SaveAsync(edited, default);
						}
						catch (global::System.Exception ex)
						{
							global::System.Diagnostics.Debug.WriteLine(ex);
						}
					}
				}
			}
		}
	}
}
