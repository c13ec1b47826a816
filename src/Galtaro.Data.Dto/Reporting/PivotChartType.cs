namespace Galtaro.Data.Dto.Reporting;

/// <summary>
/// Chart type of a pivot layout.
/// </summary>
public enum PivotChartType
{
    Column,
}
