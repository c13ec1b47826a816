namespace Galtaro.Data.Dto.Recurring;

/// <summary>
/// A new card for a recurring payment setup.
/// </summary>
public class UpdateRecurringCardRequestDto
{
}
