/*
 * Declares the shared reactive state for master-detail views: busy and pane flags, navigation
 * loading, and selection.
 */
using Uno.Extensions.Reactive;

namespace Galtaro.Shell.Presentation.Shared;

public interface IMasterDetailModel<TItem>
{
    IState<bool> IsBusy { get; }
    IState<bool> IsPaneOpen { get; }
    IState<bool> IsNavLoading { get; }
    IState<TItem?> SelectedItem { get; }

    // Paging (null for non-paginated views)
    bool HasPaging => false;
    IState<uint>? CurrentPage => null;
    IState<uint>? TotalCount => null;
    IState<uint>? PageSize => null;
}
