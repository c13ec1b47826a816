using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using CommunityToolkit.WinUI;
using UICustomControl = Microsoft.UI.Xaml.Controls.UserControl;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Security;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.CustomControl;
using Galtaro.Shell.Services.Permissions;

namespace Galtaro.Shell.Presentation.CommissionProcessing
{
	/// <summary>
	/// Shop-side commission processing. Three lanes per employee, switched
	/// by a segmented selector:
	///   Ready to Process — fully paid (or posted, per the pay basis)
	///     commissioned lines, not yet added to a payroll. Tick lines and
	///     process them into one payroll run.
	///   Pending          — commissioned lines still awaiting that signal,
	///     shown here with a reason instead of silently no-showing.
	///   Processed        — runs already done, by payroll-date range so
	///     last month's run is as easy to reach as this week's.
	/// </summary>
	public sealed partial class CommissionProcessingControl : UICustomControl, IClosableControl
	{
		private readonly IGaltaroClient _client;
		private readonly bool _canUnstamp;
		private List<CommissionLineRow> _ready = new();
		private List<CommissionLineRow> _readyVisible = new();
		private List<CommissionLineRow> _pending = new();
		private int _processedCount;
		private int? _employeeId;
		private CommissionPayBasis _basis = CommissionPayBasis.Paid;
		private bool _busy;
		private bool _syncingSelectAll;
		private bool _initializing = true;

		public event EventHandler? CloseRequested;

		public CommissionProcessingControl()
		{
			InitializeComponent();
			_client = ServiceLocator.GetService<IGaltaroClient>();
			// A missing permission service counts as no unstamp permission.
			_canUnstamp = ServiceLocator.GetService<IPermissionService>()
				?.HasPermission(PermissionEnum.CommissionUnstamp) ?? false;
			// The lanes, counts and totals are set up before loading, so the screen shows empty
			// Ready and Pending lanes until OnLoaded fills them.
			SectionSelector.SelectedItem = ReadyItem;
			UpdateSelectorCounts();
			FillTotals(ReadyTotals, _ready);
			FillTotals(PendingTotals, _pending);
			Loaded += OnLoaded;
		}

		// Close — back to the shell.
		private void CloseButton_Click(object sender, RoutedEventArgs e) => CloseRequested?.Invoke(this, EventArgs.Empty);

		// Refresh — re-pull this employee's lines and the Processed range.
		private async void RefreshButton_Click(object sender, RoutedEventArgs e)
		{
			await LoadEmployeesAsync(_employeeId);
			await LoadProcessedAsync();
		}

		// Employee picked — load their Ready + Pending lanes.
		private async void EmployeePicker_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			var employeeId = (EmployeePicker.SelectedItem as EmployeeOption)?.EmployeeId;
			// Repeated selection of the same employee, including null to null, does not reload.
			if (employeeId == _employeeId) return;
			_employeeId = employeeId;
			ShowResult(null);
			await LoadLinesAsync();
		}

		// Segment switching — which of the three lanes is on screen.
		private void SectionSelector_SelectionChanged(SelectorBar sender, SelectorBarSelectionChangedEventArgs args)
		{
			var picked = SectionSelector.SelectedItem;
			ReadySection.Visibility = ReferenceEquals(picked, ReadyItem) ? Visibility.Visible : Visibility.Collapsed;
			PendingSection.Visibility = ReferenceEquals(picked, PendingItem) ? Visibility.Visible : Visibility.Collapsed;
			ProcessedSection.Visibility = ReferenceEquals(picked, ProcessedItem) ? Visibility.Visible : Visibility.Collapsed;
		}

		// The shop's commission pay basis, to label what the date means.
		private async Task LoadBasisAsync()
		{
			// Without a client the basis stays Paid and the label is left unchanged.
			if (_client == null) return;
			try { _basis = await _client.GaltaroTenant.Order.GetCommissionPayBasisAsync(); }
			catch { _basis = CommissionPayBasis.Paid; }
			BasisText.Text = BasisName(_basis);
		}

