namespace Galtaro.Data.Dto.MessageTemplates;

/// <summary>
/// Merge-field values for a review-request message — the outbound request for a customer to
/// leave an online review.
/// </summary>
/// <param name="ContactName">Recipient's full name (<c>#ContactName#</c>).</param>
/// <param name="CompanyName">Recipient's company (<c>#CompanyName#</c>).</param>
/// <param name="ReviewLink">The "post a review" URL (<c>#ReviewLink#</c>).</param>
/// <param name="FirstName">Recipient's first name (<c>#FirstName#</c>); <c>null</c> until resolvable.</param>
/// <param name="EmployeeName">The reviewing staff member's name (<c>#EmployeeName#</c>).</param>
/// <param name="EventType">The triggering appointment's event type (<c>#EventType#</c>).</param>
/// <param name="AppointmentStart">The triggering appointment's start (<c>#AppointmentStart#</c>).</param>
public record ReviewRequestFields(
    string ContactName,
    string CompanyName,
    string ReviewLink,
    string? FirstName = null,
    string? EmployeeName = null,
    string? EventType = null,
    DateTime? AppointmentStart = null);
