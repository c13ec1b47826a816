namespace Galtaro.Data.Dto.Reporting;

/// <summary>
/// The engine a report renders with.
/// </summary>
public enum ReportRenderEngine
{
    Stimulsoft,
    CrossTab,
}
