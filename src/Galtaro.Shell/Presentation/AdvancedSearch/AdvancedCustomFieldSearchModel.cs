using Galtaro.Data.Dto.Entities.Search;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

/// <summary>
/// Criteria of the advanced-search Custom Fields area (field name, field value, created dates) and
/// the request they make; the area control posts it and shows the rows.
/// </summary>
public partial record AdvancedCustomFieldSearchModel
{
    public IState<string> FieldName => State.Value(this, () => string.Empty);

    public IState<string> FieldValue => State.Value(this, () => string.Empty);

    public IState<DateTimeOffset?> CreatedFrom => State.Value(this, () => (DateTimeOffset?)null);

    public IState<DateTimeOffset?> CreatedTo => State.Value(this, () => (DateTimeOffset?)null);

    /// <summary>One line naming the criteria in use, shown while the criteria are collapsed.</summary>
    public IFeed<string> CriteriaSummary => Feed
        .Combine(FieldName, FieldValue, CreatedFrom, CreatedTo)
        .Select(values =>
        {
            var (fieldName, fieldValue, createdFrom, createdTo) = values;
            var parts = new List<string>();
            if (!string.IsNullOrWhiteSpace(fieldName)) parts.Add($"Field: {fieldName.Trim()}");
            if (!string.IsNullOrWhiteSpace(fieldValue)) parts.Add($"Value: {fieldValue.Trim()}");
            if (createdFrom is not null || createdTo is not null) parts.Add("Created");
            return parts.Count == 0 ? "All custom fields" : string.Join(" · ", parts);
        });

    /// <summary>The request for the current criteria (blank text is left out).</summary>
    public async ValueTask<AdvancedCustomFieldSearchRequestDto> PrepareSearchAsync(CancellationToken ct = default)
        => new()
        {
            FieldName = SearchChips.Text(await FieldName),
            FieldValue = SearchChips.Text(await FieldValue),
            CreatedFrom = SearchChips.Date(await CreatedFrom),
            CreatedTo = SearchChips.Date(await CreatedTo),
        };

    public async ValueTask ClearAsync(CancellationToken ct = default)
    {
        await FieldName.SetAsync(string.Empty, ct);
        await FieldValue.SetAsync(string.Empty, ct);
        await CreatedFrom.SetAsync(null, ct);
        await CreatedTo.SetAsync(null, ct);
    }
}
