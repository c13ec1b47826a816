/*
 * A WinUI/Uno control that walks the user through an invoice send in four steps: customers, items,
 * tax codes and invoices, picked with a selector bar. The view model comes from the service
 * locator in the constructor. Most handlers read that view model back from DataContext, forward
 * the action to its Model, and some then hand fresh rows to the customer and item sections. Tax
 * codes are held as one full list and filtered locally into an observable collection bound to the
 * list. The summary text and the bulk apply button are worked out from what that filter shows.
 */
using QuickBooksOnline.Presentation.Cleanup;
using QuickBooksOnline.Presentation.Shared;
using Windows.UI.ViewManagement;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Uno.UI;
using Windows.Foundation;
using Galtaro.Data.Dto.QuickBooksOnline;
using Galtaro.Shell;
using Galtaro.Shell.Services;
namespace QuickBooksOnline.Presentation.InvoiceSend
{
	public sealed partial class InvoiceSendControl : Microsoft.UI.Xaml.Controls.UserControl, IQboSectionGrids
	{
		/// <summary>
		/// Bound once as the tax-code list's ItemsSource and then cleared and refilled in place, so
		/// the list keeps watching the same instance.
		/// </summary>
		private readonly ObservableCollection<InvoiceSendTaxCodeRow> _visibleTaxCodes = new();

		/// <summary>
		/// Unfiltered tax-code rows from the last load. It starts empty, so filtering before any
		/// load shows nothing.
		/// </summary>
		private IReadOnlyList<InvoiceSendTaxCodeRow> _allTaxCodes = Array.Empty<InvoiceSendTaxCodeRow>();

		public InvoiceSendControl()
		{
			InitializeComponent();
			// Every handler gets the view model back from here and does nothing when DataContext
			// is not an InvoiceSendViewModel.
			base.DataContext = ServiceLocator.GetRequiredService<InvoiceSendViewModel>();
			base.Loaded += OnLoaded;
		}

		private async void OnLoaded(object sender, RoutedEventArgs e)
		{
			InvoiceSendViewModel vm = (base.DataContext as InvoiceSendViewModel);
			if (vm != null)
			{
				ActivityLog.BindEntries(vm.Model.ActivityEntries);
			}
			// The list source must be set before any filtering, because UpdateTaxCodeFilter only
			// changes the collection's contents.
			TaxCodesList.ItemsSource = _visibleTaxCodes;
			// Opens on the customers step. UpdateVisibleStep is called directly so the section
			// visibility matches that selection.
			StepSelector.SelectedItem = CustomersStepItem;
			UpdateVisibleStep();
			await ReloadGridsFromModelAsync();
		}

		public async Task ReloadGridsFromModelAsync()
		{
			// Yields so the binding refresh and row reloads run after the current UI work.
			await Task.Yield();
			Bindings.Update();
			// The customer and item sections show a snapshot of the rows they were given: hand them
			// the freshly loaded rows (the view binds with {Binding}, so Bindings.Update re-pushes nothing).
			if (base.DataContext is InvoiceSendViewModel vm)
			{
				CustomersSection.ReloadItems(await vm.Model.CustomerRows);
				ItemsSection.ReloadItems(await vm.Model.ItemRows);
			}
		}

		private void StepSelector_SelectionChanged(SelectorBar sender, SelectorBarSelectionChangedEventArgs args)
		{
			UpdateVisibleStep();
		}

		/// <summary>
		/// Entering the tax-codes step reloads its source from the model each time, so returning to
		/// that step picks up model changes.
		/// </summary>
		private async void UpdateVisibleStep()
		{
			SelectorBarItem selected = StepSelector.SelectedItem;
			bool invoicesSelected = selected == InvoicesStepItem;
			// The invoices step hides the shared work scroll viewer. The other three steps show it
			// and switch only which section is visible inside it.
			WorkScrollViewer.Visibility = (invoicesSelected ? Visibility.Collapsed : Visibility.Visible);
			CustomersSection.Visibility = ((selected == CustomersStepItem) ? Visibility.Visible : Visibility.Collapsed);
			ItemsSection.Visibility = ((selected == ItemsStepItem) ? Visibility.Visible : Visibility.Collapsed);
			TaxCodesSection.Visibility = ((selected == TaxCodesStepItem) ? Visibility.Visible : Visibility.Collapsed);
			InvoicesSection.Visibility = (invoicesSelected ? Visibility.Visible : Visibility.Collapsed);
			if (selected == TaxCodesStepItem)
			{
				await LoadTaxCodeFilterSourceAsync();
			}
		}

