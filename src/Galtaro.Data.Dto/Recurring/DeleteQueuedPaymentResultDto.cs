/*
 * Reports whether one queued payment, by queue id, was deleted, with a message.
 */
namespace Galtaro.Data.Dto.Recurring;

public class DeleteQueuedPaymentResultDto
{
    public int QueueId { get; set; }
    public bool Deleted { get; set; }
    public string Message { get; set; } = string.Empty;
}
