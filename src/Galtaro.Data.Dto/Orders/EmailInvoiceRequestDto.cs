namespace Galtaro.Data.Dto.Orders;

/// <summary>
/// Request body for Orders/EmailInvoice.
///   • ToEmails   — comma/semicolon-separated recipients, or a single "Email:&lt;addr&gt;" token that
///                  replaces the addr with the entity's contact email list (client handles the lookup
///                  against the loaded row's Email2 column before sending)
/// </summary>
public class EmailInvoiceRequestDto
{
    public int OrderId { get; set; }
    /// <summary>
    /// Nullable; commas and semicolons both split recipients, so mixed separators are allowed.
    /// </summary>
    public string? ToEmails { get; set; }
    public string? Subject { get; set; }
}
