namespace Galtaro.Data.Dto.Reporting;

/// <summary>
/// How a report parameter is asked for.
/// </summary>
public class ReportParameterPrompt
{
}
