/*
 * Builds parts of the purchase order list view in code and handles adding a packing slip from the
 * list. Styling values come from application-level resources, and a missing key or a value of the
 * wrong type leaves the control's default in place. The add handler calls the tenant API, inserts
 * the new slip node into the flat node list before the clicked add node, attaches it to its parent
 * purchase order node and selects it.
 */
using Microsoft.UI.Xaml.Input;
using System;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.PurchaseOrders;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Controls;
using System.Linq;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Text;
using Galtaro.Shell.Extensions;
using Galtaro.Shell.Presentation.Shared;
using Uno.Extensions.Navigation;
using Microsoft.UI.Xaml;
using Windows.System;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml.Documents;
using Galtaro.Shell.Helpers;
using Windows.Foundation;
using System.Diagnostics.CodeAnalysis;
using Galtaro.Api.Client;
using System.Runtime.InteropServices.WindowsRuntime;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Automation;

namespace Galtaro.Shell.Presentation.PurchaseOrders;

public sealed partial class PurchaseOrdersControl : Microsoft.UI.Xaml.Controls.UserControl
{
	/// <summary>
	/// Returns null when there is no current application or the key is absent, so callers skip the
	/// assignment.
	/// </summary>
	private static object? FindResource(string key)
	{
		return Application.Current?.Resources is { } resources && resources.TryGetValue(key, out var value)
			? value
			: null;
	}

	private TextBlock CreateGrandTotalText()
	{
		var grandTotalText = new TextBlock();
		Grid.SetColumn(grandTotalText, 1);
		// The path resolves against the DataContext the text block inherits once it is placed in
		// the tree.
		grandTotalText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("GrandTotalDisplay") });

		if (FindResource("GaltaroFontSizeBody") is double fontSize)
		{
			grandTotalText.FontSize = fontSize;
		}

		return grandTotalText;
	}

	private Grid CreateTotalsFooter()
	{
		var footer = new Grid();
		Grid.SetRow(footer, 3);

		if (FindResource("CardBackgroundFillColorSecondaryBrush") is Brush background)
		{
			footer.Background = background;
		}

		if (FindResource("DividerStrokeColorDefaultBrush") is Brush borderBrush)
		{
			footer.BorderBrush = borderBrush;
		}

		return footer;
	}

	/// <summary>
	/// Each element gets the name that matches the property it is stored in.
	/// </summary>
	private void SetUpEditors(
		PurchaseOrderEditorControl purchaseOrderEditor,
		PurchaseOrderPackingSlipEditorControl packingSlipEditor,
		DockBlade masterDetail)
	{
		purchaseOrderEditor.Name = "PurchaseOrderEditor";
		PurchaseOrderEditor = purchaseOrderEditor;

		packingSlipEditor.Name = "PackingSlipEditor";
		PackingSlipEditor = packingSlipEditor;

		masterDetail.Name = "MasterDetail";
		MasterDetail = masterDetail;
	}

	private async void OnAddPackingSlipClick(object sender, RoutedEventArgs e)
	{
		var node = (sender as FrameworkElement)?.DataContext as AddPackingSlipNode;
		if (node is null || _client is null)
		{
			return;
		}

		// The button stays disabled during the awaited call so repeat clicks can't create extra
		// slips; the finally block re-enables it on every path, including the early return on a
		// null result.
		if (sender is Button button)
		{
			button.IsEnabled = false;
		}

		try
		{
			var packingSlip = await _client.GaltaroTenant.PurchaseOrder.CreatePackingSlipAsync(node.PurchaseOrderId);
			if (packingSlip is null)
			{
				// A null result adds nothing and shows no error.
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

			// Inserting at the add node's index puts the slip just above it, for example add node
			// at 5 gives slip at 5 and add node at 6; if the node has left the list, nothing is
			// inserted.
			var index = _nodes.IndexOf(node);
			if (index >= 0)
			{
				_nodes.Insert(index, packingSlipNode);
			}

			// If no purchase order node has a matching Id, the slip is only in the flat list and
			// no count is updated.
			var purchaseOrderNode = _nodes.OfType<PurchaseOrderNode>().FirstOrDefault(n => n.Id == node.PurchaseOrderId);
			purchaseOrderNode?.Children.Add(packingSlipNode);
			purchaseOrderNode?.AddSlip();

			PurchaseOrdersList.SelectedItem = packingSlipNode;
		}
		catch (Exception exception)
		{
			// The handler is async void, so the exception is caught here and shown, rooted at this
			// control's XamlRoot.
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
}
