/*
 * Command handlers for the cleanup screen; each casts its untyped parameter where needed and
 * forwards the call to the wrapped model.
 */
#pragma warning disable CS0105

using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;

namespace QuickBooksOnline.Presentation.Cleanup;

[Bindable(typeof(CleanupModel))]
public partial class CleanupViewModel : BindableViewModelBase
{
    /// <summary>
    /// A null parameter passes through as null; any other non-int value throws on the cast.
    /// </summary>
    public async ValueTask ProductStatusChange(object param, CancellationToken ct)
        => model.ProductStatusName((int?)param);

    public async ValueTask ConfirmWarning(object param, CancellationToken ct)
        => await model.ConfirmWarningAsync(ct);

    public async ValueTask RefreshVisibleCount(object param, CancellationToken ct)
        => await model.RefreshVisibleCountAsync(ct);

    /// <summary>
    /// A null or non-bool parameter throws when unboxed.
    /// </summary>
    public async ValueTask SetAllFilters(object param, CancellationToken ct)
        => await model.SetAllFiltersAsync((bool)param, ct);
}
