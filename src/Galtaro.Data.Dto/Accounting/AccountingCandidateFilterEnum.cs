namespace Galtaro.Data.Dto.Accounting;

/// <summary>
/// Which accounting send candidates are listed.
/// </summary>
public enum AccountingCandidateFilterEnum
{
    Pending,
    Unsent,
    Failed,
}
