/*
 * Builds parts of the cleanup screen in code: action buttons, count badges, segmented filter
 * groups, a search box, captions, a list border and a bulk action menu. Each factory creates one
 * control, assigns it to the matching member of this partial class where the code does so, wires
 * its event handler and returns it. Styles, brushes and sizes come through FindResource. Button
 * visibility comes from bindings to boolean properties of the data context, run through the
 * BoolToVisibilityConverter resource.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using CommunityToolkit.WinUI.Controls;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Galtaro.Api.Client.Services.Proxies.Caching.Interfaces;
using Galtaro.Data.Dto.Sorting;
using Galtaro.Shell.Core.Helpers;
using Galtaro.Shell.Core.Services;
using Galtaro.Shell.Services;
using QuickBooksOnline.Models.Cleanup;
using QuickBooksOnline.Presentation.DesignTime.Cleanup;
using Windows.System;

namespace QuickBooksOnline.Presentation.Cleanup;

public sealed partial class CleanupControl : UserControl
{
	public CleanupControl()
	{
		this.InitializeComponent();
		// Runs on every Loaded event, so the header is initialized again if the control is removed
		// from the visual tree and added back.
		Loaded += (_, _) => AccountHeader.Initialize(this);
	}

	/// <summary>
	/// Looks in the control's own resources first and falls back to the application's, so a local
	/// key of the same name overrides the app-wide one.
	/// </summary>
	private object FindResource(string key) =>
		Resources.TryGetValue(key, out var value) ? value : Application.Current.Resources[key];

	/// <summary>
	/// No Source is set, so the path resolves against the DataContext that the target element
	/// inherits.
	/// </summary>
	private Binding VisibilityBinding(string path) => new Binding
	{
		Path = new PropertyPath(path),
		Converter = (IValueConverter)FindResource("BoolToVisibilityConverter"),
	};

	private Button CreateVerifyInvoiceLinksButton()
	{
		var button = new Button();
		// The member is assigned before the binding and handler are attached.
		VerifyInvoiceLinksButton = button;
		button.SetBinding(UIElement.VisibilityProperty, VisibilityBinding("HasInvoiceBreak"));
		button.Click += VerifyInvoiceLinksButton_Click;
		ToolTipService.SetToolTip(button, "Asks QuickBooks whether each remembered id is still an invoice. Read-only, but it costs one query per 50 orders, so it only checks orders sent before the detected change.");
		return button;
	}

	private Button CreateClearInvoiceLinksButton()
	{
		var button = new Button();
		ClearInvoiceLinksButton = button;
		button.Style = (Style)FindResource("AccentButtonStyle");
		// Because this binding is separate from the verify button's, the two buttons can show
		// independently.
		button.SetBinding(UIElement.VisibilityProperty, VisibilityBinding("HasClearableInvoices"));
		button.Click += ClearInvoiceLinksButton_Click;
		ToolTipService.SetToolTip(button, "Forgets the QuickBooks link on the orders proven to point at no invoice. Nothing is deleted in QuickBooks, but those orders become sendable again and will create new invoices.");
		return button;
	}

	/// <summary>
	/// CreateFilterBadge looks styles up by the key FilterBadgeStyle, so this style has to be
	/// stored under that key in Resources before any badge is built.
	/// </summary>
	private Style CreateFilterBadgeStyle()
	{
		var style = new Style { TargetType = typeof(InfoBadge) };
		style.Setters.Add(new Setter(Control.BackgroundProperty, FindResource("ControlFillColorSecondaryBrush")));
		style.Setters.Add(new Setter(Control.ForegroundProperty, FindResource("TextFillColorPrimaryBrush")));
		style.Setters.Add(new Setter(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center));
		return style;
	}

	private InfoBadge CreateFilterBadge(string countPath)
	{
		var badge = new InfoBadge();
		// The badge's number follows the given count property of the DataContext.
		badge.SetBinding(InfoBadge.ValueProperty, new Binding { Path = new PropertyPath(countPath) });
		badge.Style = (Style)FindResource("FilterBadgeStyle");
		return badge;
	}

	/// <summary>
	/// Returns eight new badges on every call, one per count property, in this fixed order.
	/// </summary>
	private IReadOnlyList<InfoBadge> CreateFilterBadges() => new[]
	{
		CreateFilterBadge("CountMatched"),
		CreateFilterBadge("CountMismatched"),
		CreateFilterBadge("CountNeedsLink"),
		CreateFilterBadge("CountAmbiguous"),
		CreateFilterBadge("CountStaleLink"),
		CreateFilterBadge("CountInactiveInQbo"),
		CreateFilterBadge("CountNotInQbo"),
		CreateFilterBadge("CountNotInGaltaro"),
	};

	private Segmented CreateFilterGroup()
	{
		var group = new Segmented();
		FilterGroup = group;
		group.SelectionChanged += FilterGroup_SelectionChanged;
		return group;
	}

	private Border CreateListBorder()
	{
		var border = new Border();
		// Places the border in the second row of its parent grid.
		Grid.SetRow(border, 1);
		border.BorderBrush = (Microsoft.UI.Xaml.Media.Brush)FindResource("CardStrokeColorDefaultBrush");
		return border;
	}

	private TextBlock CreateFilterCaption()
	{
		var text = new TextBlock();
		Grid.SetColumn(text, 0);
		text.Foreground = (Microsoft.UI.Xaml.Media.Brush)FindResource("TextFillColorSecondaryBrush");
		// The cast requires the resource to be a double; any other type throws
		// InvalidCastException.
		text.FontSize = (double)FindResource("GaltaroFontSizeBody");
		return text;
	}

	private Segmented CreateQualityFilterGroup()
	{
		var group = new Segmented();
		QualityFilterGroup = group;
		// Sits in column 1, next to the caption in column 0; the search box takes column 3.
		Grid.SetColumn(group, 1);
		group.SelectionChanged += QualityFilterGroup_SelectionChanged;
		ToolTipService.SetToolTip(group, "Filter rows by best-candidate match quality. Bulk-resolve operates only on the visible (filtered) set.");
		return group;
	}

	private AutoSuggestBox CreateSearchBox()
	{
		var box = new AutoSuggestBox();
		SearchBox = box;
		Grid.SetColumn(box, 3);
		box.TextChanged += SearchBox_TextChanged;
		return box;
	}

	private TextBlock CreateActionsCaption()
	{
		var text = new TextBlock();
		// Sets the row and column explicitly, so the caption sits at the top left cell of its
		// grid.
		Grid.SetRow(text, 0);
		Grid.SetColumn(text, 0);
		text.Foreground = (Microsoft.UI.Xaml.Media.Brush)FindResource("TextFillColorSecondaryBrush");
		return text;
	}

	private Button CreateCheckStartDatesButton()
	{
		var button = new Button();
		CheckStartDatesButton = button;
		// The check button binds to IsItemsArea, and the fix button binds to HasStartDateRepairs,
		// so the check can be shown while the fix stays hidden.
		button.SetBinding(UIElement.VisibilityProperty, VisibilityBinding("IsItemsArea"));
		button.Click += CheckStartDatesButton_Click;
		ToolTipService.SetToolTip(button, "Reads every linked inventory item from QuickBooks and reports the ones whose start date is later than the oldest order using them. Changes nothing.");
		return button;
	}

	private Button CreateFixStartDatesButton()
	{
		var button = new Button();
		FixStartDatesButton = button;
		button.Style = (Style)FindResource("AccentButtonStyle");
		button.SetBinding(UIElement.VisibilityProperty, VisibilityBinding("HasStartDateRepairs"));
		button.Click += FixStartDatesButton_Click;
		ToolTipService.SetToolTip(button, "Backdates those items in QuickBooks so their historical invoices can be sent.");
		return button;
	}

	private MenuFlyout CreateBulkActionMenu()
	{
		var menu = new MenuFlyout();
		BulkActionMenu = menu;
		// The handler runs each time the flyout opens, just before it is shown.
		menu.Opening += BulkActionMenu_Opening;
		return menu;
	}
}
