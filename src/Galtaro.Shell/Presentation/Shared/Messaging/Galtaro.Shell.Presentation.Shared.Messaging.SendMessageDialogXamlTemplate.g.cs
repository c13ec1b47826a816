using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Media;
using Galtaro.Shell.Controls;

namespace Galtaro.Shell.Presentation.Shared.Messaging
{
	public sealed partial class SendMessageDialog : ContentDialog
	{
		/// <summary>
		/// Builds the row shown for a single <see cref="RecipientChoice"/>.
		/// </summary>
		private static UIElement CreateRecipientChoiceRow()
		{
			var row = new Grid
			{
				Padding = new Thickness(0, 1, 0, 1),
				ColumnSpacing = 8
			};
			row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

			var selectBox = new CheckBox { MinWidth = 0 };
			Grid.SetColumn(selectBox, 0);
			selectBox.SetBinding(Control.IsEnabledProperty, CreateBinding(nameof(RecipientChoice.IsAvailable), BindingMode.OneWay));
			selectBox.SetBinding(ToolTipService.ToolTipProperty, CreateBinding(nameof(RecipientChoice.Tooltip), BindingMode.OneWay));
			selectBox.SetBinding(ToggleButton.IsCheckedProperty, CreateBinding(nameof(RecipientChoice.IsSelected), BindingMode.TwoWay));
			row.Children.Add(selectBox);

			var detailRun = new Run();
			BindingOperations.SetBinding(detailRun, Run.TextProperty, CreateBinding(nameof(RecipientChoice.Detail), BindingMode.OneTime));

			var noteRun = new Run();
			BindingOperations.SetBinding(noteRun, Run.TextProperty, CreateBinding(nameof(RecipientChoice.NoteSuffix), BindingMode.OneTime));
			if (Application.Current.Resources.TryGetValue("TextFillColorSecondaryBrush", out var secondaryBrush))
			{
				noteRun.Foreground = secondaryBrush as Brush;
			}

			var detailText = new TextBlock
			{
				VerticalAlignment = VerticalAlignment.Center,
				TextTrimming = TextTrimming.CharacterEllipsis
			};
			detailText.Inlines.Add(detailRun);
			detailText.Inlines.Add(noteRun);
			Grid.SetColumn(detailText, 1);
			detailText.SetBinding(UIElement.OpacityProperty, CreateBinding(nameof(RecipientChoice.TextOpacity), BindingMode.OneWay));
			detailText.SetBinding(ToolTipService.ToolTipProperty, CreateBinding(nameof(RecipientChoice.Tooltip), BindingMode.OneWay));
			row.Children.Add(detailText);

			var optInStatus = new OptInStatusDisplay { VerticalAlignment = VerticalAlignment.Center };
			Grid.SetColumn(optInStatus, 2);
			optInStatus.SetBinding(OptInStatusDisplay.OptInStatusIdProperty, CreateBinding(nameof(RecipientChoice.OptInStatusId), BindingMode.OneTime));
			row.Children.Add(optInStatus);

			return row;
		}

		private static Binding CreateBinding(string path, BindingMode mode)
		{
			return new Binding
			{
				Path = new PropertyPath(path),
				Mode = mode
			};
		}
	}
}
