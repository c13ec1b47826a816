namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// A payment that can be sent to QuickBooks Online.
/// </summary>
public class QuickBooksOnlinePaymentCandidateDto
{
}
