namespace Galtaro.Data.Dto.Accounting.QuickBooks;

/// <summary>
/// A vendor to write to QuickBooks Desktop.
/// </summary>
public class QbVendorDto
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string? Email { get; set; }
}
