/*
 * Builds, in code, the item template for a list of battery plan rows. Each item stacks a one-line
 * wide row and a multi-line narrow layout in one cell, and only one shows at a time, chosen by
 * IsNarrow on the page DataContext. In every editable cell, a read-only view shown unless
 * IsEditing is overlaid with an editor shown while IsEditing. Bindings with no Source resolve
 * against the item's DataContext, the plan row. Styles, brushes and converters come from
 * FindResource, which searches up the parent chain and then the application resources.
 */
using System;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Galtaro.Shell.Presentation.Shared;
using EditorActionBar = Galtaro.Components.Primitives.EditorActionBar;

namespace PetContainment.Presentation.EntityBatteryPlans;

public sealed partial class EntityBatteryPlansControl : UserControl
{
	private const string RootSubjectName = "RootSubject";

	/// <summary>
	/// The factory lambda runs for each realized item, so every item gets its own element tree;
	/// both lambda arguments are ignored.
	/// </summary>
	internal DataTemplate CreatePlanItemTemplate() => Uno.UI.Helpers.MarkupHelper.CreateDataTemplate(this, (_, _) => BuildPlanItem());

	private UIElement BuildPlanItem()
	{
		// The one-pixel bottom border draws the divider between consecutive items.
		var item = new Grid
		{
			Padding = new Thickness(8, 6, 8, 6),
			HorizontalAlignment = HorizontalAlignment.Stretch,
			BorderThickness = new Thickness(0, 0, 0, 1),
			BorderBrush = FindResource<Brush>("DividerStrokeColorDefaultBrush"),
		};
		// Both layouts share the item's single cell; their Visibility bindings are inverses of
		// each other, so only one renders.
		item.Children.Add(BuildWideRow());
		item.Children.Add(BuildNarrowLayout());
		return item;
	}

	private Grid BuildWideRow()
	{
		var row = new Grid { Name = "WideRow", ColumnSpacing = 6, VerticalAlignment = VerticalAlignment.Center };
		// Eleven columns are declared, and the indexes 0 to 10 used below must match this order.
		// The pixel columns hold short values. The star columns share the leftover width in the
		// ratio 1 : 1.6 : 1.2 : 1.2 : 1.2, which totals 6.4. For example, with 640 px left over,
		// one star is 100 px, and the MinWidth of 110 raises column 1 above its share.
		AddColumn(row, 56, GridUnitType.Pixel);
		AddColumn(row, 1, GridUnitType.Star, 110);
		AddColumn(row, 64, GridUnitType.Pixel);
		AddColumn(row, 1.6, GridUnitType.Star, 180);
		AddColumn(row, 56, GridUnitType.Pixel);
		AddColumn(row, 56, GridUnitType.Pixel);
		AddColumn(row, 1.2, GridUnitType.Star, 120);
		AddColumn(row, 1.2, GridUnitType.Star, 120);
		AddColumn(row, 1.2, GridUnitType.Star, 120);
		AddColumn(row, 100, GridUnitType.Pixel);
		AddColumn(row, 150, GridUnitType.Pixel);

		row.Children.Add(InColumn(BodyText("OrderId", center: true), 0));
		row.Children.Add(InColumn(Overlay(PetBadge(), PetPicker()), 1));

		var idCell = BodyText("Id", center: true);
		idCell.Tag = "IdCell";
		row.Children.Add(InColumn(idCell, 2));

		// Hidden while editing, the label gives way to the picker overlaid in the same cell.
		var renewCell = Overlay(UnlessEditing(BodyText("RenewedByLabel", center: true)), RenewedByPicker());
		renewCell.Tag = "RenewCell";
		row.Children.Add(InColumn(renewCell, 3));

		row.Children.Add(InColumn(BodyText("StartLabel", center: true), 4));
		row.Children.Add(InColumn(BodyText("EndLabel", center: true), 5));
		row.Children.Add(InColumn(BodyText("DeliveryMethodName", center: true, trim: true), 6));
		row.Children.Add(InColumn(Overlay(UnlessEditing(BodyText("RenewMethodName", center: true, trim: true)), RenewMethodPicker()), 7));
		row.Children.Add(InColumn(Overlay(UnlessEditing(BodyText("RenewWithName", center: true, trim: true)), RenewWithPicker()), 8));
		row.Children.Add(InColumn(StatusBadge(center: true), 9));
		row.Children.Add(InColumn(Overlay(EditButton(alignRight: true), ActionBar()), 10));

		// With invert set, this row is visible only when IsNarrow is false.
		row.SetBinding(UIElement.VisibilityProperty, NarrowVisibility(invert: true));
		return row;
	}

