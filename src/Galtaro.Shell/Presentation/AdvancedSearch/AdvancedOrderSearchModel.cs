/*
 * Holds the Orders-area criteria as reactive states, each starting at "any": 0 for ids, empty
 * text, null dates and empty lists. From the cache service it derives pick lists headed by an id-0
 * "Any" entry, plus chip lists that mark the picked ids. CriteriaSummary combines every state into
 * one readable line and updates whenever any of them changes. PrepareSearchAsync reads the states
 * and drops zero ids, unreadable numbers and blank text. It parses amounts in the current culture
 * and pairs each one with its comparison. ClearAsync sets every state back to its starting value.
 * Operators and OperatorValues are parallel arrays, and both operator-index states point into
 * them.
 */
using System.Collections.Immutable;
using System.Globalization;
using Galtaro.Data.Dto.Companies;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Orders.Search;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.Search;
using Galtaro.Shell.Controls;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

/// <summary>
/// Criteria of the advanced-search Orders area (order id, company, status, category, accounting
/// class, location, postal code, role and entity, total and balance comparisons, dates, order types,
/// entity tags, groups, sources) and the request they make; the area control posts it and shows the
/// rows.
/// </summary>
public partial record AdvancedOrderSearchModel
{
    /// <summary>
    /// Source of every lookup list and chip list below.
    /// </summary>
    private readonly ICacheService _cacheService;

    /// <summary>The comparison choices of the Total and Balance boxes, in <see cref="OperatorValues"/> order.</summary>
    public static IReadOnlyList<string> Operators { get; } = ["=", ">", "≥", "<", "≤"];

    /// <summary>
    /// Must stay in the same order as Operators, because one index picks the label in the summary
    /// and the enum value in the request. For example, index 2 gives "≥" and GreaterThanOrEqual.
    /// Reordering only one of the two arrays would make the search disagree with what is shown.
    /// </summary>
    private static readonly SearchComparisonOperator[] OperatorValues =
    [
        SearchComparisonOperator.Equal,
        SearchComparisonOperator.GreaterThan,
        SearchComparisonOperator.GreaterThanOrEqual,
        SearchComparisonOperator.LessThan,
        SearchComparisonOperator.LessThanOrEqual,
    ];

    /// <summary>
    /// Only stores the cache service. All states are created on first use.
    /// </summary>
    public AdvancedOrderSearchModel(ICacheService cacheService)
    {
        _cacheService = cacheService;
    }

    /// <summary>0 = any (the same for the other id choices below).</summary>
    public IState<int> CompanyId => State.Value(this, () => 0);

    /// <summary>
    /// 0 means any status and is sent as null.
    /// </summary>
    public IState<int> OrderStatusId => State.Value(this, () => 0);

    /// <summary>
    /// 0 means any category and is sent as null.
    /// </summary>
    public IState<int> OrderCategoryId => State.Value(this, () => 0);

    /// <summary>
    /// 0 means any class and is sent as null.
    /// </summary>
    public IState<int> AccountingClassId => State.Value(this, () => 0);

    /// <summary>
    /// 0 means any location and is sent as null.
    /// </summary>
    public IState<int> InventoryLocationId => State.Value(this, () => 0);

    /// <summary>The order id as typed; text that is not a whole number is left out of the search.</summary>
    public IState<string> OrderIdText => State.Value(this, () => string.Empty);

    /// <summary>
    /// Sent through SearchChips.Text. The summary shows it trimmed.
    /// </summary>
    public IState<string> PostalCode => State.Value(this, () => string.Empty);

    /// <summary>
    /// 0 means any role. The summary names the role only, not which one.
    /// </summary>
    public IState<int> OrderRoleId => State.Value(this, () => 0);

    /// <summary>The entity picked for the role; the control sets it (and <see cref="OrderEntityName"/>) from the entity picker.</summary>
    public IState<int> OrderEntityId => State.Value(this, () => 0);

    /// <summary>
    /// Used only by the summary; the request carries OrderEntityId instead. The summary can
    /// therefore show "Entity" while the id is still 0, and then no entity is sent.
    /// </summary>
    public IState<string> OrderEntityName => State.Value(this, () => string.Empty);

    /// <summary>
    /// Free text parsed as a decimal at search time. The summary shows it even when it cannot be
    /// parsed.
    /// </summary>
    public IState<string> TotalText => State.Value(this, () => string.Empty);

    /// <summary>Index into <see cref="Operators"/>.</summary>
    public IState<int> TotalOperatorIndex => State.Value(this, () => 0);

    /// <summary>
    /// Handled like TotalText, but paired with BalanceOperatorIndex.
    /// </summary>
    public IState<string> BalanceText => State.Value(this, () => string.Empty);

