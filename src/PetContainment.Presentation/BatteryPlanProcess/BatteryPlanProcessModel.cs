/*
 * Holds the state for a battery plan process screen, built from Uno reactive feeds and states. The
 * company selection starts as the ids of every cached company. It is combined with the company
 * cache to produce picker chips that carry a selected flag and colors. SaveCompaniesAsync writes
 * the chosen chip ids back into that selection. The selected chip count then drives a per-chip
 * width limit derived from the control width.
 */
using System.Collections.Immutable;
using CommunityToolkit.WinUI.Controls;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Core;
using Uno.Extensions.Reactive.Messaging;
using Windows.Globalization.DateTimeFormatting;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Companies;
using Galtaro.Data.Dto.Navigation;
using Galtaro.Data.Dto.Shared;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Models;
using Galtaro.Shell.Models.Navigation;
using Galtaro.Shell.Models.Shared;
using ChipVM = Galtaro.Shell.Controls.ChipVM;
using Galtaro.Shell.Services.Caching;

namespace PetContainment.Presentation.BatteryPlanProcess;


public partial record BatteryPlanProcessModel
{
    private readonly IGaltaroClient _client;
    private readonly IControlRegistry _controlRegistry;
    private readonly ICacheService _cacheService;
    private readonly IState<int[]> _selectedCompanyIds;

    public BatteryPlanProcessModel(IGaltaroClient client, IControlRegistry controlRegistry, ICacheService cacheService)
    {
        _client = client;
        _controlRegistry = controlRegistry;
        _cacheService = cacheService;

        // The selection state is seeded from the company cache feed, so it first holds the id of
        // every cached company, which means all companies start selected.
        _selectedCompanyIds = State<int[]>.FromFeed(
            this,
            _cacheService.Companies.Select(companies =>
                companies.Select(c => c.Id).ToArray()));
    }

    public IFeed<IReadOnlyList<ChipVM>> CompanyPickerItems => _selectedCompanyIds
        .Combine(_cacheService.Companies)
        .Select(values =>
        {
            var (selectedIds, companies) = values;
            // Until both the selection and the company list have values, the picker shows an empty
            // list instead of partial chips.
            if (selectedIds is null || companies is null)
                return (IReadOnlyList<ChipVM>)[];
            return BuildCompanyChips(companies, selectedIds);
        });

    public IFeed<IReadOnlyList<int>> SelectedCompanyIds => _selectedCompanyIds.Select(ids => (IReadOnlyList<int>)ids);

    /// <summary>
    /// Builds the first day of the current month at midnight; the DateTime has unspecified kind, so
    /// the offset is the local one.
    /// </summary>
    public IState<DateTimeOffset> ProcessDate => State.Value(this, () => new DateTimeOffset(new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1)));

    private static IReadOnlyList<ChipVM> BuildCompanyChips(IReadOnlyList<CompanyDto> companies, IEnumerable<int> selectedCompanyIds)
    {
        // A hash set keeps each per-company lookup cheap; selected ids with no matching company
        // are ignored, and chip order follows the company list.
        var selectedIds = selectedCompanyIds.ToHashSet();
        return companies
            .Select(c => new ChipVM
            {
                ChipId = c.Id,
                Name = c.Name,
                IsSelected = selectedIds.Contains(c.Id),
                BackgroundColor = ColorContrastHelper.ToNullableColor(c.BackColor),
                ForegroundColor = ColorContrastHelper.ToNullableColor(c.ForeColor)
            })
            .ToList();
    }

    /// <summary>
    /// Exposes SaveCompaniesAsync as a delegate so a view can bind to it as a callback.
    /// </summary>
    public Func<IReadOnlyList<ChipVM>, ValueTask> SaveCompaniesAsyncDelegate => SaveCompaniesAsync;

    public async ValueTask SaveCompaniesAsync(IReadOnlyList<ChipVM> values)
    {
        // The whole selection is replaced by the ids of chips flagged selected; if none are
        // selected, the array is empty.
        var selectedCompanyIds = values.Where(c => c.IsSelected).Select(c => c.ChipId).ToArray();

        await _selectedCompanyIds.UpdateAsync(_ => selectedCompanyIds);
    }

    // Nav
    public IFeed<NavViewItemMapping> NavViewItemMapping => Feed.Async(async ct =>
        new ControlKeyId[] { (ControlKeyId)"petContainment.batteryPlanFulfillment", (ControlKeyId)"petContainment.batteryPlanAutoRenew", (ControlKeyId)"petContainment.batteryPlanRenewal" } is { } navItemMappings
            ? NavigationHelper.CreateNavViewItemMapping(_controlRegistry, navItemMappings, (ControlKeyId)"petContainment.batteryPlanProcess")
            : NavigationHelper.CreateNavViewItemMapping(_controlRegistry, [], (ControlKeyId)"petContainment.batteryPlanProcess"));

    public IState<bool> IsMenuOpen => State<bool>.Value(this, () => false);

    /// <summary>
    /// Reads the current menu flag and stores its negation.
    /// </summary>
    public async ValueTask ToggleMenuOpen()
    {
        var menuValue = await IsMenuOpen;
        await IsMenuOpen.SetAsync(!menuValue);
    }

    /// <summary>
    /// Both loading flags start true.
    /// </summary>
    public IState<bool> IsNavLoading => State<bool>.Value(this, () => true);
    public IState<bool> IsContentLoading => State<bool>.Value(this, () => true);

    // 総チップ幅最大値

    public IState<double> ControlWidth => State<double>.Value(this, () => 600);

    public IFeed<int> SelectedChipCount => CompanyPickerItems.Select(chips =>
        chips.Count(c => c.IsSelected));

    public IFeed<double> CalculatedMaxChipWidth => ControlWidth
        .Combine(SelectedChipCount)
        .Select(values =>
        {
            var (controlWidth, chipCount) = values;
            // With no width or no selected chips, a fixed 120 is returned, which also avoids
            // dividing by zero.
            if (controlWidth <= 0 || chipCount <= 0)
                return 120.0;
            // Example: width 600 with 3 chips reserves 150 for the picker, so 600 − 55 − 150 − 8 =
            // 387, giving 129 per chip; below width 400 no picker space is reserved.
            var pickerWidth = controlWidth < 400 ? 0 : 150;
            var total = controlWidth - 55.0 - pickerWidth - (4.0 * (chipCount - 1));
            var maxChipWidth = total / chipCount;
            // Results never drop below 15, even when many chips leave little room.
            return Math.Max(15.0, maxChipWidth);
        });
}