	private StackPanel BuildNarrowLayout()
	{
		var layout = new StackPanel { Spacing = 8 };

		var header = new Grid { ColumnSpacing = 10 };
		AddColumn(header, 1, GridUnitType.Star);
		// For Auto columns the value 1 is ignored; the width follows the content.
		AddColumn(header, 1, GridUnitType.Auto);
		AddColumn(header, 1, GridUnitType.Auto);
		AddColumn(header, 1, GridUnitType.Auto);
		AddColumn(header, 1, GridUnitType.Auto);
		header.Children.Add(InColumn(Field("Pet", Overlay(PetBadge(), PetPicker())), 0));
		header.Children.Add(InColumn(Field("Order", BodyText("OrderId", center: true)), 1));
		header.Children.Add(InColumn(Field("Id", BodyText("Id", center: true)), 2));
		var renewedBy = Field("Renewed By", Overlay(UnlessEditing(BodyText("RenewedByLabel", center: true)), RenewedByPicker()));
		// An Auto column sizes to its content, so this MinWidth keeps the renewed-by picker from
		// collapsing when the label is short.
		renewedBy.MinWidth = 120;
		header.Children.Add(InColumn(renewedBy, 3));
		var actions = Overlay(EditButton(alignRight: false), ActionBar());
		// Bottom alignment lines the buttons up with the field values rather than with the labels
		// above them.
		actions.VerticalAlignment = VerticalAlignment.Bottom;
		header.Children.Add(InColumn(actions, 4));
		// Bindings with this control as their source reach the page DataContext from inside row
		// templates, where each item's DataContext is the plan row; the pickers' item lists and
		// IsNarrow resolve through it (an ElementName does not resolve in these code-built rows).
		layout.Children.Add(header);

		var details = new Grid { ColumnSpacing = 12 };
		AddColumn(details, 1, GridUnitType.Auto);
		AddColumn(details, 1, GridUnitType.Auto);
		AddColumn(details, 1, GridUnitType.Star);
		AddColumn(details, 1, GridUnitType.Auto);
		details.Children.Add(InColumn(Field("Start", BodyText("StartLabel")), 0));
		details.Children.Add(InColumn(Field("End", BodyText("EndLabel")), 1));
		details.Children.Add(InColumn(Field("Delivery Method", BodyText("DeliveryMethodName", trim: true)), 2));
		details.Children.Add(InColumn(Field("Status", StatusBadge(center: false)), 3));
		layout.Children.Add(details);

		var renewal = new Grid { ColumnSpacing = 12 };
		AddColumn(renewal, 1, GridUnitType.Star);
		AddColumn(renewal, 1, GridUnitType.Star);
		renewal.Children.Add(InColumn(Field("Renewal Method", Overlay(UnlessEditing(BodyText("RenewMethodName", center: true, trim: true)), RenewMethodPicker())), 0));
		renewal.Children.Add(InColumn(Field("Renew With", Overlay(UnlessEditing(BodyText("RenewWithName", center: true, trim: true)), RenewWithPicker())), 1));
		layout.Children.Add(renewal);

		layout.SetBinding(UIElement.VisibilityProperty, NarrowVisibility(invert: false));
		return layout;
	}

