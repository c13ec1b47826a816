/*
 * Resolves invoice-send rows against QuickBooks Online for the active company and records each run
 * in an activity entry. RefreshCustomersAsync first applies any selected customer renames, then
 * sends the customer ids in one resolve request and marks each row from the per-customer results.
 * ResolveWithConfirmAsync handles other row kinds by starting a send job for the invoices switched
 * on for sending, limited to a single stage, and stores the returned job id. Both methods hold a
 * busy flag for the whole run and reconcile invoice blockers for their stage after a successful
 * request.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using QuickBooksOnline.Presentation.Cleanup;
using QuickBooksOnline.Presentation.Shared;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.QuickBooksOnline;

namespace QuickBooksOnline.Presentation.InvoiceSend;

public partial record InvoiceSendModel
{
	private async Task RefreshCustomersAsync(CancellationToken ct)
	{
		var rows = await CustomerRows;
		if (rows == null || rows.Count == 0)
			return;

		var companyId = _companyContext.ActiveCompanyId;
		if (!companyId.HasValue)
			return;

		await IsResolvingCustomers.SetAsync(true, ct);

		// Renames run before the resolve request so it sees the new names. A rename exception
		// skips the resolve; the busy flag is cleared before the exception propagates.
		try
		{
			// Only rows marked for rename that carry a non-blank expected stale name are renamed,
			// one after another.
			foreach (var row in rows.Where(r => r.RenameSelected && !string.IsNullOrWhiteSpace(r.StaleNameExpected)))
				await RenameCustomerAsync(row, ct);
		}
		catch
		{
			await IsResolvingCustomers.SetAsync(false, ct);
			throw;
		}

		// The activity entry is created only once renames have succeeded, so a failed rename
		// leaves no resolving entry.
		var activity = AddActivity($"Resolving {rows.Count} customer(s)...");
		foreach (var row in rows)
		{
			row.ErrorMessage = null;
			row.IsResolved = false;
			row.IsResolving = true;
		}

		try
		{
			var customerIds = rows.Select(c => c.CustomerId).ToList();
			var response = await _client.GaltaroTenant.QuickBooksOnline.ResolveCustomersAsync(
				new QboResolveCustomersRequestDto(companyId.Value, customerIds));
			// Results are keyed by CustomerId; a duplicate id in the response makes ToDictionary
			// throw, which lands in the catch and marks every row with that error.
			var results = response.Results.ToDictionary(r => r.CustomerId);

			int resolved = 0;
			int failed = 0;
			foreach (var row in rows)
			{
				row.IsResolving = false;
				// A row with no matching result ends neither resolved nor errored and is counted
				// in neither total.
				if (results.TryGetValue(row.CustomerId, out var result))
				{
					if (result.Success)
					{
						row.IsResolved = true;
						resolved++;
					}
					else
					{
						row.ErrorMessage = result.Message;
						failed++;
					}
				}
			}

			// For example, five rows with three successes, one failure and one missing result give
			// Warning and "Resolved 3 customer(s); 1 failed".
			activity.Status = failed == 0 ? ActivityEntryStatus.Completed : ActivityEntryStatus.Warning;
			activity.Text = failed == 0
				? $"Resolved {resolved} customer(s)."
				: $"Resolved {resolved} customer(s); {failed} failed — see the row(s) for the reason.";

			await ReconcileInvoiceBlockersAsync(QboInvoiceSyncStageEnum.Customers, ct);
		}
		catch (Exception ex)
		{
			_logger.LogError(ex, "Failed to resolve customers");
			activity.Status = ActivityEntryStatus.Error;
			activity.Text = "Failed to resolve customers: " + ex.Message;
			foreach (var row in rows)
			{
				row.IsResolving = false;
				row.ErrorMessage = ex.Message;
			}
		}
		finally
		{
			// Clears IsResolving on every path, including success, so no row stays in the
			// resolving state.
			foreach (var row in rows)
				row.IsResolving = false;
			await IsResolvingCustomers.SetAsync(false, ct);
		}
	}

	private async Task ResolveWithConfirmAsync<TRow>(IState<ImmutableList<TRow>> rowsState, IReadOnlyList<int>? itemScope, IState<bool> flag, string kind, QboInvoiceSyncStageEnum stage, CancellationToken ct)
		where TRow : IQboResolvableRow
	{
		var allRows = await rowsState;
		if (allRows == null || allRows.Count == 0)
			return;

		// A null itemScope means every row. Otherwise only rows whose ResolveEntityId (the item's
		// ProductCompanyId) is in scope are touched.
		IReadOnlyList<TRow> rows = itemScope != null
			? allRows.Where(r => itemScope.Contains(r.ResolveEntityId)).ToList()
			: allRows;
		if (rows.Count == 0)
			return;

		var companyId = _companyContext.ActiveCompanyId;
		if (!companyId.HasValue)
			return;

		await flag.SetAsync(true, ct);
		var activity = AddActivity($"Resolving {rows.Count} {kind}(s)...");

		try
		{
			var invoices = await InvoiceRows;
			// Only invoices with SendToAccounting switched on supply order ids; a null invoice
			// list counts as none.
			var orderIds = invoices?.Where(i => i.SendToAccounting).Select(i => i.OrderId).ToList() ?? new List<int>();
			if (orderIds.Count == 0)
			{
				activity.Status = ActivityEntryStatus.Warning;
				activity.Text = "Every invoice has Send switched off; turn at least one on to resolve " + kind + "s.";
				// This return is inside the try, so the finally still clears the flag.
				return;
			}

			foreach (var row in rows)
			{
				row.ErrorMessage = null;
				row.IsResolved = false;
				row.IsResolving = true;
			}

			var response = await _client.GaltaroTenant.QuickBooksOnline.SendInvoicesAsync(
				new QuickBooksOnlineSendRequestDto(
					companyId.Value,
					orderIds,
					_appInstance.InstanceId,
					new byte[] { (byte)stage },
					itemScope,
					stage == QboInvoiceSyncStageEnum.Items ? await ApprovedBackdateItemIdsAsync(itemScope) : null));

			await CurrentJobId.SetAsync(response.JobId, ct);

			activity.Status = ActivityEntryStatus.Completed;
			activity.Text = $"Resolving {kind}s for {orderIds.Count} invoice(s) — no invoices are sent (watch the status panel).";

			// The outcome is applied to the same scoped rows, using the job id just stored in
			// CurrentJobId.
			await ApplyResolveOutcomeAsync(rows, response.JobId, stage, kind, activity, ct);
			await ReconcileInvoiceBlockersAsync(stage, ct);
		}
		catch (Exception ex)
		{
			_logger.LogError(ex, "Failed to resolve {Kind}", kind);
			activity.Status = ActivityEntryStatus.Error;
			activity.Text = "Failed to resolve " + kind + "s: " + ex.Message;
			foreach (var row in rows)
			{
				row.IsResolving = false;
				row.ErrorMessage = ex.Message;
			}
		}
		finally
		{
			foreach (var row in rows)
				row.IsResolving = false;
			await flag.SetAsync(false, ct);
		}
	}
}
