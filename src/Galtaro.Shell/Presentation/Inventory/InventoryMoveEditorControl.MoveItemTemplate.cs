/*
 * Builds, in code rather than XAML, the data template for one inventory move item row.
 * CreateMoveItemTemplate hands BuildMoveItem to Uno's template helper, so each realized item gets
 * its own grid whose bindings resolve against that item's data context. Caption styling comes from
 * LookupTemplateResource, which checks the control's resources before the application's.
 */
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto.Security;
using Galtaro.Shell.Services.Permissions;

namespace Galtaro.Shell.Presentation.Inventory
{
	public sealed partial class InventoryMoveEditorControl : UserControl
	{
		private DataTemplate CreateMoveItemTemplate()
		{
			// Both factory arguments are ignored; each call builds a new element tree.
			return Uno.UI.Helpers.MarkupHelper.CreateDataTemplate(this, (_, _) => BuildMoveItem());
		}

		private UIElement BuildMoveItem()
		{
			var root = new Grid
			{
				Padding = new Thickness(8, 6, 8, 6),
				ColumnSpacing = 10
			};
			// The star column takes whatever width the two auto columns leave, so quantity and
			// button keep their content width.
			root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
			root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });

			var details = new StackPanel { Spacing = 2 };
			Grid.SetColumn(details, 0);

			var title = new TextBlock { FontWeight = FontWeights.SemiBold };
			title.Inlines.Add(CreateBoundRun("Sku"));
			// With Sku "A12" and ProductName "Bolt", these three literal runs render "A12  —
			// Bolt", two spaces either side of the dash.
			title.Inlines.Add(new Run { Text = " " });
			title.Inlines.Add(new Run { Text = " — " });
			title.Inlines.Add(new Run { Text = " " });
			title.Inlines.Add(CreateBoundRun("ProductName"));
			details.Children.Add(title);

			var serial = new TextBlock();
			// A missing key yields null, which fails the type pattern and leaves the TextBlock's
			// default.
			if (LookupTemplateResource("GaltaroFontSizeCaption") is double captionSize)
			{
				serial.FontSize = captionSize;
			}
			if (LookupTemplateResource("TextFillColorSecondaryBrush") is Brush secondaryBrush)
			{
				serial.Foreground = secondaryBrush;
			}
			serial.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("SerialNumber") });
			details.Children.Add(serial);

			root.Children.Add(details);

			var quantity = new TextBlock
			{
				FontWeight = FontWeights.SemiBold,
				VerticalAlignment = VerticalAlignment.Center
			};
			Grid.SetColumn(quantity, 1);
			quantity.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("Quantity") });
			root.Children.Add(quantity);

			var removeButton = new Button
			{
				Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent),
				BorderThickness = new Thickness(0),
				Padding = new Thickness(4),
				MinWidth = 0,
				Content = new SymbolIcon { Symbol = Symbol.Delete }
			};
			Grid.SetColumn(removeButton, 2);
			removeButton.Click += DeleteItem_Click;
			PermissionGate.SetDisablesIfMissing(removeButton, PermissionEnum.InventoryMove);
			ToolTipService.SetToolTip(removeButton, "Remove item");
			root.Children.Add(removeButton);

			return root;
		}

		private static Run CreateBoundRun(string path)
		{
			var run = new Run();
			// The binding has no Source, so it reads the named property from the inherited data
			// context.
			BindingOperations.SetBinding(run, Run.TextProperty, new Binding { Path = new PropertyPath(path) });
			return run;
		}

		private object LookupTemplateResource(string key)
		{
			// A key in the control's own resources wins over the same key in application
			// resources.
			if (Resources.TryGetValue(key, out var local))
			{
				return local;
			}
			if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var shared))
			{
				return shared;
			}
			// Null when neither dictionary has the key or no Application exists.
			return null;
		}
	}
}
