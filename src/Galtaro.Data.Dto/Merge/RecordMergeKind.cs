namespace Galtaro.Data.Dto.Merge;

/// <summary>
/// The kind of lookup record a merge combines.
/// </summary>
public enum RecordMergeKind
{
    EventType,
    EventStatus,
    ContactType,
}
