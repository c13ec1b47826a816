using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.Maintenance.Security.Roles
{
	public sealed partial class AddRoleDialog : ContentDialog
	{
		private AddRoleDialog()
		{
			this.InitializeComponent();
		}

		public static async Task<string?> ShowAsync(XamlRoot xamlRoot)
		{
			var dialog = new AddRoleDialog { XamlRoot = xamlRoot };
			var result = await dialog.ShowAsync();
			if (result != Microsoft.UI.Xaml.Controls.ContentDialogResult.Primary)
				return null;
			var name = dialog.NameBox.Text?.Trim();
			return string.IsNullOrEmpty(name) ? null : name;
		}

		private void NameBox_TextChanged(object sender, Microsoft.UI.Xaml.Controls.TextChangedEventArgs e)
		{
			IsPrimaryButtonEnabled = !string.IsNullOrWhiteSpace(NameBox.Text);
		}
	}
}
