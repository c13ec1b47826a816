namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// How a vendor candidate was matched.
/// </summary>
public enum QboVendorMatchRank
{
}
