/*
 * Holds the filters for an advanced maintenance search: a company id and an optional order-date
 * range, each kept as a reactive state. CriteriaSummary reads the three states into one readable
 * line. CompaniesWithAny fills the company picker from the Companies endpoint. PrepareSearchAsync
 * snapshots the states into a filter and passes it on, and ClearAsync resets them. Company id 0
 * means no company filter and matches the picker's "전체" entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Uno.Extensions.Reactive;
using Uno.Extensions.Logging;
using Uno.Extensions.Navigation;
using Galtaro.Data.Dto.CaiList;
using Galtaro.Data.Dto.Common;
using Galtaro.Data.Dto.Companies;
using Galtaro.Data.Dto.Maintenance;
using Galtaro.Shell.Extensions;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Presentation.Spectm;
using Galtaro.Shell.Services.Api;
using Galtaro.Shell.Services.Caching;
using Galtaro.Shell.Services.Logging;
using Galtaro.Shell.Services.Report;
using Galtaro.Shell.Services.Storage;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

public partial class AdvancedMaintenanceSearchModel : ModelBase
{
    public AdvancedMaintenanceSearchModel(ICacheService cacheService)
        : base(cacheService)
    {

    }

    /// <summary>
    /// 회사
    /// </summary>
    public IState<int> CompanyId => State.Value(this, () => 0);

    /// <summary>
    /// 발주일 (시작)
    /// </summary>
    public IState<DateTimeOffset?> OrderDateFrom => State<DateTimeOffset?>.Empty(this);

    /// <summary>
    /// 발주일 (종료)
    /// </summary>
    public IState<DateTimeOffset?> OrderDateTo => State<DateTimeOffset?>.Empty(this);

    /// <summary>
    /// 검색 조건 요약
    /// </summary>
    public IFeed<string> CriteriaSummary => Feed.Async<string>(
        async ct =>
        {
            var from = await OrderDateFrom;
            var to = await OrderDateTo;
            var cid = await CompanyId;

            var parts = new List<string>();
            // The date part appears when either end is set, and a missing end prints as "?", so a
            // start date alone yields "발주일 <start> ~ ?".
            if (from != null || to != null)
                parts.Add($"발주일 {from?.ToString("yyyy-MM-dd") ?? "?"} ~ {to?.ToString("yyyy-MM-dd") ?? "?"}");
            // Id 0 (the default and the "전체" choice) adds no company part, while id 3 adds "회사 3".
            if (cid > 0) parts.Add($"회사 {cid}");

            // With no dates and id 0 the result is "검색 조건 없음"; otherwise the parts are joined with
            // ", ".
            return parts.Count > 0 ? string.Join(", ", parts) : "검색 조건 없음";
        }
    );

    /// <summary>
    /// 회사(협력업체) 콤보박스
    /// </summary>
    public IFeed<IReadOnlyList<CompanyDto>> CompaniesWithAny => State<IReadOnlyList<CompanyDto>>.Async(this, async (ct) =>
    {
        // Loads id/name pairs from the Companies endpoint under the API base URL, passing the
        // feed's token so the load can be cancelled.
        var compDs = await Service.QueryManyAsync<BasicDto>($"{API_V1_API_URL}/Common/Companies", ct);
        var data = compDs.Map(x => new CompanyDto
        {
            CompanyId = x.Id,
            CompanyName = x.Name
        });

        // Puts a "전체" entry with id 0 first, so the picker can select no company filter; the
        // fetched companies follow in their returned order.
        return [new CompanyDto { CompanyId = 0, CompanyName = "전체" }, .. data];
    });

    /// <summary>
    /// 조회 버튼 커맨드
    /// </summary>
    public async ValueTask PrepareSearchAsync(CancellationToken ct)
    {
        // Each state is read once, so the filter is built from a single set of values.
        var fromDate = await OrderDateFrom.SafeFirstAsync();
        var toDate = await OrderDateTo.SafeFirstAsync();
        var companyId = await CompanyId.SafeFirstAsync();

        // .Date drops the time of day, so the filter carries calendar dates only.
        var filter = new AdvancedMaintenanceSearchFilter
        {
            OrderDateFrom = fromDate.Map(x => x.Date),
            OrderDateTo = toDate.Map(x => x.Date),
            CompanyId = companyId,
        };

        await PerformSearchAsync(filter, ct);
    }

    /// <summary>
    /// 검색 조건 초기화 버튼 커맨드
    /// </summary>
    public async ValueTask ClearAsync(CancellationToken ct)
    {
        // The resets go through UpdateAsync so bound controls see the cleared values; the company
        // returns to 0, which matches "전체".
        await OrderDateFrom.UpdateAsync(x => (DateTimeOffset?)null, ct);
        await OrderDateTo.UpdateAsync(x => (DateTimeOffset?)null, ct);
        await CompanyId.UpdateAsync(x => 0, ct);
    }

    private async Task PerformSearchAsync(AdvancedMaintenanceSearchFilter filter, CancellationToken ct)
    {

    }
}
