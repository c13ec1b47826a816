/*
 * Provider for integrations whose sync runs on the server. It gets record ids from the base class,
 * posts them to the tenant accounting endpoint for the chosen kind, and reports how many ids the
 * server claimed. It has nothing to configure locally, no cleanup view, and a fixed preflight
 * message.
 */
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Accounting;
using Galtaro.Data.Dto.Accounting.Enums;

namespace QuickBooksOnline.Presentation.Accounting;

public sealed class ServerAccountingProvider : AccountingClientProviderBase
{
	public ServerAccountingProvider(IGaltaroClient client, AccountingProviderTypeEnum providerType)
		: base(client)
	{
		ProviderType = providerType;
	}

	public override AccountingProviderTypeEnum ProviderType { get; }

	public override AccountingExecutionModelEnum ExecutionModel => AccountingExecutionModelEnum.ServerSide;

	public override Task<string?> PreflightMessageAsync(int companyId, AccountingSendKind kind, CancellationToken ct = default) =>
		Task.FromResult<string?>("Dependencies are validated on the server during sync.");

	public override async Task<AccountingSendSummary> SendAsync(
		int companyId,
		AccountingSendKind kind,
		IProgress<string> progress,
		CancellationToken ct = default)
	{
		// When there are no ids, it returns a zero summary before making any request.
		var ids = await CollectIdsAsync(companyId, kind);
		if (ids.Count == 0)
		{
			progress.Report("Nothing to send.");
			return new AccountingSendSummary(0, 0);
		}

		progress.Report($"Queuing {ids.Count} record(s) for server-side sync…");

		var request = new AccountingSendRequestDto(companyId, ids);
		// Any kind other than Bills or Invoices goes to the payments endpoint.
		var response = kind switch
		{
			AccountingSendKind.Bills => await Client.GaltaroTenant.Accounting.SendBillsAsync(request),
			AccountingSendKind.Invoices => await Client.GaltaroTenant.Accounting.SendInvoicesAsync(request),
			_ => await Client.GaltaroTenant.Accounting.SendPaymentsAsync(request),
		};

		// The count uses the ids the server claimed, not the ids sent. For example, if 10 ids are
		// sent and 7 are claimed, the summary reports 7.
		var accepted = response.ClaimedIds.Count;
		progress.Report(response.JobId is { } jobId
			? $"Queued {accepted} record(s) (job {jobId:N}). The server will process them shortly."
			: $"Queued {accepted} record(s).");

		return new AccountingSendSummary(accepted, 0, "Queued for server-side processing.");
	}

	public override Microsoft.UI.Xaml.UIElement CreateConnectionView() =>
		new Microsoft.UI.Xaml.Controls.TextBlock
		{
			Text = "This accounting provider connects on the server. There's nothing to configure here.",
			TextWrapping = Microsoft.UI.Xaml.TextWrapping.Wrap,
			Margin = new Microsoft.UI.Xaml.Thickness(24),
		};

	public override Microsoft.UI.Xaml.UIElement? CreateCleanupView(int? companyId) => null;
}
