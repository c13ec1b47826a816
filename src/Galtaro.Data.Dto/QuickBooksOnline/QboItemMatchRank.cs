namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// How an item candidate was matched.
/// </summary>
public enum QboItemMatchRank
{
    ExactFullyQualified,
}
