namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// Outcome of a QuickBooks Online customer rename.
/// </summary>
public enum QboCustomerRenameOutcome
{
    Renamed,
    Failed,
}