		private async void ArAccount_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Ignores a cleared selection or an item that is not an account.
			if (!(sender is ComboBox { SelectedItem: QboAccountDto selected }))
			{
				return;
			}
			if (base.DataContext is InvoiceSendViewModel vm)
			{
				await vm.Model.SetArAccountAsync(selected);
			}
		}

		private async void Refresh_Click(object sender, RoutedEventArgs e)
		{
			// Order matters: the model refreshes first, then the tax-code snapshot and the grids
			// read the refreshed data.
			await Invoke((InvoiceSendModel m) => m.RefreshAsync());
			await LoadTaxCodeFilterSourceAsync();
			await ReloadGridsFromModelAsync();
		}

		private async void Customers_ResolveRequested(object sender, EventArgs e)
		{
			if (base.DataContext is InvoiceSendViewModel vm)
			{
				await vm.Model.ResolveCustomersAsync();
				// Only the customer section is reloaded after resolving customers.
				CustomersSection.ReloadItems(await vm.Model.CustomerRows);
			}
		}

		private async void Items_ResolveRequested(object sender, EventArgs e)
		{
			if (base.DataContext is InvoiceSendViewModel vm)
			{
				await vm.Model.ResolveItemsAsync();
				ItemsSection.ReloadItems(await vm.Model.ItemRows);
			}
		}

		private async void Items_AccountsChanged(object sender, IReadOnlyList<QboItemRow> rows)
		{
			if (base.DataContext is InvoiceSendViewModel vm)
			{
				// Saves the item accounts and reloads no section afterwards.
				await vm.Model.SaveItemAccountsAsync(rows);
			}
		}

		private async void ResolveTaxCodes_Click(object sender, RoutedEventArgs e)
		{
			if (base.DataContext is InvoiceSendViewModel vm)
			{
				await vm.Model.ResolveTaxCodesAsync();
			}
		}

