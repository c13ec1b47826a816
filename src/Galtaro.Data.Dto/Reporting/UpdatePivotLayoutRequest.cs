/*
 * Immutable request holding a layout name and a PivotLayout, both set only at initialization.
 */
namespace Galtaro.Data.Dto.Reporting;

public sealed record UpdatePivotLayoutRequest
{
    public string Name { get; init; }
    public PivotLayout Layout { get; init; }
}