    /// <summary>Index into <see cref="Operators"/>.</summary>
    public IState<int> BalanceOperatorIndex => State.Value(this, () => 0);

    /// <summary>
    /// Either bound alone is enough for the summary to mention the order date.
    /// </summary>
    public IState<DateTimeOffset?> OrderDateFrom => State.Value(this, () => (DateTimeOffset?)null);

    /// <summary>
    /// Converted by SearchChips.Date like every date in the request.
    /// </summary>
    public IState<DateTimeOffset?> OrderDateTo => State.Value(this, () => (DateTimeOffset?)null);

    /// <summary>
    /// Either bound alone is enough for the summary to mention the installed date.
    /// </summary>
    public IState<DateTimeOffset?> InstalledDateFrom => State.Value(this, () => (DateTimeOffset?)null);

    /// <summary>
    /// Converted by SearchChips.Date like the other dates.
    /// </summary>
    public IState<DateTimeOffset?> InstalledDateTo => State.Value(this, () => (DateTimeOffset?)null);

    /// <summary>
    /// Written by SaveOrderTypesDelegate and read back by OrderTypeChips to mark picks.
    /// </summary>
    public IState<IImmutableList<int>> OrderTypeIds => State.Value(this, () => (IImmutableList<int>)ImmutableList<int>.Empty);

    /// <summary>
    /// Written by SaveEntityTagsDelegate.
    /// </summary>
    public IState<IImmutableList<int>> EntityTagIds => State.Value(this, () => (IImmutableList<int>)ImmutableList<int>.Empty);

    /// <summary>
    /// Written by SaveEntityGroupsDelegate.
    /// </summary>
    public IState<IImmutableList<int>> EntityGroupIds => State.Value(this, () => (IImmutableList<int>)ImmutableList<int>.Empty);

    /// <summary>The picked sources (promotions).</summary>
    public IState<IImmutableList<int>> PromotionIds => State.Value(this, () => (IImmutableList<int>)ImmutableList<int>.Empty);

    /// <summary>
    /// Puts an id-0 "Any" entry first, so the default state value 0 has a matching item. A null
    /// cache list becomes just that single entry.
    /// </summary>
    public IFeed<IReadOnlyList<CompanyDto>> CompaniesWithAny => _cacheService.Companies.Select(list =>
        (IReadOnlyList<CompanyDto>)new[] { new CompanyDto { Id = 0, Name = "Any" } }.Concat(list ?? []).ToList());

    /// <summary>
    /// Same "Any"-first pattern, for statuses.
    /// </summary>
    public IFeed<IReadOnlyList<OrderStatusDto>> OrderStatusesWithAny => _cacheService.OrderStatuses.Select(list =>
        (IReadOnlyList<OrderStatusDto>)new[] { new OrderStatusDto { Id = 0, Name = "Any" } }.Concat(list ?? []).ToList());

    /// <summary>
    /// Same "Any"-first pattern, for categories.
    /// </summary>
    public IFeed<IReadOnlyList<OrderCategoryDto>> OrderCategoriesWithAny => _cacheService.OrderCategories.Select(list =>
        (IReadOnlyList<OrderCategoryDto>)new[] { new OrderCategoryDto { Id = 0, Name = "Any" } }.Concat(list ?? []).ToList());

    /// <summary>
    /// Same "Any"-first pattern, for accounting classes.
    /// </summary>
    public IFeed<IReadOnlyList<AccountingClassDto>> AccountingClassesWithAny => _cacheService.AccountingClasses.Select(list =>
        (IReadOnlyList<AccountingClassDto>)new[] { new AccountingClassDto { Id = 0, Name = "Any" } }.Concat(list ?? []).ToList());

    /// <summary>
    /// Same "Any"-first pattern, for inventory locations.
    /// </summary>
    public IFeed<IReadOnlyList<InventoryLocationDto>> InventoryLocationsWithAny => _cacheService.InventoryLocations.Select(list =>
        (IReadOnlyList<InventoryLocationDto>)new[] { new InventoryLocationDto { Id = 0, Name = "Any" } }.Concat(list ?? []).ToList());

    /// <summary>
    /// Same "Any"-first pattern, for roles.
    /// </summary>
    public IFeed<IReadOnlyList<OrderRoleDto>> OrderRolesWithAny => _cacheService.OrderRoles.Select(list =>
        (IReadOnlyList<OrderRoleDto>)new[] { new OrderRoleDto { Id = 0, Name = "Any" } }.Concat(list ?? []).ToList());

    /// <summary>
    /// SearchChips.From joins the cache list with the picked ids, using each item's Id and Name.
    /// </summary>
    public IFeed<IReadOnlyList<ChipVM>> OrderTypeChips => SearchChips.From(_cacheService.OrderTypes, OrderTypeIds, t => t.Id, t => t.Name);

