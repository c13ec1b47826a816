/*
 * Contract that every accounting provider implements. It counts pending records, gives a preflight
 * message, sends one kind of record while reporting progress, and builds the connection view and
 * an optional cleanup view.
 */
using Galtaro.Data.Dto.Accounting.Enums;

namespace QuickBooksOnline.Presentation.Accounting;

public enum AccountingSendKind
{
	Bills,
	Invoices,
	Payments,
}

public interface IAccountingClientProvider
{
	AccountingProviderTypeEnum ProviderType { get; }

	AccountingExecutionModelEnum ExecutionModel { get; }

	Task<int> GetPendingCountAsync(int companyId, AccountingSendKind kind, CancellationToken ct = default);

	Task<string?> PreflightMessageAsync(int companyId, AccountingSendKind kind, CancellationToken ct = default);

	Task<AccountingSendSummary> SendAsync(
		int companyId,
		AccountingSendKind kind,
		IProgress<string> progress,
		CancellationToken ct = default);

	Microsoft.UI.Xaml.UIElement CreateConnectionView();

	/// <summary>
	/// Nullable because a provider may offer no cleanup screen; the server-side provider returns
	/// null.
	/// </summary>
	Microsoft.UI.Xaml.UIElement? CreateCleanupView(int? companyId);
}
