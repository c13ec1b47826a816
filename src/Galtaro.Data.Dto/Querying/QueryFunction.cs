namespace Galtaro.Data.Dto.Querying;

/// <summary>
/// The function of a function expression.
/// </summary>
public enum QueryFunction
{
}
