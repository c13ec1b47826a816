namespace Galtaro.Data.Dto.Celero;

/// <summary>
/// One line of a Celero invoice.
/// </summary>
public class InvoiceItemDto
{
}
