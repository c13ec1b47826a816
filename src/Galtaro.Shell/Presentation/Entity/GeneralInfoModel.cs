/*
 * Lays out the current entity's general-info cards in up to three columns. Each time the current
 * entity changes, CardCollectionsSeeder fetches that entity's card collections and writes them
 * into a private state, which CardCollections republishes. The three column feeds combine that
 * list with ColumnCount and keep the cards whose layout for that column count places them in their
 * column. Nothing else in this model writes the card state, so cards appear only while the seeder
 * feed is evaluated.
 */
using System.Linq;
using Uno.Extensions.Reactive;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Navigation;

namespace Galtaro.Shell.Presentation.Entity;

public partial record GeneralInfoModel
{
    private readonly IGaltaroClient _client;
    private readonly ICurrentEntityService _currentEntityService;
    /// <summary>
    /// Backing list written only by CardCollectionsSeeder and exposed through CardCollections.
    /// </summary>
    private readonly IState<IReadOnlyList<CardCollectionDto>> _cardCollections;

    public GeneralInfoModel(IGaltaroClient client, ICurrentEntityService currentEntityService)
    {
        _client = client;
        _currentEntityService = currentEntityService;
        _cardCollections = State<IReadOnlyList<CardCollectionDto>>.Empty(this);
    }

    public IFeed<CurrentEntityDto?> CurrentEntity => _currentEntityService.CurrentEntity;

    /// <summary>
    /// Defaults to one column, and the column filters match layout keys against this value.
    /// </summary>
    public IState<int> ColumnCount => State.Value(this, () => 1);

    public IState<bool> IsCardsLoading => State<bool>.Value(this, () => true);

    public IState<bool> CardsLoadFailed => State<bool>.Value(this, () => false);

    public async ValueTask DismissCardsErrorAsync(CancellationToken token)
    {
        await CardsLoadFailed.SetAsync(false, token);
    }

    public IFeed<IReadOnlyList<CardCollectionDto>> CardCollections => _cardCollections.Select(c => c);

    public IFeed<IReadOnlyList<CardCollectionDto>> CardCollectionsSeeder =>
        CurrentEntity.SelectAsync(async (currentEntity, ct) =>
        {
            // With no current entity this emits an empty list and leaves the card state and both
            // flags unchanged.
            if (currentEntity is null)
            {
                return new List<CardCollectionDto>().AsReadOnly();
            }

            try
            {
                var items = await _client.GaltaroTenant.Navigation.GetNavigationGeneralInfoItemsAsync(currentEntity.Id);
                var cards = items;
                await _cardCollections.UpdateAsync(_ => cards, ct);
                return cards;
            }
            catch (Exception) when (!ct.IsCancellationRequested)
            {
                // Only failures that are not cancellations raise the error flag, and rethrowing
                // puts the error on the feed; CancellationToken.None keeps this write from being
                // cancelled.
                await CardsLoadFailed.SetAsync(true, CancellationToken.None);
                throw;
            }
            finally
            {
                // Runs after success, failure and cancellation, so the loading flag is cleared
                // after the first attempt and stays false.
                await IsCardsLoading.SetAsync(false, CancellationToken.None);
            }
        });

    public IFeed<IReadOnlyList<CardCollectionDto>> Column0Collections =>
        ColumnCount.Combine(CardCollections)
                   .Select(values =>
                   {
                       var (columnCount, cards) = values;
                       // A column count below 1 turns filtering off, so every card is shown in
                       // each column.
                       if (columnCount < 1)
                       {
                           return cards;
                       }

                       // For example, with ColumnCount 2, a card whose Layouts maps key 2 to
                       // ColumnIndex 0 lands here, while a card with no entry for key 2 appears in
                       // no column.
                       return cards.Where(x => x.Layouts.Any(l => l.Key == columnCount && l.Value.ColumnIndex == 0)).ToList().AsReadOnly();
                   });

    /// <summary>
    /// True only when there are two or more columns.
    /// </summary>
    public IFeed<bool> Column1Visible => ColumnCount.Select(c => c > 1);

    public IFeed<IReadOnlyList<CardCollectionDto>> Column1Collections =>
        ColumnCount.Combine(CardCollections)
                   .Select(values =>
                   {
                       var (columnCount, cards) = values;
                       if (columnCount < 1)
                       {
                           return cards;
                       }

                       // Same match as column 0, but for ColumnIndex 1.
                       return cards.Where(x => x.Layouts.Any(l => l.Key == columnCount && l.Value.ColumnIndex == 1)).ToList().AsReadOnly();
                   });

    /// <summary>
    /// True only when there are three or more columns.
    /// </summary>
    public IFeed<bool> Column2Visible => ColumnCount.Select(c => c > 2);

    public IFeed<IReadOnlyList<CardCollectionDto>> Column2Collections =>
        ColumnCount.Combine(CardCollections)
                   .Select(values =>
                   {
                       var (columnCount, cards) = values;
                       if (columnCount < 1)
                       {
                           return cards;
                       }

                       // Keeps the cards placed at ColumnIndex 2 for the current column count.
                       return cards.Where(x => x.Layouts.Any(l => l.Key == columnCount && l.Value.ColumnIndex == 2)).ToList().AsReadOnly();
                   });
}
