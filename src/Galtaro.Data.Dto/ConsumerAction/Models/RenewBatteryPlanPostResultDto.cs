/*
 * Holds the result of renewing a battery plan: order id, total, success flag and message.
 */
namespace Galtaro.Data.Dto.ConsumerAction.Models;

public record RenewBatteryPlanPostResultDto {
    public RenewBatteryPlanPostResultDto() {
    }

    /// <summary>
    /// Init-only, so the order id is fixed once the object is built, unlike the settable fields.
    /// </summary>
    public int OrderId { get; init; }

    public decimal Total { get; set; }

    public bool IsSuccessful { get; set; }


    /// <summary>
    /// Starts empty, so Message is not null unless a caller sets it to null.
    /// </summary>
    public string Message { get; set; } = string.Empty;
}
