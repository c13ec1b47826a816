/*
 * Builds the control's visual tree in code: a missing-only check box and a bulk card of four
 * account combo boxes with an apply button and result caption, both inside an expander, then an
 * empty-state caption and a bordered items repeater. Each combo box binds its ItemsSource to a
 * property of the control itself, named by the path passed in. Styling goes through ApplyResource,
 * which looks a key up in the control's own resources, then the application's, and leaves the
 * property untouched when neither has it.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using QuickBooksOnline.Domain.Models;
using Uno.Extensions.Reactive;
using Windows.UI;

namespace QuickBooksOnline.Presentation.Shared;

/// <summary>
/// Lists the items whose accounts need resolving. A filter can limit the list to
/// items that are missing accounts, and the bulk panel applies the chosen income,
/// COGS, asset and expense accounts to the items currently shown.
/// </summary>
public sealed partial class QboItemsResolveControl : UserControl
{
	private CheckBox MissingOnlyBox;
	private ComboBox BulkIncomeBox;
	private ComboBox BulkCogsBox;
	private ComboBox BulkAssetBox;
	private ComboBox BulkExpenseBox;
	private Button ApplyToShownButton;
	private TextBlock ApplyResultText;
	private Expander BatchExpander;
	private TextBlock NoMatchesText;
	private ItemsRepeater ItemsList;
	private UserControl ItemsControlRoot;

	private UIElement BuildResolveLayout()
	{
		// This must be set before CreateAccountField runs, because each combo box binding uses
		// ItemsControlRoot as its source; otherwise the bindings would be created without this
		// control as their source.
		ItemsControlRoot = this;

		MissingOnlyBox = new CheckBox();
		// Checked and Unchecked share one handler, so the filter reacts to every toggle in either
		// direction.
		MissingOnlyBox.Checked += MissingOnlyBox_Changed;
		MissingOnlyBox.Unchecked += MissingOnlyBox_Changed;

		var bulkHeader = new TextBlock();
		ApplyResource(bulkHeader, TextBlock.FontSizeProperty, "GaltaroFontSizeBody");

		// The string names a property on this control, and the out parameter hands the new combo
		// box back to its field.
		var incomeField = CreateAccountField("IncomeAccounts", out BulkIncomeBox);
		var cogsField = CreateAccountField("CogsAccounts", out BulkCogsBox);
		var assetField = CreateAccountField("AssetAccounts", out BulkAssetBox);
		var expenseField = CreateAccountField("ExpenseAccounts", out BulkExpenseBox);

		ApplyToShownButton = new Button();
		ApplyToShownButton.Click += ApplyToShownButton_Click;

		ApplyResultText = new TextBlock();
		ApplyResource(ApplyResultText, TextBlock.FontSizeProperty, "GaltaroFontSizeCaption");
		ApplyResource(ApplyResultText, TextBlock.ForegroundProperty, "TextFillColorTertiaryBrush");

		var bulkCard = new Border
		{
			Child = new StackPanel
			{
				Children =
				{
					bulkHeader,
					incomeField,
					cogsField,
					assetField,
					expenseField,
					new StackPanel { Children = { ApplyToShownButton, ApplyResultText } }
				}
			}
		};
		ApplyResource(bulkCard, Border.BorderBrushProperty, "CardStrokeColorDefaultBrush");
		ApplyResource(bulkCard, Border.BackgroundProperty, "ControlFillColorTertiaryBrush");

		BatchExpander = new Expander
		{
			Content = new StackPanel { Children = { MissingOnlyBox, bulkCard } }
		};

		NoMatchesText = new TextBlock();
		ApplyResource(NoMatchesText, TextBlock.FontSizeProperty, "GaltaroFontSizeBody");
		ApplyResource(NoMatchesText, TextBlock.ForegroundProperty, "TextFillColorTertiaryBrush");

		ItemsList = new ItemsRepeater();

		var listCard = new Border { Child = ItemsList };
		ApplyResource(listCard, Border.BorderBrushProperty, "CardStrokeColorDefaultBrush");

		return new StackPanel { Children = { BatchExpander, NoMatchesText, listCard } };
	}

	private StackPanel CreateAccountField(string accountsPath, out ComboBox box)
	{
		var label = new TextBlock();
		ApplyResource(label, FrameworkElement.StyleProperty, "AccountFieldLabelStyle");

		box = new ComboBox();
		ApplyResource(box, Control.FontSizeProperty, "GaltaroFontSizeBody");
		// A path such as "IncomeAccounts" resolves against this control rather than the
		// DataContext.
		box.SetBinding(ItemsControl.ItemsSourceProperty, new Binding
		{
			Path = new PropertyPath(accountsPath),
			Source = ItemsControlRoot
		});

		var panel = new StackPanel { Children = { label, box } };
		ApplyResource(panel, FrameworkElement.StyleProperty, "AccountFieldPanelStyle");
		return panel;
	}

	private void ApplyResource(DependencyObject target, DependencyProperty property, string key)
	{
		// A missing key leaves the property at its current value instead of setting it to null.
		if (FindResource(key) is { } value)
		{
			target.SetValue(property, value);
		}
	}

	private object FindResource(string key)
	{
		if (Resources.TryGetValue(key, out var local))
		{
			return local;
		}

		// A local resource wins over an application resource with the same key; with no current
		// application or no match anywhere, the result is null.
		return Application.Current?.Resources.TryGetValue(key, out var shared) == true ? shared : null;
	}
}