    /// <summary>
    /// Tags from the cache, marked against EntityTagIds.
    /// </summary>
    public IFeed<IReadOnlyList<ChipVM>> EntityTagChips => SearchChips.From(_cacheService.EntityTags, EntityTagIds, t => t.Id, t => t.Name);

    /// <summary>
    /// Groups from the cache, marked against EntityGroupIds.
    /// </summary>
    public IFeed<IReadOnlyList<ChipVM>> EntityGroupChips => SearchChips.From(_cacheService.EntityGroups, EntityGroupIds, g => g.Id, g => g.Name);

    /// <summary>
    /// Built from the cache's promotions, which this area labels as sources.
    /// </summary>
    public IFeed<IReadOnlyList<ChipVM>> SourceChips => SearchChips.From(_cacheService.Promotions, PromotionIds, p => p.Id, p => p.Name);

    /// <summary>
    /// Each read returns a new delegate, and that delegate writes the chips it is given back into
    /// OrderTypeIds.
    /// </summary>
    public Func<IReadOnlyList<ChipVM>, ValueTask> SaveOrderTypesDelegate => chips => SearchChips.Save(OrderTypeIds, chips);

    /// <summary>
    /// Writes into EntityTagIds.
    /// </summary>
    public Func<IReadOnlyList<ChipVM>, ValueTask> SaveEntityTagsDelegate => chips => SearchChips.Save(EntityTagIds, chips);

    /// <summary>
    /// Writes into EntityGroupIds.
    /// </summary>
    public Func<IReadOnlyList<ChipVM>, ValueTask> SaveEntityGroupsDelegate => chips => SearchChips.Save(EntityGroupIds, chips);

    /// <summary>
    /// Writes into PromotionIds.
    /// </summary>
    public Func<IReadOnlyList<ChipVM>, ValueTask> SaveSourcesDelegate => chips => SearchChips.Save(PromotionIds, chips);

    /// <summary>One line naming the criteria in use, shown while the criteria are collapsed.</summary>
    public IFeed<string> CriteriaSummary => Feed
        .Combine(
            Feed.Combine(OrderIdText, PostalCode, OrderEntityName, TotalText, BalanceText),
            Feed.Combine(CompanyId, OrderStatusId, OrderCategoryId, AccountingClassId, InventoryLocationId, OrderRoleId),
            Feed.Combine(OrderDateFrom, OrderDateTo, InstalledDateFrom, InstalledDateTo),
            Feed.Combine(OrderTypeIds, EntityTagIds, EntityGroupIds, PromotionIds),
            Feed.Combine(TotalOperatorIndex, BalanceOperatorIndex))
        .Select(values =>
        {
            // The names must follow the argument order of the Combine calls above. Swapping two of
            // them would attach values to the wrong labels without any error.
            var ((orderId, postal, entityName, total, balance),
                 (companyId, statusId, categoryId, classId, locationId, roleId),
                 (orderFrom, orderTo, installedFrom, installedTo),
                 (types, tags, groups, sources),
                 (totalOperator, balanceOperator)) = values;
            // Parts appear in the order they are added: text criteria first, then picked ids, then
            // dates, then counts.
            var parts = new List<string>();
            // Skips null or whitespace text and trims the rest. For example, " 42 " becomes
            // "Order: 42".
            void Add(string label, string? text)
            {
                if (!string.IsNullOrWhiteSpace(text)) parts.Add($"{label}: {text.Trim()}");
            }
            // Shows the raw text, even text the request later drops as not a whole number.
            Add("Order", orderId);
            Add("Postal code", postal);
            // Shows the chosen entity's name, not its id.
            Add("Entity", entityName);
            // "=" reads as the amount alone; another operator stands before it.
            static string? Compared(int index, string? text)
                => index > 0 && index < Operators.Count && !string.IsNullOrWhiteSpace(text) ? $"{Operators[index]} {text.Trim()}" : text;
            // With TotalOperatorIndex 1 and TotalText " 100 ", Compared gives "> 100" and the part
            // reads "Total: > 100". Index 0 leaves just "Total: 100", and an out-of-range index
            // shows no operator.
            Add("Total", Compared(totalOperator, total));
            // Same rule as the total, using the balance operator.
            Add("Balance", Compared(balanceOperator, balance));
            // A picked id shows only its label, not the chosen item.
            if (companyId > 0) parts.Add("Company");
            if (statusId > 0) parts.Add("Status");
            if (categoryId > 0) parts.Add("Category");
            if (classId > 0) parts.Add("Accounting class");
            if (locationId > 0) parts.Add("Location");
            if (roleId > 0) parts.Add("Role");
            // Either bound of the range counts.
            if (orderFrom is not null || orderTo is not null) parts.Add("Order date");
            if (installedFrom is not null || installedTo is not null) parts.Add("Installed date");
            // The property pattern also covers a null list. Three picked types read "Order types:
            // 3".
            if (types is { Count: > 0 }) parts.Add($"Order types: {types.Count}");
            if (tags is { Count: > 0 }) parts.Add($"Tags: {tags.Count}");
            if (groups is { Count: > 0 }) parts.Add($"Groups: {groups.Count}");
            if (sources is { Count: > 0 }) parts.Add($"Sources: {sources.Count}");
            // For example, a company and two tags give "Company · Tags: 2". Nothing set gives "All
            // orders".
            return parts.Count == 0 ? "All orders" : string.Join(" · ", parts);
        });

