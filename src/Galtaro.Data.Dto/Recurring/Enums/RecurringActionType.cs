namespace Galtaro.Data.Dto.Recurring.Enums;

/// <summary>
/// What a recurring setup does.
/// </summary>
public enum RecurringActionType
{
}
