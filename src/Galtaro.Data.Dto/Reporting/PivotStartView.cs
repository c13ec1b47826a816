namespace Galtaro.Data.Dto.Reporting;

/// <summary>
/// What a pivot layout shows first; Grid unless set to Chart.
/// </summary>
public enum PivotStartView
{
    Grid,
    Chart,
}