		private static string BasisName(CommissionPayBasis basis) => basis switch
		{
			CommissionPayBasis.OrderDate => "Order Date",
			CommissionPayBasis.InstalledDate => "Installed Date",
			CommissionPayBasis.PostedDate => "Posted Date",
			_ => "Date Paid",
		};

		/// <summary>
		/// Short review label for a lane's cards — the money-movement
		/// concept only (Paid / Installed / Ordered / Posted).
		/// </summary>
		internal static string BasisLabel(CommissionPayBasis basis) => basis switch
		{
			CommissionPayBasis.OrderDate => "Ordered",
			CommissionPayBasis.InstalledDate => "Installed",
			CommissionPayBasis.PostedDate => "Posted",
			_ => "Paid",
		};

		// Pick the payroll date → every ready line is re-keyed to the month
		// before it.
		private void PayrollDatePicker_DateChanged(CalendarDatePicker sender, CalendarDatePickerDateChangedEventArgs args)
		{
			ApplyBatchMonth();
			UpdateReadySummary();
		}

		// Rebind the employee picker. keepEmployeeId reselects that employee
		// when they're still commissioned; otherwise nothing is selected and
		// the Ready lane waits for a pick.
		private async Task LoadEmployeesAsync(int? keepEmployeeId)
		{
			if (_client == null) return;
			SetBusy(true);
			try
			{
				var employees = (await _client.GaltaroTenant.Order.GetCommissionPayrollEmployeesAsync())
					.Select(e => new EmployeeOption(e))
					.ToList();
				// The field is cleared before the picker is rebound, so reselecting the kept
				// employee counts as a change in EmployeePicker_SelectionChanged and reloads their
				// lines rather than stopping at its equality check.
				_employeeId = null;
				EmployeePicker.ItemsSource = employees;
				var keep = employees.FirstOrDefault(o => o.EmployeeId == keepEmployeeId);
				if (keep != null)
					EmployeePicker.SelectedItem = keep;
				else
				{
					EmployeePicker.SelectedItem = null;
					SetLines(null);
				}
			}
			catch
			{
				ShowResult("Couldn't load the employee list.");
			}
			finally { SetBusy(false); }
		}

		// Pull the selected employee's Ready + Pending lanes and rebind.
		private async Task LoadLinesAsync()
		{
			if (_client == null) return;
			if (_employeeId is not int employeeId) { SetLines(null); return; }
			SetBusy(true);
			try
			{
				var payroll = await _client.GaltaroTenant.Order.GetCommissionPayrollAsync(employeeId);
				// The employee may have been changed while the request was in flight; results for
				// someone no longer selected are dropped so they never overwrite the current
				// lanes.
				if (_employeeId == employeeId)
					SetLines(payroll);
			}
			catch
			{
				SetLines(null);
				ShowResult("Couldn't load this employee's commission lines.");
			}
			finally { SetBusy(false); }
		}

		private void SetLines(CommissionPayrollDto? payroll)
		{
			// The payroll response carries its own basis, which overrides the one loaded at
			// startup, so the label and every row built below use the same basis.
			if (payroll != null && payroll.Basis != _basis)
			{
				_basis = payroll.Basis;
				BasisText.Text = BasisName(_basis);
			}
			// Handlers on the previous rows are removed before the list is replaced, so discarded
			// rows can no longer trigger summary updates.
			foreach (var r in _ready)
				r.PropertyChanged -= ReadyRow_PropertyChanged;
			_ready = payroll?.Ready.Select(l => new CommissionLineRow(l, _basis, selectable: true)).ToList() ?? new();
			foreach (var r in _ready)
				r.PropertyChanged += ReadyRow_PropertyChanged;
			// New rows must be stamped with the batch month before the search binds them to the
			// list.
			ApplyBatchMonth();
			ReadyEmpty.Text = payroll == null ? "Select an employee." : "No commission lines are ready to process.";
			ApplyReadySearch();
			// Pending rows are built non-selectable and get no IsChecked handler, so they never
			// feed the Ready summary.
			_pending = payroll?.Pending.Select(l => new CommissionLineRow(l, _basis, selectable: false)).ToList() ?? new();
			PendingList.ItemsSource = _pending;
			PendingEmpty.Text = payroll == null ? "Select an employee." : "Nothing pending for this employee.";
			PendingEmpty.Visibility = _pending.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
			PendingSummary.Text = payroll == null
				? string.Empty
				: Lines(_pending.Count) + " — moves to Ready once the order is " +
					(_basis == CommissionPayBasis.Paid ? "posted and paid in full" : "posted");
			FillTotals(PendingTotals, _pending);
			UpdateSelectorCounts();
			UpdateReadySummary();
		}

