namespace Galtaro.Data.Dto.Accounting.QuickBooks;

/// <summary>
/// The sync batch a QuickBooks Desktop record was claimed in.
/// </summary>
public class QbBatchDto
{
}
