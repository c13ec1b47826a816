/*
 * Passes search-text, match-status and match-quality filter changes from the view to the model,
 * awaiting each asynchronous update and handing cancellation through unchanged.
 */
namespace QuickBooksOnline.Presentation.Cleanup;

public partial class CleanupViewModel
{
    public async ValueTask SetSearchText(string? text, CancellationToken ct)
    {
        await model.SetSearchTextAsync(text, ct);
    }

    public async ValueTask SetSoleFilter(MatchStatus filter, CancellationToken ct)
    {
        await model.SetSoleFilterAsync(filter, ct);
    }

    public async ValueTask SetQualityFilter(MatchQualityFilter filter, CancellationToken ct)
    {
        await model.SetQualityFilterAsync(filter, ct);
    }
}
