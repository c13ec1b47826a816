/*
 * Builds parts of the cleanup control's visual tree in code. Each Apply method takes an element
 * the caller has already created and sets its grid row, theme resources or visibility binding. For
 * the interactive elements it also gives the element a name, stores it in a field and attaches its
 * event handlers. Style values come from application-level resources through Resource. Visibility
 * comes from boolean properties on the data context, passed through a shared converter. The stored
 * fields stay null until their Apply method has run.
 */
using System.Text.Json;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Galtaro.Shell.Helpers;
using QuickBooksOnline.Data.Entity.Queries;
using QuickBooksOnline.Data.Services;
using QuickBooksOnline.Presentation.Common;
using Galtaro.Data.Services;
using Uno.Extensions.Reactive;

namespace QuickBooksOnline.Presentation.Cleanup;

public sealed partial class CleanupControl : UserControl
{
	private CheckBox AcknowledgeCheckBox;
	private Button ConfirmWarningButton;
	private RowDefinition WorkAreaRow;
	private RowDefinition ActivityLogRow;
	private SelectorBarItem InstructionsTypeItem;
	private SelectorBarItem ItemsTypeItem;
	private SelectorBarItem CustomersTypeItem;
	private SelectorBarItem VendorsTypeItem;
	private SelectorBarItem TaxCodesTypeItem;
	private SelectorBarItem InvoicesTypeItem;
	private SelectorBar EntityTypeSelector;
	private Button CheckInvoiceSequenceButton;

	public CleanupControl()
	{
		this.InitializeComponent();
	}

	/// <summary>
	/// Looks only in application-wide resources, so a key defined on this control or on a page is
	/// not found here. The direct cast throws InvalidCastException when the stored value is not a
	/// T.
	/// </summary>
	private static T Resource<T>(string key)
	{
		return (T)Application.Current.Resources[key];
	}

	/// <summary>
	/// The binding sets no Source, so the path resolves against the target element's DataContext.
	/// The bound boolean property, such as ShowWorkArea, goes through the application's
	/// BoolToVisibilityConverter.
	/// </summary>
	private static Binding VisibilityBinding(string path)
	{
		return new Binding
		{
			Path = new PropertyPath(path),
			Converter = Resource<IValueConverter>("BoolToVisibilityConverter")
		};
	}

	/// <summary>
	/// The converter picks its output brush from a boolean: true gives the green brush and false
	/// gives the secondary text brush. Both brushes are read from application resources when the
	/// converter is created.
	/// </summary>
	private BoolToBrushConverter CreateStatusBrushConverter()
	{
		return new BoolToBrushConverter
		{
			TrueBrush = Resource<Brush>("ForestGreenBrush"),
			FalseBrush = Resource<Brush>("TextFillColorSecondaryBrush")
		};
	}

	private void ApplyWorkAreaGrid(Grid grid)
	{
		// Row 1 is shared with the no-company border and the warning border. Only their separate
		// visibility flags decide which of the three shows.
		Grid.SetRow(grid, 1);
		grid.SetBinding(UIElement.VisibilityProperty, VisibilityBinding("ShowWorkArea"));
	}

	private void ApplyDialogTitle(TextBlock textBlock)
	{
		Grid.SetRow(textBlock, 0);
		textBlock.FontSize = Resource<double>("GaltaroFontSizeDialogTitle");
	}

	private void ApplySecondaryText(TextBlock textBlock)
	{
		textBlock.Foreground = Resource<Brush>("TextFillColorSecondaryBrush");
	}

	private void ApplyHeaderText(TextBlock textBlock)
	{
		textBlock.FontSize = Resource<double>("GaltaroFontSizeHeader");
	}

	private void ApplyCaptionText(TextBlock textBlock)
	{
		textBlock.FontSize = Resource<double>("GaltaroFontSizeCaption");
		textBlock.Foreground = Resource<Brush>("TextFillColorSecondaryBrush");
	}