	/// <summary>
	/// The default minWidth of 0 sets no minimum.
	/// </summary>
	private static void AddColumn(Grid grid, double value, GridUnitType unit, double minWidth = 0)
	{
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(value, unit), MinWidth = minWidth });
	}

	/// <summary>
	/// The element is returned so the call can be nested directly inside Children.Add.
	/// </summary>
	private static T InColumn<T>(T element, int column) where T : FrameworkElement
	{
		Grid.SetColumn(element, column);
		return element;
	}

	/// <summary>
	/// Children take no row or column of their own, so they all fill the one cell, and later
	/// arguments draw on top of earlier ones.
	/// </summary>
	private static Grid Overlay(params UIElement[] children)
	{
		var grid = new Grid();
		foreach (var child in children)
		{
			grid.Children.Add(child);
		}
		return grid;
	}

	private StackPanel Field(string label, UIElement content)
	{
		var field = new StackPanel();
		field.Children.Add(new TextBlock { Text = label, Style = FindResource<Style>("GaltaroSupportingTextStyle") });
		field.Children.Add(content);
		return field;
	}

	/// <summary>
	/// Setting center only changes vertical alignment, and trim ends overflowing text with an
	/// ellipsis; the path binds against the row.
	/// </summary>
	private TextBlock BodyText(string path, bool center = false, bool trim = false)
	{
		var text = new TextBlock();
		if (center)
		{
			text.VerticalAlignment = VerticalAlignment.Center;
		}
		if (trim)
		{
			text.TextTrimming = TextTrimming.CharacterEllipsis;
		}
		text.SetBinding(TextBlock.TextProperty, Bind(path));
		text.Style = FindResource<Style>("GaltaroBodyTextStyle");
		return text;
	}

	/// <summary>
	/// The text foreground and the border brush bind to the same color property through the
	/// ColorToBrush converter, so outline and text share one color over a transparent background.
	/// </summary>
	private Border Badge(TextBlock text, string colorPath, bool center)
	{
		var badge = new Border
		{
			HorizontalAlignment = HorizontalAlignment.Left,
			BorderThickness = new Thickness(1),
			CornerRadius = new CornerRadius(10),
			Background = new SolidColorBrush(Colors.Transparent),
			Padding = new Thickness(8, 1, 8, 1),
			Child = text,
		};
		if (center)
		{
			badge.VerticalAlignment = VerticalAlignment.Center;
		}
		text.SetBinding(TextBlock.ForegroundProperty, ColorBinding(colorPath));
		badge.SetBinding(Border.BorderBrushProperty, ColorBinding(colorPath));
		return badge;
	}

	/// <summary>
	/// The pet badge hides while editing so the pet picker overlaid with it can take its place.
	/// </summary>
	private Border PetBadge() => UnlessEditing(Badge(BodyText("PetName", trim: true), "PetColor", center: true));

	private Border StatusBadge(bool center) => Badge(BodyText("StatusLabel"), "StatusColor", center);

	/// <summary>
	/// ItemsSource uses this control as Source, so itemsPath must start with "DataContext." to
	/// reach the page's lists. The items need Name for display and Id for the value. The TwoWay
	/// SelectedValue binding writes the chosen Id into the row property named by valuePath.
	/// </summary>
	private ComboBox LookupPicker(string itemsPath, string valuePath)
	{
		var picker = new ComboBox
		{
			HorizontalAlignment = HorizontalAlignment.Stretch,
			DisplayMemberPath = "Name",
			SelectedValuePath = "Id",
		};
		picker.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Path = new PropertyPath(itemsPath), Source = this });
		picker.SetBinding(Selector.SelectedValueProperty, new Binding { Path = new PropertyPath(valuePath), Mode = BindingMode.TwoWay });
		return WhileEditing(picker);
	}

	private ComboBox PetPicker() => LookupPicker("DataContext.Pets", "PetId");

	private ComboBox RenewMethodPicker() => LookupPicker("DataContext.RenewMethods", "BatteryRenewMethodId");

	private ComboBox RenewWithPicker() => LookupPicker("DataContext.ProductBatteryPlans", "RenewWithProductBatteryPlanId");

	/// <summary>
	/// Unlike the lookup pickers, the candidate list comes from the row itself. Items are drawn
	/// with RenewCandidateTemplate and matched by PlanId.
	/// </summary>
	private ComboBox RenewedByPicker()
	{
		var picker = new ComboBox
		{
			HorizontalAlignment = HorizontalAlignment.Stretch,
			SelectedValuePath = "PlanId",
		};
		picker.SetBinding(ItemsControl.ItemsSourceProperty, Bind("RenewCandidates"));
		picker.ItemTemplate = FindResource<DataTemplate>("RenewCandidateTemplate");
		picker.SetBinding(Selector.SelectedValueProperty, new Binding { Path = new PropertyPath("RenewedByPlanId"), Mode = BindingMode.TwoWay });
		// The handler is attached to each picker instance as it is built, once for each item
		// layout.
		picker.SelectionChanged += RenewedBy_SelectionChanged;
		return WhileEditing(picker);
	}

	private HyperlinkButton EditButton(bool alignRight)
	{
		var icon = new FontIcon { Glyph = "\uE70F", FontSize = 14 };
		// If the symbol font resource is not found, the icon keeps its default font family.
		if (FindResource<FontFamily>("SymbolThemeFontFamily") is FontFamily symbols)
		{
			icon.FontFamily = symbols;
		}
		var button = new HyperlinkButton { Padding = new Thickness(6, 2, 6, 2), Content = icon };
		if (alignRight)
		{
			button.HorizontalAlignment = HorizontalAlignment.Right;
		}
		button.Click += Edit_Click;
		// A Binding with no path sets Tag to the row object itself, so the click handler can find
		// the row through the sender's Tag.
		button.SetBinding(FrameworkElement.TagProperty, new Binding());
		ToolTipService.SetToolTip(button, "Edit");
		return UnlessEditing(button);
	}

	private EditorActionBar ActionBar()
	{
		// Delete is hidden, Cancel stays enabled, and Save follows the row's IsDirty flag.
		var bar = new EditorActionBar { ShowDelete = false, AlwaysEnableCancel = true };
		bar.SetBinding(EditorActionBar.IsDirtyProperty, Bind("IsDirty"));
		bar.SetBinding(FrameworkElement.TagProperty, new Binding());
		bar.SaveRequested += Save_Click;
		bar.CancelRequested += Cancel_Click;
		return WhileEditing(bar);
	}

	private T WhileEditing<T>(T element) where T : FrameworkElement
	{
		// WhileEditing and UnlessEditing differ only in the "invert" converter parameter. Both
		// bind to the row's IsEditing, so the paired elements in a cell swap visibility together.
		element.SetBinding(UIElement.VisibilityProperty, new Binding
		{
			Path = new PropertyPath("IsEditing"),
			Converter = FindResource<IValueConverter>("BoolToVisibilityConverter"),
		});
		return element;
	}

	private T UnlessEditing<T>(T element) where T : FrameworkElement
	{
		element.SetBinding(UIElement.VisibilityProperty, new Binding
		{
			Path = new PropertyPath("IsEditing"),
			Converter = FindResource<IValueConverter>("BoolToVisibilityConverter"),
			ConverterParameter = "invert",
		});
		return element;
	}

	private Binding NarrowVisibility(bool invert)
	{
		// Unlike the other Visibility bindings, this one uses this control as Source, so the path
		// reaches the page DataContext instead of the row.
		var binding = new Binding
		{
			Path = new PropertyPath("DataContext.IsNarrow"),
			Source = this,
			Converter = FindResource<IValueConverter>("BoolToVisibilityConverter"),
		};
		if (invert)
		{
			binding.ConverterParameter = "invert";
		}
		return binding;
	}

	private Binding ColorBinding(string path) => new Binding
	{
		Path = new PropertyPath(path),
		Converter = FindResource<IValueConverter>("ColorToBrush"),
	};

	private static Binding Bind(string path) => new Binding { Path = new PropertyPath(path) };

	private T FindResource<T>(string key) where T : class
	{
		// The search starts at this control and follows Parent links upward; the first dictionary
		// that holds the key wins.
		for (var element = (FrameworkElement)this; element != null; element = element.Parent as FrameworkElement)
		{
			if (element.Resources.TryGetValue(key, out var value))
			{
				// If the found value is not a T, the result is null and no outer dictionary is
				// tried.
				return value as T;
			}
		}
		// This returns null when the key is missing from the application resources as well.
		return Application.Current.Resources.TryGetValue(key, out var appValue) ? appValue as T : null;
	}
}
