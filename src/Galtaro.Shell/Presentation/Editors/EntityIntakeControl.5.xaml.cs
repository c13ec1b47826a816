/*
 * Builds in code the template for one contact row: a grid with a fixed-width type picker, a
 * stretching masked value box and a small delete button. Each control binds to the row's data item
 * except the type list, which comes from the element named Root.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.Editors;

public sealed partial class EntityIntakeControl : UserControl
{
	// Item template for a single contact row: type picker, masked value and delete button.
	private DataTemplate CreateContactRowTemplate()
	{
		// BuildContactRow is the factory, so each realized row gets its own controls and handler
		// subscriptions.
		return new DataTemplate(BuildContactRow);
	}

	private UIElement BuildContactRow()
	{
		var row = new Grid
		{
			ColumnSpacing = 8,
			Margin = new Thickness(0, 0, 0, 4)
		};
		row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(140, GridUnitType.Pixel) });
		row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
		row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(32, GridUnitType.Pixel) });

		var contactType = new ComboBox
		{
			HorizontalAlignment = HorizontalAlignment.Stretch,
			SelectedValuePath = "Id",
			DisplayMemberPath = "Name",
			PlaceholderText = "Type"
		};
		Grid.SetColumn(contactType, 0);
		// ElementName reaches past the row's item to Root's DataContext, where the shared type
		// list sits.
		contactType.SetBinding(ItemsControl.ItemsSourceProperty, new Binding
		{
			Path = new PropertyPath("DataContext.ContactTypes"),
			ElementName = "Root"
		});
		// With SelectedValuePath "Id", choosing a type writes that item's Id into the row's
		// ContactTypeId.
		contactType.SetBinding(Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedValueProperty, new Binding
		{
			Path = new PropertyPath("ContactTypeId"),
			Mode = BindingMode.TwoWay
		});
		ComboBoxBehaviors.SetAutoOpenOnFocus(contactType, true);
		contactType.SelectionChanged += ContactType_SelectionChanged;
		row.Children.Add(contactType);

		var contactValue = new MaskedTextBox
		{
			PlaceholderText = "Phone, email, etc."
		};
		Grid.SetColumn(contactValue, 1);
		contactValue.SetBinding(MaskedTextBox.TextProperty, new Binding
		{
			Path = new PropertyPath("Contact"),
			Mode = BindingMode.TwoWay
		});
		contactValue.Loaded += ContactMask_Loaded;
		row.Children.Add(contactValue);

		var deleteButton = new Button
		{
			Content = "✕",
			IsTabStop = false
		};
		Grid.SetColumn(deleteButton, 2);
		// If no Style exists under that key, the button keeps its default look.
		if (Application.Current.Resources.TryGetValue("DeleteRowButtonStyle", out var deleteStyle) && deleteStyle is Style style)
		{
			deleteButton.Style = style;
		}
		// An empty binding puts the row's data item itself into Tag, so it travels with the button
		// to the Click handler.
		deleteButton.SetBinding(FrameworkElement.TagProperty, new Binding());
		deleteButton.Click += DeleteContact_Click;
		row.Children.Add(deleteButton);

		return row;
	}
}