	private void ApplyNoCompanyBorder(Border border)
	{
		Grid.SetRow(border, 1);
		border.BorderBrush = Resource<Brush>("CardStrokeColorDefaultBrush");
		border.Background = Resource<Brush>("SemiOpaqueCardBackgroundBrush");
		border.SetBinding(UIElement.VisibilityProperty, VisibilityBinding("ShowNoCompany"));
	}

	private void ApplyCautionIcon(FontIcon icon)
	{
		icon.Foreground = Resource<Brush>("SystemFillColorCautionBrush");
	}

	/// <summary>
	/// Sets both the field and the element's Name and attaches two handlers. Calling it twice on
	/// the same box would attach each handler twice.
	/// </summary>
	private void ApplyAcknowledgeCheckBox(CheckBox checkBox)
	{
		checkBox.Name = "AcknowledgeCheckBox";
		AcknowledgeCheckBox = checkBox;
		checkBox.Checked += AcknowledgeCheckBox_Checked;
		checkBox.Unchecked += AcknowledgeCheckBox_Unchecked;
	}

	private void ApplyConfirmWarningButton(Button button)
	{
		button.Name = "ConfirmWarningButton";
		ConfirmWarningButton = button;
		button.Style = Resource<Style>("AccentButtonStyle");
		button.Click += ConfirmWarningButton_Click;
	}

	private void ApplyWarningBorder(Border border)
	{
		Grid.SetRow(border, 1);
		border.BorderBrush = Resource<Brush>("SystemFillColorCautionBrush");
		border.Background = Resource<Brush>("SemiOpaqueCardBackgroundBrush");
		border.SetBinding(UIElement.VisibilityProperty, VisibilityBinding("ShowWarning"));
	}

	/// <summary>
	/// Only stores the row definition; no height or binding is set here.
	/// </summary>
	private void ApplyWorkAreaRow(RowDefinition row)
	{
		WorkAreaRow = row;
	}

	private void ApplyActivityLogRow(RowDefinition row)
	{
		ActivityLogRow = row;
	}

	private void ApplyInstructionsTypeItem(SelectorBarItem item)
	{
		item.Name = "InstructionsTypeItem";
		InstructionsTypeItem = item;
	}

	private void ApplyItemsTypeItem(SelectorBarItem item)
	{
		item.Name = "ItemsTypeItem";
		ItemsTypeItem = item;
	}

	private void ApplyCustomersTypeItem(SelectorBarItem item)
	{
		item.Name = "CustomersTypeItem";
		CustomersTypeItem = item;
	}

	private void ApplyVendorsTypeItem(SelectorBarItem item)
	{
		item.Name = "VendorsTypeItem";
		VendorsTypeItem = item;
	}

	private void ApplyTaxCodesTypeItem(SelectorBarItem item)
	{
		item.Name = "TaxCodesTypeItem";
		TaxCodesTypeItem = item;
	}

	private void ApplyInvoicesTypeItem(SelectorBarItem item)
	{
		item.Name = "InvoicesTypeItem";
		InvoicesTypeItem = item;
	}

	/// <summary>
	/// EntityTypeSelector_SelectionChanged receives selection changes only after this method has
	/// run on the selector.
	/// </summary>
	private void ApplyEntityTypeSelector(SelectorBar selector)
	{
		selector.Name = "EntityTypeSelector";
		EntityTypeSelector = selector;
		selector.SelectionChanged += EntityTypeSelector_SelectionChanged;
	}

	private void ApplySelectorHeaderBorder(Border border)
	{
		Grid.SetRow(border, 0);
		border.BorderBrush = Resource<Brush>("DividerStrokeColorDefaultBrush");
	}

	private void ApplyCheckInvoiceSequenceButton(Button button)
	{
		button.Name = "CheckInvoiceSequenceButton";
		CheckInvoiceSequenceButton = button;
		button.Click += CheckInvoiceSequenceButton_Click;
		// The tooltip is a fixed string set in code, not through a binding, so it does not change
		// with the data context.
		ToolTipService.SetToolTip(button, "Looks for a restart in the invoice-id sequence. Reads only Galtaro's own data — no QuickBooks queries at all, so this is always safe to run.");
	}
}
