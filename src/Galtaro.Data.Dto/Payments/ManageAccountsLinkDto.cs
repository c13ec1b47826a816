namespace Galtaro.Data.Dto.Payments;

/// <summary>
/// Manage-account link for a customer — minted per request, not stored. The linked work
/// gets 30 days to log in and manage their account.
/// </summary>
public class ManageAccountsLinkResponseDto
{
    public string Url { get; set; } = string.Empty;
}

/// <summary>
/// Create and immediately send the manage-account link: emails the contact records of
/// channel 1 and texts channel 5. <see cref="Contacts"/> carries the list the email modal
/// resolved (each entry a channel-3 contact id or a raw email address); the SMS number is
/// always taken from the entity's voice line.
/// </summary>
public class SendManageAccountsLinkRequestDto
{
    public int EntityId { get; set; }
    public int TemplateId { get; set; }
    /// <summary>
    /// Only channels 1 and 5 are described above; Contacts applies to the email side.
    /// </summary>
    public List<int> ChannelIds { get; set; } = new();
    public List<string> Contacts { get; set; } = new();
}

/// <summary>
/// Outcome of sending: SentCount is the records successfully queued for delivery. Per-record
/// failures the processor catches land in the SentMessages log table rather than failing
/// the request (payment portal convention).
/// </summary>
public class SendManageAccountsLinkResponseDto
{
    /// <summary>
    /// Counts queued records only; per-record failures go to SentMessages, so the count can be
    /// lower than the records tried.
    /// </summary>
    public int SentCount { get; set; }
}
