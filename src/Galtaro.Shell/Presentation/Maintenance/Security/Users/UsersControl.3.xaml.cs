/*
 * Builds in code the templates for the selected user's tenant chips and for check-box selection
 * lists. Each template is a factory lambda that runs once per generated item, so every chip or
 * check box gets its own bindings to that item. Chips get styles, fonts and brushes through the
 * resource lookup, and their remove buttons call the control's click handler.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Security.Users
{
	/// <summary>
	/// User management control with tenant access management
	/// </summary>
	public sealed partial class UsersControl : UserControl, IClosableControl
	{
		/// <summary>
		/// Horizontal panel that lays out the tenant chips of the selected user.
		/// </summary>
		private static ItemsPanelTemplate CreateTenantChipsPanelTemplate()
		{
			// The factory creates a new panel for each list that uses this template, so no panel
			// instance is shared between lists.
			return new ItemsPanelTemplate(() => new StackPanel
			{
				Orientation = Orientation.Horizontal,
				Spacing = 4d
			});
		}

		/// <summary>
		/// Chip showing a tenant the user can access, with a button that removes the access.
		/// </summary>
		private DataTemplate CreateTenantChipTemplate()
		{
			return new DataTemplate(() =>
			{
				var nameText = new TextBlock
				{
					VerticalAlignment = VerticalAlignment.Center
				};
				nameText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("DisplayName") });
				// If the style is not found, the text keeps its default look.
				if (FindResource("GaltaroChipTextStyle") is Style chipTextStyle)
				{
					nameText.Style = chipTextStyle;
				}

				var removeButton = new Button
				{
					Content = "\uE711",
					FontSize = 10d,
					Padding = new Thickness(3d, 0d, 3d, 0d),
					MinWidth = 0d,
					Background = new SolidColorBrush(Colors.Transparent),
					BorderThickness = new Thickness(0d),
					VerticalAlignment = VerticalAlignment.Center
				};
				// The tenant id is stored on the button's Tag so the shared click handler can read
				// it from the sender.
				removeButton.SetBinding(FrameworkElement.TagProperty, new Binding { Path = new PropertyPath("TenantId") });
				ToolTipService.SetToolTip(removeButton, "Remove access to this tenant");
				removeButton.Click += RemoveTenant_Click;

				var chip = new Border
				{
					CornerRadius = new CornerRadius(4d),
					Padding = new Thickness(6d, 2d, 6d, 2d),
					Child = new StackPanel
					{
						Orientation = Orientation.Horizontal,
						Spacing = 4d,
						Children =
						{
							nameText,
							removeButton
						}
					}
				};

				// The font and brush are assigned as plain values, so they do not follow theme
				// changes on their own. This is rerun when the chip's theme changes so it does not
				// keep the old background.
				void ApplyThemeResources()
				{
					if (FindResource("SymbolThemeFontFamily") is FontFamily symbolFont)
					{
						removeButton.FontFamily = symbolFont;
					}
					if (FindResource("SubtleFillColorSecondaryBrush") is Brush chipBackground)
					{
						chip.Background = chipBackground;
					}
				}

				ApplyThemeResources();
				chip.ActualThemeChanged += (sender, args) => ApplyThemeResources();

				return chip;
			});
		}

		/// <summary>
		/// Check box for an item of the selection lists, bound to its name, id and selection state.
		/// </summary>
		private static DataTemplate CreateSelectableItemTemplate()
		{
			return new DataTemplate(() =>
			{
				var checkBox = new CheckBox
				{
					Margin = new Thickness(0d, 2d, 0d, 2d)
				};
				checkBox.SetBinding(ContentControl.ContentProperty, new Binding { Path = new PropertyPath("Name") });
				checkBox.SetBinding(FrameworkElement.TagProperty, new Binding { Path = new PropertyPath("Id") });
				// The binding is two-way so that checking or unchecking the box writes back to the
				// item's IsSelected.
				checkBox.SetBinding(ToggleButton.IsCheckedProperty, new Binding { Path = new PropertyPath("IsSelected"), Mode = BindingMode.TwoWay });
				return checkBox;
			});
		}

		/// <summary>
		/// Looks in this control's resources first, then the application's, and returns null when
		/// neither has the key.
		/// </summary>
		private object FindResource(string key)
		{
			if (Resources.TryGetValue(key, out var value))
			{
				return value;
			}
			return Application.Current.Resources.TryGetValue(key, out value) ? value : null;
		}
	}
}
