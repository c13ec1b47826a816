using System;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.CommissionProcessing;

public sealed partial class CommissionProcessingControl : UserControl, IClosableControl
{
	/// <summary>
	/// Set once Loaded has run; nothing shown reads it yet.
	/// </summary>
	bool _loadRequestedOnActivate;
	/// <summary>
	/// Guards LoadEmployees so overlapping calls from init and Refresh collapse into one pull;
	/// cleared in its finally, so a thrown pull never leaves it stuck.
	/// </summary>
	bool _loadInFlight;
	/// <summary>
	/// True only while RenderEmployeeSourceCore assigns picker items and selection, so
	/// RenderWorkSurface ignores what those assignments set off.
	/// </summary>
	bool _hydrating;
	bool _initialized;

	void InitializeControls()
		{
			// Repeat calls return here, so the Loaded and session handlers are attached only once
			// and never double-fire.
			if (_initialized) return;
			_initialized = true;

			// Wire IClosableControl so ContentHolder's GlobalClosableControl hook can
			// trigger Close() through the holder's title-bar X button.
			ContentHolderControl.GlobalClosableControl = this;

			LogService.Info("CommissionProcessing: InitializeControls starting");

			try
			{
				this.Loaded += (_, __) =>
				{
					LogService.Info("CommissionProcessing UserControl.Loaded fired");
					// Render whatever's already in the store. On first open the store is empty so the
					// employee picker is blank and the work surface shows the "search first" prompt --
					// no auto-load on open, by design.
					RenderEmployeeSource();
					RenderWorkSurface();
					_loadRequestedOnActivate = true;
				};

				GlobalSession.EmployeeSessionChanged += (_, __) =>
				{
					LogService.Info("CommissionProcessing: GlobalSession.EmployeeSessionChanged fired -- scheduling RenderEmployeeSource()");
					InvokeOnUiThread(RenderEmployeeSource);
				};

				WireActions();
				// Fire-and-forget: LoadEmployees catches and logs its own errors, so no exception
				// escapes the discarded task.
				_ = LoadEmployees();
				LogService.Info("CommissionProcessing: LoadEmployees dispatched");
			}
			catch (Exception ex)
			{
				LogService.Error(ex, "CommissionProcessing InitializeControls failed at top level");
			}
		}

	// ---------------- IClosableControl ---------------------------------------
	// ContentHolder calls Close() when the user clicks the title-bar X (or equivalent).

	/// <summary>
	/// <see cref="Task"/> for <see cref="IClosableControl.Close"/>. Returns a completed
	/// <see cref="Task.CompletedTask"/> -- the shell treats close as synchronous for this panel.
	/// </summary>
	public Task Close()
	{
		try
		{
			ContentHolderControl.GlobalClosableControl = null;
		}
		catch (Exception ex)
		{
			LogService.Error(ex, "CommissionProcessingControl.Close failed");
		}

		return Task.CompletedTask;
	}

	// ---------------- activation ---------------------------------------------

	void OnControlActivated()
		{
			// Intentionally minimal: NO automatic fetching on open, and NO re-render here either.
			// This panel can be hidden behind *another* navigation target and brought back to the
			// front via a NavigationBar click alone, so "rendering whatever's in the store" here
			// would clobber exactly the in-memory work surface the user left in place. Rendering
			// is driven by Loaded and EmployeeSessionChanged instead.
			//
			// What this does do is bring the window to the front on a re-activation where the
			// user has deliberately detached it.
			try
			{
				if (ContentHolderControl.IsWindowDetached) ContentHolderControl.BringWindowFront();
			}
			catch (Exception ex)
			{
				LogService.Error(ex, "CommissionProcessing OnControlActivated failed");
			}
		}

	async Task LoadEmployees()
		{
			if (_loadInFlight)
			{
				LogService.Info("CommissionProcessing: LoadEmployees skipped -- already in flight");
				return;
			}
			_loadInFlight = true;

			try
			{
				LogService.Info("CommissionProcessing: LoadEmployees starting -> CommissionClient.PullEmployees()");
				var employees = await DataService.CommissionClient.PullEmployees();
				LogService.Info($"CommissionProcessing: PullEmployees returned {(employees is null ? "null" : $"{employees.Length} rows")}");

				// Clears the store before refilling, so an empty or null result leaves an empty
				// picker rather than the previous list.
				_store.DisposeData();
				if (employees is not null && employees.Length > 0)
				{
					foreach (var employee in employees)
					{
						// Null entries are skipped so the picker's sort and EmployeeName display
						// never see a null row.
						if (employee is not null) _store.Data.Add(employee);
					}
				}

				// The await may resume off the UI thread, so the picker update is marshalled back.
				InvokeOnUiThread(RenderEmployeeSource);
			}
			catch (Exception ex)
			{
				LogService.Error(ex, "CommissionProcessing LoadEmployees failed");
			}
			finally
			{
				_loadInFlight = false;
			}
		}

	// ---------------- part 3 wire-up ------------------------------------------

	void WireActions()
		{
			try
			{
				RefreshButton.Click += (_, __) =>
				{
					LogService.Info("CommissionProcessing: Refresh clicked");
					// Search state is reset before both reloads start, so neither reload sees
					// stale results.
					SearchState.ClearForLoad();
					_ = LoadEmployees();
					_ = LoadActiveSurface();
				};

				SelectAllCheck.Checked += (_, __) => SetAllVisibleChecked(true);
				SelectAllCheck.Unchecked += (_, __) => SetAllVisibleChecked(false);

				ReadySearchBox.TextChanged += (_, __) => OnReadySearchChanged();
				LogService.Info("CommissionProcessing: WireActions complete");
			}
			catch (Exception ex)
			{
				LogService.Error(ex, "CommissionProcessing WireActions failed");
			}
		}
}
