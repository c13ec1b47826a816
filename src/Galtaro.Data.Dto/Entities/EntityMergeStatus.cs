namespace Galtaro.Data.Dto.Entities;

/// <summary>
/// State of one entity merge.
/// </summary>
public enum EntityMergeStatus
{
    Done,
    Undone,
}
