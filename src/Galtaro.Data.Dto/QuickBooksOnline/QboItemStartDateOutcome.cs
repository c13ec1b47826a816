namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// Outcome of an item start date repair.
/// </summary>
public enum QboItemStartDateOutcome
{
    AlreadyHealthy,
}
