namespace Galtaro.Data.Dto.Accounting.QuickBooks;

/// <summary>
/// An item to write to QuickBooks Desktop. ParentPartNumber is the colon-separated path of its parent.
/// </summary>
public class QbItemDto
{
    public int ProductCompanyId { get; set; }
    public int CompanyId { get; set; }
    public string PartNumber { get; set; } = string.Empty;
    public string? ParentPartNumber { get; set; }
    public string? ProductType { get; set; }
    public string? IncomeAccountRefFullName { get; set; }
    public string? CogsAccountRefFullName { get; set; }
    public string? AssetAccountRefFullName { get; set; }

    /// <summary>The QuickBooks full name: "Parent:PartNumber", or PartNumber when there is no parent.</summary>
    public string ItemFullName => string.IsNullOrWhiteSpace(ParentPartNumber) ? PartNumber : $"{ParentPartNumber.Trim()}:{PartNumber}";
}
