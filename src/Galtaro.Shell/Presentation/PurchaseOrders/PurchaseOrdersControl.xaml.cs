using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.PurchaseOrders;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.PurchaseOrders;

public sealed partial class PurchaseOrdersControl : UserControl
{
	private IGaltaroClient _client;
	private readonly ObservableCollection<object> _nodes = new();

	public PurchaseOrdersControl()
	{
		InitializeComponent();

		// "Back" inside the editor is a discard / close-without-saving.
		// The inline panel model has no history stack — just clear the
		// detail selection and let the user click another row.
		MasterDetail.BackToMasterRequested += (_, _) => PurchaseOrdersList.SelectedItem = null;

		Loaded += OnLoaded;
	}

	private void OnLoaded(object sender, RoutedEventArgs e)
	{
		// Unsubscribing means a second Loaded, after the control is removed and re-added to the
		// tree, cannot resolve services again or subscribe to the feeds a second time.
		Loaded -= OnLoaded;

		// The provider of the navigation region is used first; the global provider is the fallback
		// when the control is not hosted inside a region.
		var services = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;
		_client = services.GetRequiredService<IGaltaroClient>();
		var viewModel = services.GetRequiredService<PurchaseOrdersViewModel>();

		DataContext = viewModel;
		PurchaseOrdersList.ItemsSource = _nodes;

		viewModel.Model.IsBusy.ForEach((busy, ct) =>
		{
			// Feed callbacks may run off the UI thread, so every change to a control is queued
			// onto the dispatcher.
			DispatcherQueue.TryEnqueue(DispatcherQueuePriority.Normal, () =>
			{
				ListSpinner.IsActive = busy;
				ListSpinner.Visibility = busy ? Visibility.Visible : Visibility.Collapsed;
			});
			return ValueTask.CompletedTask;
		});

		viewModel.Model.PurchaseOrdersState.ForEach((rows, ct) =>
		{
			DispatcherQueue.TryEnqueue(DispatcherQueuePriority.Normal, () =>
			{
				// Wipe the tree but keep parents *not* expanded — the
				// user's expansion state shouldn't survive a server-side
				// filter change because the underlying id may not even
				// be on the new page. Children for visible nodes will be
				// re-fetched when the user clicks the chevron again.
				_nodes.Clear();
				if (rows is not null)
				{
					foreach (var row in rows)
					{
						_nodes.Add(new PurchaseOrderNode(row));
					}
				}
			});
			return ValueTask.CompletedTask;
		});

		// Wire the paging control to the model. One-way: model → control.
		PurchaseOrdersPaging.CurrentPage = 1;
		PurchaseOrdersPaging.PageSize = 50;
		viewModel.Model.TotalCount.ForEach((total, ct) =>
		{
			DispatcherQueue.TryEnqueue(DispatcherQueuePriority.Normal, () =>
			{
				PurchaseOrdersPaging.TotalItemCount = total;
			});
			return ValueTask.CompletedTask;
		});
		viewModel.Model.CurrentPage.ForEach((page, ct) =>
		{
			DispatcherQueue.TryEnqueue(DispatcherQueuePriority.Normal, () =>
			{
				// This guard stops an echo. Setting CurrentPage fires the callback registered
				// below, which writes the value back into the model, so an unchanged page must not
				// be assigned again.
				if (PurchaseOrdersPaging.CurrentPage != page)
				{
					PurchaseOrdersPaging.CurrentPage = page;
				}
			});
			return ValueTask.CompletedTask;
		});
		viewModel.Model.PageSize.ForEach((size, ct) =>
		{
			DispatcherQueue.TryEnqueue(DispatcherQueuePriority.Normal, () =>
			{
				// Same echo guard as for CurrentPage.
				if (PurchaseOrdersPaging.PageSize != size)
				{
					PurchaseOrdersPaging.PageSize = size;
				}
			});
			return ValueTask.CompletedTask;
		});

		// Wire paging control changes back to the model.
		PurchaseOrdersPaging.RegisterPropertyChangedCallback(
			PagingControl.CurrentPageProperty,
			async (_, _) =>
			{
				// Reads the value from the control at the time the callback runs. The equality
				// guards above end the round trip between control and model.
				if (DataContext is PurchaseOrdersViewModel vm)
					await vm.Model.CurrentPage.UpdateAsync(_ => PurchaseOrdersPaging.CurrentPage);
			});
		PurchaseOrdersPaging.RegisterPropertyChangedCallback(
			PagingControl.PageSizeProperty,
			async (_, _) =>
			{
				if (DataContext is PurchaseOrdersViewModel vm)
					await vm.Model.PageSize.UpdateAsync(_ => PurchaseOrdersPaging.PageSize);
			});
	}

