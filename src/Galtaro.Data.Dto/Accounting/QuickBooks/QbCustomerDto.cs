namespace Galtaro.Data.Dto.Accounting.QuickBooks;

/// <summary>
/// A customer to write to QuickBooks Desktop. ParentName is the colon-separated path of its parent.
/// </summary>
public class QbCustomerDto
{
    public int Id { get; set; }
    public string? ListId { get; set; }
    public string Name { get; set; } = string.Empty;
    public string? ParentName { get; set; }
    public string? Address1 { get; set; }
    public string? City { get; set; }
    public string? State { get; set; }
    public string? PostalCode { get; set; }
    public string? Email { get; set; }

    /// <summary>The QuickBooks full name: "Parent:Name", or Name when there is no parent.</summary>
    public string CustomerFullName => string.IsNullOrWhiteSpace(ParentName) ? Name : $"{ParentName.Trim()}:{Name}";
}
