namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// How a broken bundle link is fixed.
/// </summary>
public enum QboBundleLinkRemedy
{
    ReLinkAccountingNode,
    Rename,
    ClearConflicting,
}
