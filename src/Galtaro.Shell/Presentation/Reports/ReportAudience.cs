/*
 * Names three audience settings for a report: Ungated, SomeDealers, Off.
 */
namespace Galtaro.Shell.Presentation.Reports;

public enum ReportAudience
{
    Ungated,
    SomeDealers,
    Off
}
