using System.Collections.Immutable;
using Galtaro.Shell.Controls;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

// What the MVUX generator adds to each model of this folder (the bindable view model's back
// reference and disposal of the model's source context).

partial record AdvancedEntitySearchModel : IAsyncDisposable
{
    internal object? __reactiveBindableViewModel;
    public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
}

partial record AdvancedOrderSearchModel : IAsyncDisposable
{
    internal object? __reactiveBindableViewModel;
    public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
}

partial record AdvancedProductSearchModel : IAsyncDisposable
{
    internal object? __reactiveBindableViewModel;
    public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
}

partial record AdvancedSerialSearchModel : IAsyncDisposable
{
    internal object? __reactiveBindableViewModel;
    public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
}

partial record AdvancedEventSearchModel : IAsyncDisposable
{
    internal object? __reactiveBindableViewModel;
    public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
}

partial record AdvancedCustomFieldSearchModel : IAsyncDisposable
{
    internal object? __reactiveBindableViewModel;
    public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
}

partial record AdvancedMaintenanceSearchModel : IAsyncDisposable
{
    internal object? __reactiveBindableViewModel;
    public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
}

/// <summary>
/// The chip lists of the search areas: a cached lookup list shown as chips with the picked ids
/// selected, and the chip picker's save, which keeps the selected chips' ids.
/// </summary>
internal static class SearchChips
{
    public static IFeed<IReadOnlyList<ChipVM>> From<T>(
        IFeed<IReadOnlyList<T>> items,
        IState<IImmutableList<int>> picked,
        Func<T, int> id,
        Func<T, string?> name)
        => Feed.Combine(items, picked).Select(values =>
        {
            var (list, selected) = values;
            var ids = (selected ?? ImmutableList<int>.Empty).ToHashSet();
            return (IReadOnlyList<ChipVM>)(list ?? [])
                .Select(item => new ChipVM
                {
                    ChipId = id(item),
                    Name = name(item) ?? string.Empty,
                    IsSelected = ids.Contains(id(item)),
                })
                .ToList();
        });

    public static ValueTask Save(IState<IImmutableList<int>> picked, IReadOnlyList<ChipVM>? chips)
        => picked.SetAsync((chips ?? []).Where(c => c.IsSelected).Select(c => c.ChipId).ToImmutableList());

    public static async ValueTask<List<int>> Ids(IState<IImmutableList<int>> picked)
        => ((IEnumerable<int>?)await picked ?? []).ToList();

    /// <summary>The date part of a picked date, or null when none is picked.</summary>
    public static DateOnly? Date(DateTimeOffset? value)
        => value is { } v ? DateOnly.FromDateTime(v.Date) : null;

    /// <summary>Trimmed text, or null when blank.</summary>
    public static string? Text(string? value)
        => string.IsNullOrWhiteSpace(value) ? null : value.Trim();
}
