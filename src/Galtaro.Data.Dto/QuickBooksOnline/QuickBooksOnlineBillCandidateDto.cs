namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// A packing slip that can be sent to QuickBooks Online as a bill.
/// </summary>
public class QuickBooksOnlineBillCandidateDto
{
}
