namespace Galtaro.Data.Dto.Recurring;

/// <summary>
/// The outcome of changing the card of a recurring payment setup.
/// </summary>
public class UpdateRecurringCardResultDto
{
}
