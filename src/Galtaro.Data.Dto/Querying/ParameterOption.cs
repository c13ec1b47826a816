namespace Galtaro.Data.Dto.Querying;

/// <summary>
/// One fixed choice of a query parameter: the value stored and the label shown.
/// </summary>
public sealed record ParameterOption(string Value, string Label);
