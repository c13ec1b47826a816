/*
 * Carries the fields for creating one report, with the code and name defaulting to empty strings
 * and the rest optional.
 */
namespace Galtaro.Data.Dto.Reporting;

/// <summary>
/// A new report.
/// </summary>
public class CreateReportRequest
{
    public string ReportCode { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string? Group { get; set; }
    public string? Description { get; set; }
    public string? QueryKey { get; set; }
    public bool IsAutoSubscribe { get; set; }
}
