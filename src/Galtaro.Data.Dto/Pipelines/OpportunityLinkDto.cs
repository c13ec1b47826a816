namespace Galtaro.Data.Dto.Pipelines;

/// <summary>
/// Something attached to an opportunity — a quote, an invoice, an email — for
/// the "Linked Documents" panel. <see cref="SourceId"/> is the source row's
/// own id (LIST_ORDER.OrderId or a WorkflowProvider.Email.Send queue Id), so a
/// tap navigates exactly the way any documents list does.
/// </summary>
public class OpportunityLinkDto
{
    public int Id { get; set; }                // LIST_SCOPEOPPORTUNITY row
    public OpportunityLinkTypeEnum LinkType { get; set; }
    /// <summary>
    /// Which table SourceId names depends on LinkType: an order id for a quote or invoice, a queue
    /// id for an email.
    /// </summary>
    public int SourceId { get; set; }
    public string? Title { get; set; }         // quote/invoice number, email subject
    public DateTime? Date { get; set; }
}
