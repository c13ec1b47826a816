/*
 * Turns one renewal-notice result record into a display row. The constructor copies the identity
 * fields, formats each comma-separated mobile number for display and shows the sent time as a
 * local date. It then derives an OK flag and a result text from the send outcome and the delivery
 * state. The history flag only changes the wording of the no-mobile and opt-in cases.
 */
namespace PetContainment.Presentation.BatteryPlanProcess;

/// <summary>
/// One row of an auto-renew job's notice results: the client (with an entity jump affordance), mobile number, sent time, and result.
/// </summary>
public sealed class RenewalNoticeResultRow
{
    public RenewalNoticeResultRow(Galtaro.Data.Dto.PetContainment.RenewalNoticeResultDto r, bool history = false)
    {
        EntityId = r.EntityId;
        // A blank name falls back to the entity id, so id 42 shows as "#42".
        Name = string.IsNullOrWhiteSpace(r.Name) ? $"#{r.EntityId}" : r.Name;
        // The persisted address is unformatted E.164 (and may be comma-joined); format for display.
        Mobile = string.Join(", ", r.ToNumber.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).Select(Galtaro.Common.ContactHelpers.FormatE164ForDisplay));
        // A row with no sent time shows an empty string rather than a date.
        Sent = r.SentTime?.ToLocalTime().ToString("MMM d, yyyy") ?? string.Empty;
        Renewed = r.Renewed;
        Error = r.Error;
        // A null error code becomes an empty string, so the property is never null.
        ErrorCode = r.ErrorCode?.ToString() ?? string.Empty;
        // A renewed row is OK; otherwise a successful send is OK unless its delivery came back undelivered.
        IsOk = r.Renewed || (r.Outcome == Galtaro.Data.Dto.PetContainment.RenewalNoticeOutcome.Success && r.Delivery != Galtaro.Data.Dto.PetContainment.RenewalNoticeDelivery.Undelivered);
        string result;
        switch (r.Outcome)
        {
            case Galtaro.Data.Dto.PetContainment.RenewalNoticeOutcome.Success:
                // Delivery state is only consulted for a successful send. An undelivered message
                // appends the error code's description when Describe returns one.
                result = r.Delivery switch
                {
                    Galtaro.Data.Dto.PetContainment.RenewalNoticeDelivery.Delivered => "Delivered",
                    Galtaro.Data.Dto.PetContainment.RenewalNoticeDelivery.Undelivered => Galtaro.Data.Dto.Messaging.SmsErrorCodes.Describe(r.ErrorCode) is { } why ? "Undelivered: " + why : "Undelivered",
                    Galtaro.Data.Dto.PetContainment.RenewalNoticeDelivery.Pending => "Texted, awaiting delivery status",
                    Galtaro.Data.Dto.PetContainment.RenewalNoticeDelivery.AcceptedUnconfirmed => "Sent, no delivery receipt",
                    _ => "Texted",
                };
                break;
            case Galtaro.Data.Dto.PetContainment.RenewalNoticeOutcome.NoMobile:
                result = history ? "Not texted: no mobile on file" : "Not sent: no mobile";
                break;
            case Galtaro.Data.Dto.PetContainment.RenewalNoticeOutcome.NotOptedIn:
                result = history ? "Not texted: mobile not opted in" : "Not sent: mobile not opted in";
                break;
            case Galtaro.Data.Dto.PetContainment.RenewalNoticeOutcome.OptedOut:
                result = history ? "Not texted: mobile opted out" : "Not sent: mobile opted out";
                break;
            case Galtaro.Data.Dto.PetContainment.RenewalNoticeOutcome.Skipped:
                result = "Not texted";
                break;
            // Any outcome not listed above is reported as a send error, with the error text
            // appended when it is not blank.
            default:
                result = string.IsNullOrWhiteSpace(r.Error) ? "Not sent: send error" : "Not sent: send error — " + r.Error;
                break;
        }
        // Renewal is prefixed to whichever send result applies, so a skipped but renewed row reads
        // "Renewed · Not texted".
        Result = r.Renewed ? "Renewed · " + result : result;
    }

    public int EntityId { get; }
    public string Name { get; }
    public string Mobile { get; }
    public string Sent { get; }
    public string Result { get; }
    public string Error { get; }
    public string ErrorCode { get; }
    public bool Renewed { get; }
    public bool IsOk { get; }
}
