using Uno.Extensions.Reactive;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.RefDataBlock;
using Galtaro.Shell.Models;
using Galtaro.Shell.Services.Caching;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

/// <summary>
/// Reactive model for the Promotion editor page.
/// Exposes all <see cref="PromotionResponseDto"/> fields as Fields and supplies a
/// dropdown list of available promotions for the promotion lookup.
/// </summary>
public partial record PromotionEditorModel(IGaltaroClient Client, ICurrentEntityService EntityService, ICacheService Cache)
{
    #region Fields — from PromotionResponseDto

    /// <summary>Gets or sets Promotion customer ID</summary>
    public IState<int> CustomerPromotionId => State.Value(this, () => 0);

    /// <summary>Gets or sets Entity ID</summary>
    public IState<int> EntityId => State.Value(this, () => 0);

    /// <summary>Gets or sets Promotion ID</summary>
    public IState<int> PromotionId => State.Value(this, () => 0);

    /// <summary>Gets or sets Promotion code</summary>
    public IState<string> PromotionCode => State.Value(this, () => string.Empty);

    /// <summary>Gets or sets Promotion date</summary>
    public IState<DateTime> PromotionDate => State.Value(this, () => default(DateTime));

    /// <summary>Gets or sets Order&apos;s ID</summary>
    public IState<int> OrderId => State.Value(this, () => 0);

    /// <summary>Gets or sets Trade Event ID</summary>
    public IState<int> EventId => State.Value(this, () => 0);

    #endregion

    #region Feeds — supporting data

    /// <summary>All available promotions (dropdown source).</summary>
    public IFeed<IReadOnlyList<PromotionDto>> Promotions => Feed.Async<IReadOnlyList<PromotionDto>>(
        async ct =>
        {
            // Shared under the fixed key "Promotions" with includeEntityId false, so every entity
            // sees the same list for up to ten minutes; a change made elsewhere stays hidden until
            // the entry expires.
            var data = await Cache.Get(nameof(Promotions),
                async () =>
                {
                    // Empty criteria ask for the full promotion list; any filtering by search text
                    // happens on the client, in FilteredPromotions, not here.
                    return await Client.GetPromotionsAsync(new PromotionRequestCriteriaDto());
                },
                TimeSpan.FromMinutes(10),
                includeEntityId: false);
            // Copies the cached sequence into a list so that FilteredPromotions can index and
            // enumerate it more than once without going back to the cache.
            return data.ToList();
        });

    /// <summary>Client-side free-text filter applied by the dropdown <c>ItemsSource</c>.</summary>
    public IState<string> PromotionSearchText => State.Value(this, () => string.Empty);

    /// <summary>
    /// Promotions visible in the grid — filtered by <see cref="PromotionSearchText"/> on
    /// label, name or code (case-insensitive).
    /// </summary>
    public IFeed<IReadOnlyList<PromotionDto>> FilteredPromotions => Feed
        .Combine(Promotions, PromotionSearchText)
        .Select(values =>
            string.IsNullOrWhiteSpace(values.Item2)
                ? values.Item1
                : (IReadOnlyList<PromotionDto>)values.Item1.Where(p =>
                    (p.Label?.Contains(values.Item2, StringComparison.OrdinalIgnoreCase) ?? false)
                    || (p.PromotionName?.Contains(values.Item2, StringComparison.OrdinalIgnoreCase) ?? false)
                    || (p.PromotionCode?.Contains(values.Item2, StringComparison.OrdinalIgnoreCase) ?? false)).ToList());

    #endregion

    #region Commands

    /// <summary>No-op initializer.</summary>
    public ValueTask InitializeAsync() => ValueTask.CompletedTask;

    /// <summary>No-op DTO conversion command.</summary>
    public async ValueTask ToDto()
    {
        // Awaits an already completed task only to satisfy the async signature, so the generated
        // ToDto command has something to await.
        await ValueTask.CompletedTask;
    }

    #endregion
}
