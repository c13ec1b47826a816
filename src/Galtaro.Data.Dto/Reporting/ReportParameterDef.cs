namespace Galtaro.Data.Dto.Reporting;

/// <summary>
/// A parameter a report takes.
/// </summary>
public class ReportParameterDef
{
}
