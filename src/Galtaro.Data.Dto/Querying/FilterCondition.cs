namespace Galtaro.Data.Dto.Querying;

/// <summary>
/// How the rules of a filter group combine: All (and) or Any (or).
/// </summary>
public enum FilterCondition
{
    All,
    Any,
    Or = Any,
}