	/// <summary>
	/// Routed SelectionChanged on the master list. Branches between a
	/// PO node, a PackingSlip node, or an Add sentinel — the latter is
	/// a no-op for the detail panel since its own button handler takes
	/// care of it.
	/// </summary>
	private async void PurchaseOrdersList_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		var selected = (sender as ListView)?.SelectedItem;

		switch (selected)
		{
			// The Add row leaves the detail panel as it is; its own button handles it.
			case AddPackingSlipNode:
				return;
			case PurchaseOrderNode po:
				MasterDetail.ShowDetail(true);
				PackingSlipEditor.Visibility = Visibility.Collapsed;
				PurchaseOrderEditor.Visibility = Visibility.Visible;
				await PurchaseOrderEditor.LoadPurchaseOrderAsync(po.Id);
				// Selecting an order also expands its packing slips. This runs after the editor
				// has loaded, so a failed slip fetch does not block the editor.
				await EnsureExpandedAsync(po);
				break;
			case PackingSlipNode ps:
				MasterDetail.ShowDetail(true);
				PurchaseOrderEditor.Visibility = Visibility.Collapsed;
				PackingSlipEditor.Visibility = Visibility.Visible;
				await PackingSlipEditor.LoadPackingSlipAsync(ps.Id);
				break;
			default:
				// A null selection, for example after Back or after the list is reloaded, closes
				// the detail panel.
				MasterDetail.ShowDetail(show: false);
				break;
		}
	}

	/// <summary>
	/// Chevron button on a PO row toggles the packing-slip child rows
	/// beneath it. The chevron is wired via XAML's <c>Click=</c> on the
	/// row template's Button.
	/// </summary>
	private async void Chevron_Click(object sender, RoutedEventArgs e)
	{
		if ((sender as FrameworkElement)?.DataContext is not PurchaseOrderNode node)
		{
			return;
		}

		if (node.IsExpanded)
		{
			CollapseNode(node);
		}
		else
		{
			await EnsureExpandedAsync(node);
		}
	}

	private async void OnAddPackingSlipClick(object sender, RoutedEventArgs e)
	{
		var node = (sender as FrameworkElement)?.DataContext as AddPackingSlipNode;
		if (node is null || _client is null)
		{
			return;
		}

		// Disabling the button keeps a second click from creating a duplicate slip while the call
		// is pending; finally always re-enables it, on success, early return or failure.
		if (sender is Button button)
		{
			button.IsEnabled = false;
		}

		try
		{
			var packingSlip = await _client.GaltaroTenant.PurchaseOrder.CreatePackingSlipAsync(node.PurchaseOrderId);
			// A null result ends the handler quietly, with no node added and no dialog shown.
			if (packingSlip is null)
			{
				return;
			}

			var packingSlipNode = new PackingSlipNode(new PurchaseOrderPackingSlipListItemDto
			{
				Id = packingSlip.Id,
				PurchaseOrderId = packingSlip.PurchaseOrderId,
				StatusId = packingSlip.StatusId,
				StatusName = packingSlip.StatusName,
				DateShipped = packingSlip.DateShipped,
				DateReceived = packingSlip.DateReceived,
				ItemCount = packingSlip.Items.Count,
				Total = packingSlip.Total
			});

			// The new slip goes in just before the add node, so the add node stays last among its
			// order's rows; if the add node is no longer in the list, nothing is inserted here.
			var index = _nodes.IndexOf(node);
			if (index >= 0)
			{
				_nodes.Insert(index, packingSlipNode);
			}

			// The order node is looked up by id, not position, and is updated only when one is
			// found; the slip is then a child of the order, and AddSlip runs on it.
			var purchaseOrderNode = _nodes.OfType<PurchaseOrderNode>().FirstOrDefault(n => n.Id == node.PurchaseOrderId);
			purchaseOrderNode?.Children.Add(packingSlipNode);
			purchaseOrderNode?.AddSlip();

			PurchaseOrdersList.SelectedItem = packingSlipNode;
		}
		catch (Exception exception)
		{
			// Any failure from the create call or the list updates lands here; the dialog needs
			// this control's XamlRoot to show in the right window.
			var dialog = new ContentDialog
			{
				Title = "Couldn't add packing slip",
				Content = exception.Message,
				CloseButtonText = "OK",
				XamlRoot = XamlRoot
			};

			ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
			await dialog.ShowAsync();
		}
		finally
		{
			if (sender is Button resetButton)
			{
				resetButton.IsEnabled = true;
			}
		}
	}

	private async Task EnsureExpandedAsync(PurchaseOrderNode node)
	{
		if (node.IsExpanded)
		{
			return;
		}

		if (!node.ChildrenLoaded)
		{
			if (_client is null)
			{
				return;
			}

			try
			{
				var slips = await _client.GaltaroTenant.PurchaseOrder.GetPackingSlipsForPurchaseOrderAsync(node.Id);
				// Clearing first means children from an earlier attempt cannot be duplicated.
				node.Children.Clear();
				foreach (var dto in slips)
				{
					node.Children.Add(new PackingSlipNode(dto));
				}
				// This flag is set only after every slip has been added. If the call fails it
				// stays false, so the next click fetches again.
				node.ChildrenLoaded = true;
			}
			catch
			{
				// Endpoint may be missing or the call failed — leave the
				// node as-is so the user can retry on the next click.
				return;
			}
		}

		ExpandNode(node);
	}

	private void ExpandNode(PurchaseOrderNode node)
	{
		var index = _nodes.IndexOf(node);
		// The node may no longer be in the list once a page or filter reload has replaced the
		// rows.
		if (index < 0)
		{
			return;
		}

		var insertAt = index + 1;
		foreach (var child in node.Children)
		{
			_nodes.Insert(insertAt, child);
			insertAt++;
		}
		// Closed orders get no Add row, so no new slips can be created under them.
		if (!node.IsClosed)
		{
			_nodes.Insert(insertAt, new AddPackingSlipNode(node.Id));
		}

		node.IsExpanded = true;
	}

	private void CollapseNode(PurchaseOrderNode node)
	{
		var index = _nodes.IndexOf(node);
		if (index < 0)
		{
			return;
		}

		// Child rows always sit directly after their parent. Removal stops at the next order row
		// or at the end of the list, so the rows of other orders stay in place.
		while (index + 1 < _nodes.Count
			&& _nodes[index + 1] is PackingSlipNode or AddPackingSlipNode)
		{
			_nodes.RemoveAt(index + 1);
		}

		node.IsExpanded = false;
	}

	/// <summary>
	/// Filter change handler — the combos and date pickers feed their
	/// change events into the model by reconstructing the filter record.
	/// </summary>
	private async void Filter_Changed(CalendarDatePicker sender, CalendarDatePickerDateChangedEventArgs args)
	{
		await ApplyFiltersAsync();
	}

	private async void Filter_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		await ApplyFiltersAsync();
	}

	private async void ClearFilters_Click(object sender, RoutedEventArgs e)
	{
		StatusCombo.SelectedIndex = 0;
		TypeCombo.SelectedIndex = 0;
		FromPicker.Date = null;
		ToPicker.Date = null;
		await ApplyFiltersAsync();
	}

	private async Task ApplyFiltersAsync()
	{
		if (DataContext is not PurchaseOrdersViewModel vm)
		{
			return;
		}

		// Only the calendar date of the picker value is kept. The time and offset are dropped.
		var from = FromPicker.Date is { } fromValue ? DateOnly.FromDateTime(fromValue.DateTime) : (DateOnly?)null;
		var to = ToPicker.Date is { } toValue ? DateOnly.FromDateTime(toValue.DateTime) : (DateOnly?)null;

		// Status: ComboBoxItem.Tag is "open" | "all" | "<statusId>". The
		// last branch lets the user filter by an explicit short-status,
		// which also implies "include closed".
		var statusTag = (StatusCombo.SelectedItem as ComboBoxItem)?.Tag as string ?? "open";
		int? statusId = null;
		bool includeClosed = false;
		// Any other tag that is not numeric falls through with statusId null and includeClosed
		// false, which behaves the same as "open".
		if (statusTag == "all")
		{
			includeClosed = true;
		}
		else if (statusTag == "open")
		{
			includeClosed = false;
		}
		else if (int.TryParse(statusTag, out var sid))
		{
			statusId = sid;
			includeClosed = true;
		}

		var typeTag = (TypeCombo.SelectedItem as ComboBoxItem)?.Tag as string;
		// A Tag of 0, a negative value or a non-numeric Tag means no type filter.
		int? typeId = int.TryParse(typeTag, out var tid) && tid > 0 ? tid : (int?)null;

		var filter = new PurchaseOrderListFilter(from, to, typeId, statusId, includeClosed);
		// The whole filter record is replaced on every change rather than updated field by field.
		await vm.Model.Filter.UpdateAsync(_ => filter);
	}
}