		private async void TaxAgency_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (!(base.DataContext is InvoiceSendViewModel vm))
			{
				return;
			}
			if (!(sender is ComboBox { DataContext: InvoiceSendTaxAuthorityRow authority } box && box.SelectedItem is QboTaxAgencyDto newAgency))
			{
				return;
			}
			// When the chosen agency's Id already equals the row's selected agency, no save is
			// made.
			if (authority.AgencySelectedId == newAgency.Id)
			{
				return;
			}
			await vm.Model.SetTaxAgencyAsync(new InvoiceSendTaxAuthorityRow[1] { authority }, newAgency);
			// Filters again so the missing-agency filter, the counts and the apply button reflect
			// the new mapping.
			UpdateTaxCodeFilter();
		}

		private void TaxCodeSearch_TextChanged(AutoSuggestBox sender, AutoSuggestBoxTextChangedEventArgs args)
		{
			// Only typing refilters. Text changes from other causes, such as picking a suggestion
			// or code setting the text, are ignored.
			if (args.Reason == AutoSuggestionBoxTextChangeReason.UserInput)
			{
				UpdateTaxCodeFilter();
			}
		}

		private void TaxCodeFilter_Changed(object sender, RoutedEventArgs e)
		{
			UpdateTaxCodeFilter();
		}

		private async Task LoadTaxCodeFilterSourceAsync()
		{
			if (!(base.DataContext is InvoiceSendViewModel vm))
			{
				return;
			}
			// A null result becomes an empty list, and ToList takes a copy as the snapshot.
			_allTaxCodes = (await vm.Model.TaxCodeRows)?.ToList() ?? new List<InvoiceSendTaxCodeRow>();
			IReadOnlyList<QboTaxAgencyDto> agencies = (IReadOnlyList<QboTaxAgencyDto>?)await vm.Model.TaxAgencies ?? Array.Empty<QboTaxAgencyDto>();
			UpdateTaxCodeFilter();
			BulkAgencyBox.ItemsSource = agencies;
			BulkAgencyBox.DisplayMemberPath = "Name";
		}

		private void UpdateTaxCodeFilter()
		{
			// The named elements are checked for null, so a call made before they exist does
			// nothing or skips those parts.
			if (TaxCodesList == null)
			{
				return;
			}
			string search = TaxCodeSearchBox?.Text?.Trim() ?? string.Empty;
			var missingAgencyBox = MissingAgencyOnlyBox;
			bool missingOnly = ((missingAgencyBox != null) ? (missingAgencyBox.IsChecked ?? false) : false);
			// The search and the missing-agency checkbox combine with AND. The query is lazy and
			// is only run in the loop after Clear.
			IEnumerable<InvoiceSendTaxCodeRow> filtered = _allTaxCodes.Where((InvoiceSendTaxCodeRow t) => MatchesTaxCodeSearch(t, search) && (!missingOnly || t.HasUnmappedAgency));
			_visibleTaxCodes.Clear();
			foreach (InvoiceSendTaxCodeRow row in filtered)
			{
				_visibleTaxCodes.Add(row);
			}
			if (AgencySummaryText != null)
			{
				// With 12 codes loaded and 5 passing the filter this reads "Showing 5 of 12". With
				// all 12 passing it reads "Showing all 12". With none loaded it is blank.
				AgencySummaryText.Text = ((_allTaxCodes.Count == 0) ? string.Empty : (((_visibleTaxCodes.Count == _allTaxCodes.Count) ? $"Showing all {_allTaxCodes.Count}" : $"Showing {_visibleTaxCodes.Count} of {_allTaxCodes.Count}")));
			}
			if (ApplyAgencyButton != null)
			{
				// The button counts distinct authorities, not tax codes, and is disabled when none
				// is shown.
				int applyCount = ShownAuthorities().Count;
				ApplyAgencyButton.IsEnabled = applyCount > 0;
				ApplyAgencyButton.Content = ((applyCount > 0) ? $"Apply to {applyCount} shown authority(s)" : "Apply to shown authorities");
			}
		}

		private static bool MatchesTaxCodeSearch(InvoiceSendTaxCodeRow row, string search)
		{
			// An empty (trimmed) search matches every row.
			if (search.Length == 0)
			{
				return true;
			}
			// Case-insensitive match on the tax-code name first, falling back to any of its
			// authorities' names. Null names never match.
			if (!(row.Name?.Contains(search, StringComparison.OrdinalIgnoreCase) ?? false))
			{
				return row.Authorities.Any((InvoiceSendTaxAuthorityRow a) => a.Name?.Contains(search, StringComparison.OrdinalIgnoreCase) ?? false);
			}
			return true;
		}

		private List<InvoiceSendTaxAuthorityRow> ShownAuthorities()
		{
			// Flattens the authorities of the visible codes, drops those with a company Id of 0 or
			// less, and keeps the first per company Id. For example, two codes that both carry
			// authority 7 give one target.
			return (from g in _visibleTaxCodes.SelectMany((InvoiceSendTaxCodeRow t) => t.Authorities).Where((InvoiceSendTaxAuthorityRow a) => a.TaxAuthorityCompanyId > 0).GroupBy((InvoiceSendTaxAuthorityRow a) => a.TaxAuthorityCompanyId)
				select g.First()).ToList();
		}

		private async void ApplyAgencyToShown_Click(object sender, RoutedEventArgs e)
		{
			if (!(base.DataContext is InvoiceSendViewModel vm))
			{
				return;
			}
			if (!(BulkAgencyBox.SelectedItem is QboTaxAgencyDto agency))
			{
				AgencyApplyResultText.Text = "Pick an agency above first.";
				return;
			}
			// The targets are the authorities visible right now, so they depend on the current
			// search and checkbox.
			List<InvoiceSendTaxAuthorityRow> targets = ShownAuthorities();
			if (targets.Count == 0)
			{
				AgencyApplyResultText.Text = "Nothing shown to apply to.";
				return;
			}
			await vm.Model.SetTaxAgencyAsync(targets, agency);
			AgencyApplyResultText.Text = $"Set {agency.Name} on {targets.Count} authority(s).";
			UpdateTaxCodeFilter();
		}

		private async void SendInvoices_Click(object sender, RoutedEventArgs e)
		{
			if (base.DataContext is InvoiceSendViewModel vm)
			{
				await vm.Model.SendInvoicesAsync();
				await ReloadGridsFromModelAsync();
			}
		}

		private async void LoadNextBatch_Click(object sender, RoutedEventArgs e)
		{
			if (base.DataContext is InvoiceSendViewModel vm)
			{
				await vm.Model.LoadNextBatchAsync();
				await ReloadGridsFromModelAsync();
			}
		}

		private async void InvoiceTools_LoadSizeChanged(object sender, EventArgs e)
		{
			if (base.DataContext is InvoiceSendViewModel vm)
			{
				await vm.Model.SetLoadTakeAsync(InvoiceTools.LoadTake);
				await ReloadGridsFromModelAsync();
			}
		}

		/// <summary>
		/// Scrolls only if the row's element is currently in the visual tree.
		/// </summary>
		private void ScrollRowIntoView(InvoiceSendInvoiceRow row)
		{
			FrameworkElement container = WalkForRow(InvoicesSection, row);
			if (container == null)
			{
				return;
			}
			try
			{
				// The element's position relative to the viewer plus the current offset gives the
				// absolute target. For example, offset 300 with the element 120 below the viewport
				// top gives 420.
				GeneralTransform t = container.TransformToVisual(WorkScrollViewer);
				Point p = t.TransformPoint(new Point(0.0, 0.0));
				double target = WorkScrollViewer.VerticalOffset + p.Y;
				// Any exception is swallowed and leaves the scroll position unchanged.
				WorkScrollViewer.ChangeView(null, target, null, disableAnimation: false);
			}
			catch
			{
			}
		}

		/// <summary>
		/// A depth-first, pre-order search that returns the first element whose DataContext is the
		/// row, which is the outermost such element on its branch.
		/// </summary>
		private static FrameworkElement? WalkForRow(DependencyObject root, InvoiceSendInvoiceRow target)
		{
			int count = VisualTreeHelper.GetChildrenCount(root);
			for (int i = 0; i < count; i++)
			{
				DependencyObject child = VisualTreeHelper.GetChild(root, i);
				if (child is FrameworkElement fe && fe.DataContext == target)
				{
					return fe;
				}
				FrameworkElement? nested = WalkForRow(child, target);
				if (nested != null)
				{
					return nested;
				}
			}
			return null;
		}

		private async void InvoiceTools_FilterChanged(object sender, EventArgs e)
		{
			if (base.DataContext is InvoiceSendViewModel vm)
			{
				// Passes the tool bar's search text and row filter to the model and reloads no
				// grid here.
				await vm.Model.SetInvoiceFilterAsync(InvoiceTools.SearchText, InvoiceTools.RowFilter);
			}
		}

		private async void InvoiceTools_SendOffAllShown(object sender, EventArgs e)
		{
			await SetSendOnShownAsync(send: false);
		}

		private async void InvoiceTools_SendOnAllShown(object sender, EventArgs e)
		{
			await SetSendOnShownAsync(send: true);
		}

		private async Task SetSendOnShownAsync(bool send)
		{
			if (base.DataContext is InvoiceSendViewModel vm)
			{
				// Snapshots the model's currently filtered rows, so "all shown" means the filtered
				// set, and a null result becomes an empty list.
				IReadOnlyList<InvoiceSendInvoiceRow> rows = (await vm.Model.FilteredInvoiceRows)?.ToList() ?? new List<InvoiceSendInvoiceRow>();
				await vm.Model.SetInvoiceSendFlagAsync(rows, send);
			}
		}

		private async void SendToggle_Toggled(object sender, RoutedEventArgs e)
		{
			if (!(base.DataContext is InvoiceSendViewModel vm))
			{
				return;
			}
			if (!(sender is FrameworkElement { DataContext: InvoiceSendInvoiceRow row }))
			{
				return;
			}
			// Skips the save when the toggle equals the persisted value, so a toggle that ends
			// where it started causes no write.
			if (row.SendToAccounting == row.PersistedSendToAccounting)
			{
				return;
			}
			await vm.Model.SetInvoiceSendFlagAsync(new InvoiceSendInvoiceRow[1] { row }, row.SendToAccounting);
		}

		private void ToggleExpand_Click(object sender, RoutedEventArgs e)
		{
			if (sender is FrameworkElement { DataContext: InvoiceSendInvoiceRow row })
			{
				// Expansion only changes row state here and is not sent to the model.
				row.IsExpanded = !row.IsExpanded;
			}
		}

		/// <summary>
		/// Adapts a model call returning a ValueTask to a Task and completes at once when there is
		/// no view model.
		/// </summary>
		private Task Invoke(Func<InvoiceSendModel, ValueTask> action)
		{
			if (base.DataContext is InvoiceSendViewModel vm)
			{
				return action(vm.Model).AsTask();
			}
			return Task.CompletedTask;
		}
	}
}
