namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// How a tax code candidate was matched.
/// </summary>
public enum QboTaxCodeMatchRank
{
}
