namespace Galtaro.Data.Dto.MeetingScheduler;

/// <summary>
/// A company a support booking can be billed to.
/// </summary>
public class InAppBillingCompanyDto
{
    public int CompanyId { get; set; }
    public string Name { get; set; } = string.Empty;
    public bool IsDefault { get; set; }
}
