namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>Resolved customer entry on an invoice-preflight entity.</summary>
public record QboInvoicePreflightCustomerDto(
	int CustomerId,
	string Name,
	string? AccountingId,
	bool NeedsCreate,
	bool NeedsUpdate
);