		// Ready search — every whitespace-separated term must match.
		private void ReadySearchBox_TextChanged(object sender, TextChangedEventArgs e) => ApplyReadySearch();

		private void ApplyReadySearch()
		{
			var terms = ReadySearchBox.Text
				.Split(' ', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
			// With no terms the visible list is the same instance as _ready, not a copy.
			_readyVisible = terms.Length == 0
				? _ready
				: _ready.Where(r => terms.All(r.Matches)).ToList();
			ReadyList.ItemsSource = _readyVisible;
			ReadyEmpty.Visibility = _readyVisible.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
			// The empty-message text is rewritten only while there are ready lines; with none, the
			// text SetLines chose ("Select an employee." or no lines ready) is kept.
			if (_ready.Count > 0 && _readyVisible.Count == 0)
				ReadyEmpty.Text = "No ready lines match the search.";
			else if (_ready.Count > 0)
				ReadyEmpty.Text = "No commission lines are ready to process.";
			// Select all covers only what's showing.
			SelectAllCheck.IsEnabled = _readyVisible.Count > 0;
			FillTotals(ReadyTotals, _readyVisible);
			UpdateReadySummary();
		}

		// The whole set row checks too — so it's an easy touch target.
		private void CardList_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (e.ClickedItem is CommissionLineRow row && row.IsCheckable)
				row.IsChecked = !row.IsChecked;
		}

		// Re-derive the summary whenever a card is ticked.
		private void ReadyRow_PropertyChanged(object? sender, PropertyChangedEventArgs e)
		{
			// While select-all is driving the rows, the per-row summary updates are skipped;
			// SelectAllCheck_Changed recalculates once at the end.
			if (e.PropertyName == "IsChecked" && !_syncingSelectAll)
				UpdateReadySummary();
		}

		// Tick every (visible) ready set, or clear all. Marked as syncing so
		// the per-row updates don't fight the checkbox being driven.
		private void SelectAllCheck_Changed(object sender, RoutedEventArgs e)
		{
			// Guards against re-entry if the checkbox itself is changed while rows are being
			// synced.
			if (_syncingSelectAll) return;
			var check = SelectAllCheck.IsChecked == true;
			_syncingSelectAll = true;
			try
			{
				foreach (var row in _readyVisible)
					row.IsChecked = check;
			}
			finally { _syncingSelectAll = false; }
			UpdateReadySummary();
		}

		/// <summary>
		/// Only ticked rows that are visible count, so a row ticked before a search hides it is
		/// left out.
		/// </summary>
		private List<CommissionLineRow> SelectedReady() => _readyVisible.Where(r => r.IsChecked).ToList();

		// The calendar month a payroll covers: the month before the payroll
		// date (today when none is picked).
		private DateOnly BatchMonthStart()
		{
			var payrollDate = PayrollDate() ?? DateOnly.FromDateTime(DateTime.Today);
			// Example: a payroll date of 2024-03-15 gives a batch month starting 2024-02-01; a
			// January payroll date rolls back to December of the year before.
			return new DateOnly(payrollDate.Year, payrollDate.Month, 1).AddMonths(-1);
		}

