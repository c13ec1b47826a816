/*
 * Small shared QuickBooks types: a company-scoped item, a sort direction, and a version record.
 */
namespace Galtaro.Data.Dto.Accounting.QuickBooks;

public interface IQbCompanyItem
{
    public int CompanyId { get; }
}

public enum QbSortDirection
{
    Ascending = 0,
    Descending = 1,
}

public struct QuickBookVersion
{
    public string Country;
    public short majorVersion;
    public short minorVersion;
}
