/*
 * Prepares the recurring editor's named elements. Each Setup method takes one element and does
 * some of the following: stores it in a field on __that, gives it a style looked up by key, sets
 * its grid column, or hooks its events to handlers on pcf. Styles are looked up first in __that's
 * own resources and then in the application's. A missing key leaves the element's current style
 * alone. Both action bars bind IsDirty and attach the same save and cancel handlers.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Components.Cards;
using Galtaro.Components.Primitives;

namespace Galtaro.Shell.Presentation.Recurring;
partial class RecurringEditorControl 
{
	private sealed partial class ala 
	{
		/// <summary>
		/// Local resources win. The application dictionary is consulted only when __that lacks the
		/// key and an Application instance exists. If nothing is found, or the found value is not a
		/// Style, the element is left unchanged instead of throwing.
		/// </summary>
		private void ApplyStyle(FrameworkElement element, string key)
			{
				object found = null;
				// The && short-circuits, so a successful local lookup skips the application lookup
				// entirely.
				if (!__that.Resources.TryGetValue(key, out found) && Application.Current != null)
				{
					Application.Current.Resources.TryGetValue(key, out found);
				}
				if (found is Style style)
				{
					element.Style = style;
				}
			}
		internal void SetupSchedulePanel(Expander panel)
			{
				__that.SchedulePanel = panel;
				ApplyStyle(panel, "SectionExpanderStyle");
				// Expanding is raised as the panel starts to open, while Collapsed is raised once
				// it has closed, so the two handlers run at different points in the transition.
				panel.Expanding += pcf.OnSchedulePanelExpanding;
				panel.Collapsed += pcf.OnSchedulePanelCollapsed;
			}
		internal void SetupOrderHeaderText(TextBlock text)
			{
				// Column 0 puts the header beside the summary text in column 1 of the same row.
				// This only has an effect when the parent is a Grid.
				Grid.SetColumn(text, 0);
				ApplyStyle(text, "GaltaroBodyTextStyle");
			}
		internal void SetupOrderSummaryText(TextBlock text)
			{
				__that.OrderSummaryText = text;
				Grid.SetColumn(text, 1);
				ApplyStyle(text, "GaltaroSupportingTextStyle");
			}
		internal void SetupOrderItemsHeader(ItemsControl list)
			{
				__that.OrderItemsHeader = list;
			}
		internal void SetupOrderTypeCombo(ComboBox combo)
			{
				__that.OrderTypeCombo = combo;
				combo.SelectionChanged += pcf.OnOrderTypeSelectionChanged;
			}
		internal void SetupInventoryLocationCombo(ComboBox combo)
			{
				__that.InventoryLocationCombo = combo;
				combo.SelectionChanged += pcf.OnInventoryLocationChanged;
			}
		internal void SetupItemsHintText(TextBlock text)
			{
				ApplyStyle(text, "GaltaroSupportingTextStyle");
			}
		internal void SetupAddItemButton(Button button)
			{
				__that.AddItemButton = button;
				button.Click += pcf.OnAddItem;
			}
		internal void SetupOrderItemsPanel(StackPanel panel)
			{
				__that.OrderItemsPanel = panel;
			}
		internal void SetupEntitiesHintText(TextBlock text)
			{
				ApplyStyle(text, "GaltaroSupportingTextStyle");
			}
		internal void SetupAddEntityButton(Button button)
			{
				__that.AddEntityButton = button;
				button.Click += pcf.OnAddEntity;
			}
		internal void SetupOrderEntitiesList(ItemsControl list)
			{
				__that.OrderEntitiesList = list;
			}
		internal void SetupOrderActionBar(EditorActionBar bar)
			{
				// The binding has no Source, so IsDirty resolves against the bar's inherited
				// DataContext. If that object has no IsDirty, the binding fails silently and the
				// property keeps its default.
				bar.SetBinding(
					EditorActionBar.IsDirtyProperty,
					new Binding (){
						Path = new PropertyPath("IsDirty")
					}
				);
				bar.SaveRequested += pcf.OnActionSave;
				bar.CancelRequested += pcf.OnActionCancel;
			}
		internal void SetupOrderPanel(Expander panel)
			{
				__that.OrderPanel = panel;
				ApplyStyle(panel, "SectionExpanderStyle");
				panel.Expanding += pcf.OnOrderPanelExpanding;
				panel.Collapsed += pcf.OnOrderPanelCollapsed;
			}
		internal void SetupPaymentHeaderText(TextBlock text)
			{
				Grid.SetColumn(text, 0);
				ApplyStyle(text, "GaltaroBodyTextStyle");
			}
		internal void SetupPaymentSummaryText(TextBlock text)
			{
				__that.PaymentSummaryText = text;
				Grid.SetColumn(text, 1);
				ApplyStyle(text, "GaltaroSupportingTextStyle");
			}
		internal void SetupPaymentAccountCombo(ComboBox combo)
			{
				__that.PaymentAccountCombo = combo;
				combo.SelectionChanged += pcf.OnPaymentAccountChanged;
			}
		internal void SetupPayInvoiceCheck(CheckBox check)
			{
				__that.PayInvoiceCheck = check;
				// Moving to the indeterminate state raises neither of these events.
				check.Checked += pcf.OnPayInvoiceChecked;
				check.Unchecked += pcf.OnPayInvoiceUnchecked;
			}
		internal void SetupPayInvoiceOrderText(TextBlock text)
			{
				__that.PayInvoiceOrderText = text;
				ApplyStyle(text, "GaltaroBodyTextStyle");
			}
		internal void SetupSubmitInvoiceButton(Button button)
			{
				// The button is not stored, so only its Click handler ties it to the editor.
				button.Click += pcf.OnSubmitInvoice;
			}
		internal void SetupPayAmountBox(TextBox box)
			{
				__that.PayAmountBox = box;
				// TextChanged is raised for every edit, including programmatic changes to Text.
				box.TextChanged += pcf.OnPayAmountChanged;
			}
		internal void SetupPayInvoicePanel(StackPanel panel)
			{
				__that.PayInvoicePanel = panel;
			}
		internal void SetupPaymentActionBar(EditorActionBar bar)
			{
				bar.SetBinding(
					EditorActionBar.IsDirtyProperty,
					new Binding (){
						Path = new PropertyPath("IsDirty")
					}
				);
				bar.SaveRequested += pcf.OnActionSave;
				bar.CancelRequested += pcf.OnActionCancel;
			}
	}
}
