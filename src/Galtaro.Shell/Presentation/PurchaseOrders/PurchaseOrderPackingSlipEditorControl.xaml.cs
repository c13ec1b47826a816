/*
 * Shows a packing slip for the host. On first Loaded it gets a view model from the region's
 * service provider, or the global locator if there is none, and sets it as DataContext. It then
 * subscribes to the model's packing slip, error, error title and loading feeds, and each update is
 * applied to the controls through the dispatcher. A load the host asks for before Loaded is held
 * and run once the view model exists.
 */
using System;
using System.Linq;

using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

using Uno.Extensions.Reactive;

using Galtaro.Shell.Services;

#nullable enable

namespace Galtaro.Shell.Presentation.PurchaseOrders;

public sealed partial class PurchaseOrderPackingSlipEditorControl : UserControl
{
	/// <summary>
	/// Null until OnLoaded runs, and LoadPackingSlipAsync checks it to decide whether to hold the
	/// request or load at once.
	/// </summary>
	private PurchaseOrderPackingSlipEditorViewModel? _vm;
	private int? _pendingId;
	/// <summary>
	/// Needed as a separate flag because a null id is a valid request, so _pendingId alone cannot
	/// show whether a load is waiting.
	/// </summary>
	private bool _hasPending;

	public PurchaseOrderPackingSlipEditorControl()
	{
		this.InitializeComponent();

		this.Loaded += OnLoaded;
	}

	private void OnLoaded(object sender, RoutedEventArgs e)
	{
		// Detach ourselves so re-entry of Loaded (navigate back) is harmless.
		this.Loaded -= OnLoaded;

		// Resolve the regional service provider. Control is host-constructed
		// (no DataContext binding from XAML), so we wire it up ourselves.
		var sp = Uno.Extensions.Navigation.UI.Region.GetServiceProvider(this)
			?? ServiceLocator.ServiceProvider;
		_vm = sp.GetRequiredService<PurchaseOrderPackingSlipEditorViewModel>();
		this.DataContext = _vm;

		_vm.Model.PackingSlip.ForEach(async (ps, ct) =>
		{
			// Controls are changed through the dispatcher queue, so the change runs on the
			// control's UI thread whatever thread delivers the feed value.
			this.DispatcherQueue.TryEnqueue(() => ApplyToUi(ps));
		});

		_vm.Model.LastError.ForEach(async (err, ct) =>
		{
			this.DispatcherQueue.TryEnqueue(() =>
			{
				// A null or empty error closes the banner.
				ErrorBanner.IsOpen = !string.IsNullOrEmpty(err);
				ErrorBanner.Message = err ?? string.Empty;
			});
		});

		_vm.Model.LastErrorTitle.ForEach(async (title, ct) =>
		{
			this.DispatcherQueue.TryEnqueue(() =>
			{
				ErrorBanner.Title = title ?? string.Empty;
			});
		});

		_vm.Model.IsLoading.ForEach(async (loading, ct) =>
		{
			this.DispatcherQueue.TryEnqueue(() =>
			{
				LoadingOverlay.Visibility = loading ? Visibility.Visible : Visibility.Collapsed;
			});
		});

		// If the navigate happened before Loaded fired (host calls LoadPackingSlipAsync
		// right after Navigate), satisfy the queued load now.
		if (_hasPending)
		{
			// Cleared before loading so the held request runs just once.
			_hasPending = false;
			_ = _vm.Model.LoadPackingSlipAsync(_pendingId);
		}
	}

	/// <summary>
	/// Host entry point. Call after the control has loaded (or is queued until it has).
	/// </summary>
	public async System.Threading.Tasks.Task LoadPackingSlipAsync(int? packingSlipId)
	{
		if (_vm is null)
		{
			// A second call before Loaded replaces the first, so only the latest id is loaded.
			_pendingId = packingSlipId;
			_hasPending = true;
			return;
		}
		await _vm.Model.LoadPackingSlipAsync(packingSlipId);
	}

	private void ApplyToUi(Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipInformationDto? ps)
	{
		// A null slip blanks every field and empties the list.
		if (ps is null)
		{
			SlipNumberText.Text = string.Empty;
			HeaderStatusText.Text = string.Empty;
			HeaderParentText.Text = string.Empty;
			HeaderDateText.Text = string.Empty;
			ShippedText.Text = string.Empty;
			ReceivedText.Text = string.Empty;
			CourierText.Text = string.Empty;
			TrackingText.Text = string.Empty;
			FooterItemCountText.Text = string.Empty;
			TotalText.Text = string.Empty;
			ItemsList.ItemsSource = null;
			return;
		}

		SlipNumberText.Text = $"Slip #{ps.Id}";
		HeaderStatusText.Text = ps.StatusName ?? string.Empty;
		HeaderParentText.Text = $"PO #{ps.PurchaseOrderId}";

		var received = ps.DateReceived?.ToString("d");
		var shipped = ps.DateShipped?.ToString("d");
		// The received date comes first: a slip that was shipped but not received shows "Shipped"
		// and the date, and one with neither date shows an empty header.
		HeaderDateText.Text = received is not null ? $"Received {received}"
			: shipped is not null ? $"Shipped {shipped}"
			: string.Empty;

		ShippedText.Text = shipped ?? "—";
		ReceivedText.Text = received ?? "—";
		// A blank or whitespace-only value shows a dash.
		CourierText.Text = string.IsNullOrWhiteSpace(ps.Courier) ? "—" : ps.Courier!;
		TrackingText.Text = string.IsNullOrWhiteSpace(ps.TrackingNumber) ? "—" : ps.TrackingNumber!;

		var rows = ps.Items.Select(i => new PackingSlipItemDisplayRow(i)).ToList();
		ItemsList.ItemsSource = rows;
		// Only a count of exactly one is singular, so zero rows show "0 lines".
		FooterItemCountText.Text = rows.Count == 1 ? "1 line" : $"{rows.Count} lines";
		TotalText.Text = ps.Total.ToString("C");
	}
}