		// Re-key every ready line to the batch month. Pending lines aren't
		// stamped.
		private void ApplyBatchMonth()
		{
			var monthStart = BatchMonthStart();
			foreach (var r in _ready)
				r.SetBatchMonth(monthStart);
		}

		// The staged payroll date, or null when nothing's picked.
		private DateOnly? PayrollDate()
		{
			var date = PayrollDatePicker.Date;
			return date is DateTimeOffset d ? DateOnly.FromDateTime(d.Date) : null;
		}

		// The Processed range (null end = open-ended): re-pull on every date
		// change. Clear To only shows while there is an end.
		private async void ProcessedRange_DateChanged(CalendarDatePicker sender, CalendarDatePickerDateChangedEventArgs args)
		{
			ClearToButton.Visibility = ProcessedToPicker.Date.HasValue ? Visibility.Visible : Visibility.Collapsed;
			// While _initializing is set, the range pickers only update the Clear To button; no
			// reload happens.
			if (_initializing) return;
			await LoadProcessedAsync();
		}

		// Widen the Processed range so it covers the given payroll date.
		private void WidenProcessedRangeTo(DateOnly payrollDate)
		{
			// The run's payroll date becomes a midnight DateTimeOffset in the local offset, and
			// only its .Date part is compared against the pickers, so the time of day never moves
			// the range.
			var runThroughTime = new DateTimeOffset(payrollDate.ToDateTime(TimeOnly.MinValue));
			var wasInitializing = _initializing;
			// Setting the pickers below fires ProcessedRange_DateChanged; raising _initializing
			// makes that handler return early, and the earlier value is restored afterwards so a
			// change made while still initializing stays suppressed.
			_initializing = true; // scripted date change — no reload from here
			try
			{
				// The To date is pushed out only when one is set and falls before the run; a null
				// To is already open-ended and stays open.
				if (ProcessedToPicker.Date is DateTimeOffset to && to.Date < runThroughTime.Date)
					ProcessedToPicker.Date = runThroughTime;
				// A missing From is also set to the run date, since LoadProcessedAsync shows
				// nothing without a From.
				if (ProcessedFromPicker.Date is not DateTimeOffset from || from.Date > runThroughTime.Date)
					ProcessedFromPicker.Date = runThroughTime;
			}
			finally { _initializing = wasInitializing; }
		}

		// Clear To — reopen the range's end.
		private void ClearToButton_Click(object sender, RoutedEventArgs e) => ProcessedToPicker.Date = null;

		private async Task LoadProcessedAsync()
		{
			if (_client == null) return;
			if (ProcessedFromPicker.Date is not DateTimeOffset fromOffset)
			{
				ShowProcessed(Array.Empty<CommissionLineRow>(), "Pick a payroll From date.");
				return;
			}
			var from = DateOnly.FromDateTime(fromOffset.Date);
			DateOnly? to = ProcessedToPicker.Date is DateTimeOffset toOffset
				? DateOnly.FromDateTime(toOffset.Date) : null;
			// An empty To is open-ended; only an explicit To earlier than From is refused, and the
			// server is never called in that case.
			if (to is DateOnly end && from > end)
			{
				ShowProcessed(Array.Empty<CommissionLineRow>(), "The From date is after the To date.");
				return;
			}
			try
			{
				var lines = await _client.GaltaroTenant.Order.GetCommissionPayrollProcessedAsync(from, to);
				// Processed rows can be ticked only when the user holds the unstamp permission.
				ShowProcessed(lines.Select(l => new CommissionLineRow(l, _basis, selectable: _canUnstamp)).ToList(), "No payroll runs in this date range.");
			}
			catch
			{
				ShowProcessed(Array.Empty<CommissionLineRow>(), "Couldn't load the processed payroll runs.");
			}
		}

	}
}