    /// <summary>The request for the current criteria (blank or unreadable text, "any" and empty picks are left out).</summary>
    public async ValueTask<AdvancedOrderSearchRequestDto> PrepareSearchAsync(CancellationToken ct = default)
    {
        // 0 and negative values both mean "not set".
        static int? Id(int id) => id > 0 ? id : null;
        // Number style allows whitespace, a sign, thousands separators, a decimal point and the
        // culture's currency symbol. In en-US, "$1,250.50" gives 1250.50. Null or unreadable text
        // gives null.
        static decimal? Amount(string? text)
            => decimal.TryParse(text?.Trim(), NumberStyles.Number | NumberStyles.AllowCurrencySymbol, CultureInfo.CurrentCulture, out var value) ? value : null;
        // An index outside OperatorValues falls back to Equal instead of throwing.
        static SearchComparisonOperator Comparison(int index)
            => index >= 0 && index < OperatorValues.Length ? OperatorValues[index] : SearchComparisonOperator.Equal;

        // Parsed first, because each comparison is sent only when its amount parsed.
        var total = Amount(await TotalText);
        var balance = Amount(await BalanceText);
        // Text rules for OrderId: " 42 " gives 42, while "abc", "0" and "-5" give null.
        return new AdvancedOrderSearchRequestDto
        {
            CompanyId = Id(await CompanyId),
            OrderId = int.TryParse((await OrderIdText)?.Trim(), out var orderId) && orderId > 0 ? orderId : null,
            OrderStatusId = Id(await OrderStatusId),
            OrderCategoryId = Id(await OrderCategoryId),
            AccountingClassId = Id(await AccountingClassId),
            InventoryLocationId = Id(await InventoryLocationId),
            PostalCode = SearchChips.Text(await PostalCode),
            OrderRoleId = Id(await OrderRoleId),
            OrderEntityId = Id(await OrderEntityId),
            OrderTypeIds = await SearchChips.Ids(OrderTypeIds),
            EntityTagIds = await SearchChips.Ids(EntityTagIds),
            EntityGroupIds = await SearchChips.Ids(EntityGroupIds),
            PromotionIds = await SearchChips.Ids(PromotionIds),
            Total = total,
            TotalComparison = total is null ? null : Comparison(await TotalOperatorIndex),
            Balance = balance,
            BalanceComparison = balance is null ? null : Comparison(await BalanceOperatorIndex),
            OrderDateFrom = SearchChips.Date(await OrderDateFrom),
            OrderDateTo = SearchChips.Date(await OrderDateTo),
            InstalledDateFrom = SearchChips.Date(await InstalledDateFrom),
            InstalledDateTo = SearchChips.Date(await InstalledDateTo),
        };
    }

    /// <summary>
    /// Awaits each reset in turn, so the summary may update several times along the way.
    /// </summary>
    public async ValueTask ClearAsync(CancellationToken ct = default)
    {
        // Operator index 0 is "=", so both comparisons go back to Equal.
        foreach (var id in new[] { CompanyId, OrderStatusId, OrderCategoryId, AccountingClassId, InventoryLocationId, OrderRoleId, OrderEntityId, TotalOperatorIndex, BalanceOperatorIndex })
        {
            await id.SetAsync(0, ct);
        }
        // OrderEntityName is cleared together with OrderEntityId above, so the summary and the
        // request stay in step.
        foreach (var text in new[] { OrderIdText, PostalCode, OrderEntityName, TotalText, BalanceText })
        {
            await text.SetAsync(string.Empty, ct);
        }
        // Null dates leave every range open.
        foreach (var date in new[] { OrderDateFrom, OrderDateTo, InstalledDateFrom, InstalledDateTo })
        {
            await date.SetAsync(null, ct);
        }
        // Empty lists also clear the marks on every chip list.
        foreach (var picked in new[] { OrderTypeIds, EntityTagIds, EntityGroupIds, PromotionIds })
        {
            await picked.SetAsync(ImmutableList<int>.Empty, ct);
        }
    }
}
