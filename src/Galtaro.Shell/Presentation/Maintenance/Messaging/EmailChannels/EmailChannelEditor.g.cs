using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels
{
	public sealed partial class EmailChannelEditor : global::Microsoft.UI.Xaml.Controls.UserControl
	{
		private sealed partial record OwnerOption
		{
			public void Deconstruct(out string Label, out int OwnerId)
			{
				Label = this.Label;
				OwnerId = this.OwnerId;
			}
		}

		private sealed record PresetOption(string Label, string Value, string SmtpHost, int SmtpPort, string ImapHost, int ImapPort);

		private static global::Microsoft.UI.Xaml.DataTemplate CreateChipItemTemplate()
		{
			return new global::Microsoft.UI.Xaml.DataTemplate(() =>
			{
				var checkBox = new global::Microsoft.UI.Xaml.Controls.CheckBox
				{
					Margin = new global::Microsoft.UI.Xaml.Thickness(
						0,
						2,
						0,
						2
					),
				};

				checkBox.SetBinding(global::Microsoft.UI.Xaml.Controls.ContentControl.ContentProperty, new global::Microsoft.UI.Xaml.Data.Binding
				{
					Path = new global::Microsoft.UI.Xaml.PropertyPath("Label"),
				});

				checkBox.SetBinding(global::Microsoft.UI.Xaml.FrameworkElement.TagProperty, new global::Microsoft.UI.Xaml.Data.Binding
				{
					Path = new global::Microsoft.UI.Xaml.PropertyPath("Id"),
				});

				checkBox.SetBinding(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, new global::Microsoft.UI.Xaml.Data.Binding
				{
					Path = new global::Microsoft.UI.Xaml.PropertyPath("IsSelected"),
					Mode = global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay,
				});

				return checkBox;
			});
		}
	}
}
