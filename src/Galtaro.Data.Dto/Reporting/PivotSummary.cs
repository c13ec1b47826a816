namespace Galtaro.Data.Dto.Reporting;

/// <summary>
/// How a pivot value summarizes.
/// </summary>
public enum PivotSummary
{
    Sum,
}
