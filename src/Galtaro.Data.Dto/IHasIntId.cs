namespace Galtaro.Data.Dto;

/// <summary>
/// A lookup row keyed by an integer id.
/// </summary>
public interface IHasIntId
{
    int Id { get; }
}
