/*
 * Keeps each Events search criterion as a reactive state. An entity id of 0 and empty id lists
 * mean "no filter". The cache service supplies the event types and statuses behind the two chip
 * pickers, and the Save delegates write the picked ids back into the id-list states.
 * CriteriaSummary combines three groups of states into one display line. PrepareSearchAsync reads
 * each state and maps it into the request, and ClearAsync resets every state, including the
 * entity's id and name together.
 */
using System.Collections.Immutable;
using Galtaro.Data.Dto.Events.Search;
using Galtaro.Shell.Controls;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

/// <summary>
/// Criteria of the advanced-search Events area (event and created dates, types, statuses,
/// completed only, notes, memo, entity) and the request they make; the area control posts it and
/// shows the rows.
/// </summary>
public partial record AdvancedEventSearchModel
{
    /// <summary>
    /// The only source of the event type and status lists used for the chips.
    /// </summary>
    private readonly ICacheService _cacheService;

    public AdvancedEventSearchModel(ICacheService cacheService)
    {
        _cacheService = cacheService;
    }

    public IState<DateTimeOffset?> EventDateFrom => State.Value(this, () => (DateTimeOffset?)null);

    public IState<DateTimeOffset?> EventDateTo => State.Value(this, () => (DateTimeOffset?)null);

    public IState<DateTimeOffset?> CreatedFrom => State.Value(this, () => (DateTimeOffset?)null);

    public IState<DateTimeOffset?> CreatedTo => State.Value(this, () => (DateTimeOffset?)null);

    /// <summary>
    /// Sent as is in the request, including false.
    /// </summary>
    public IState<bool> CompletedOnly => State.Value(this, () => false);

    public IState<string> Notes => State.Value(this, () => string.Empty);

    public IState<string> Memo => State.Value(this, () => string.Empty);

    /// <summary>0 = any entity; the control sets it (and <see cref="EntityName"/>) from the entity picker.</summary>
    public IState<int> EntityId => State.Value(this, () => 0);

    /// <summary>
    /// Used only by CriteriaSummary. The request carries EntityId, not the name.
    /// </summary>
    public IState<string> EntityName => State.Value(this, () => string.Empty);

    public IState<IImmutableList<int>> EventTypeIds => State.Value(this, () => (IImmutableList<int>)ImmutableList<int>.Empty);

    public IState<IImmutableList<int>> EventStatusIds => State.Value(this, () => (IImmutableList<int>)ImmutableList<int>.Empty);

    /// <summary>
    /// Builds the chips from the cached event types and the ids picked in EventTypeIds.
    /// </summary>
    public IFeed<IReadOnlyList<ChipVM>> EventTypeChips => SearchChips.From(_cacheService.EventTypes, EventTypeIds, t => t.Id, t => t.Name);

    public IFeed<IReadOnlyList<ChipVM>> EventStatusChips => SearchChips.From(_cacheService.EventStatuses, EventStatusIds, s => s.Id, s => s.Name);

    /// <summary>
    /// Handed to the chip picker. It writes the picked chips into EventTypeIds, which the summary
    /// and the request read.
    /// </summary>
    public Func<IReadOnlyList<ChipVM>, ValueTask> SaveEventTypesDelegate => chips => SearchChips.Save(EventTypeIds, chips);

    public Func<IReadOnlyList<ChipVM>, ValueTask> SaveEventStatusesDelegate => chips => SearchChips.Save(EventStatusIds, chips);

    /// <summary>One line naming the criteria in use, shown while the criteria are collapsed.</summary>
    public IFeed<string> CriteriaSummary => Feed
        .Combine(
            Feed.Combine(EventDateFrom, EventDateTo, CreatedFrom, CreatedTo),
            Feed.Combine(EventTypeIds, EventStatusIds, CompletedOnly),
            Feed.Combine(Notes, Memo, EntityName))
        .Select(values =>
        {
            // This pattern mirrors the three Combine groups above in order. A new criterion has to
            // be added to both places.
            var ((eventFrom, eventTo, createdFrom, createdTo), (types, statuses, completedOnly), (notes, memo, entityName)) = values;
            var parts = new List<string>();
            // A date range adds only its label if either end is set, without the dates.
            if (eventFrom is not null || eventTo is not null) parts.Add("Event date");
            if (createdFrom is not null || createdTo is not null) parts.Add("Created");
            if (types is { Count: > 0 }) parts.Add($"Types: {types.Count}");
            if (statuses is { Count: > 0 }) parts.Add($"Statuses: {statuses.Count}");
            if (completedOnly) parts.Add("Completed only");
            if (!string.IsNullOrWhiteSpace(notes)) parts.Add($"Notes: {notes.Trim()}");
            if (!string.IsNullOrWhiteSpace(memo)) parts.Add($"Memo: {memo.Trim()}");
            // The entity is shown by its name. An EntityId set without an EntityName adds nothing
            // here.
            if (!string.IsNullOrWhiteSpace(entityName)) parts.Add($"Entity: {entityName.Trim()}");
            // For example, two picked statuses plus CompletedOnly give "Statuses: 2 · Completed
            // only". With nothing set, the text is "All events".
            return parts.Count == 0 ? "All events" : string.Join(" · ", parts);
        });

    /// <summary>The request for the current criteria (blank text, "any" and empty picks are left out).</summary>
    public async ValueTask<AdvancedEventSearchRequestDto> PrepareSearchAsync(CancellationToken ct = default)
    {
        // 0 means any entity, so it becomes null in the request.
        var entityId = await EntityId;
        return new AdvancedEventSearchRequestDto
        {
            EventDateFrom = SearchChips.Date(await EventDateFrom),
            EventDateTo = SearchChips.Date(await EventDateTo),
            CreatedFrom = SearchChips.Date(await CreatedFrom),
            CreatedTo = SearchChips.Date(await CreatedTo),
            EventTypeIds = await SearchChips.Ids(EventTypeIds),
            EventStatusIds = await SearchChips.Ids(EventStatusIds),
            CompletedOnly = await CompletedOnly,
            Notes = SearchChips.Text(await Notes),
            Memo = SearchChips.Text(await Memo),
            EntityId = entityId > 0 ? entityId : null,
        };
    }

    /// <summary>
    /// Resets each state to its starting value. The summary ends at "All events" once the last list
    /// is emptied.
    /// </summary>
    public async ValueTask ClearAsync(CancellationToken ct = default)
    {
        await EventDateFrom.SetAsync(null, ct);
        await EventDateTo.SetAsync(null, ct);
        await CreatedFrom.SetAsync(null, ct);
        await CreatedTo.SetAsync(null, ct);
        await CompletedOnly.SetAsync(false, ct);
        await Notes.SetAsync(string.Empty, ct);
        await Memo.SetAsync(string.Empty, ct);
        // The id and the name are cleared together, so neither the request nor the summary keeps
        // the old entity.
        await EntityId.SetAsync(0, ct);
        await EntityName.SetAsync(string.Empty, ct);
        await EventTypeIds.SetAsync(ImmutableList<int>.Empty, ct);
        await EventStatusIds.SetAsync(ImmutableList<int>.Empty, ct);
    }
}
