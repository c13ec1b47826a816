namespace Galtaro.Data.Dto.Recurring.Enums;

/// <summary>
/// State of a recurring setup.
/// </summary>
public enum RecurringStatus
{
}
