/*
 * Backs an entity screen by deriving UI feeds (popup note, active flag, company and tag chips,
 * side-menu items, chip width) from the shared current-entity service and a cache service. The
 * save and toggle methods send one API call and then push the server's reply back into that
 * service, so the feeds built on GeneralInfo recompute from it. CurrentEntity and GeneralInfo on
 * the entity service are the state every member reads. The chip width chains ControlWidth, both
 * picker feeds and the selected-chip count.
 */
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Companies;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Tenants.Enums;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Models;
using Galtaro.Shell.Models.Navigation;
using Galtaro.Shell.Services.Capabilities;
using Galtaro.Shell.Services.Navigation;

namespace Galtaro.Shell.Presentation.Entity;

public partial record EntityModel(
    IGaltaroClient client,
    ICurrentEntityService entityContext,
    IControlRegistry controlRegistry,
    INavigationCandidateResolver navResolver,
    ICacheService cacheService,
    ICapabilityService capabilities
)
{
    /// <summary>
    /// The primary-constructor parameters are copied into readonly fields, and only these fields
    /// are used in member bodies.
    /// </summary>
    private readonly IGaltaroClient _client = client;
    private readonly ICurrentEntityService _entityContext = entityContext;
    private readonly IControlRegistry _controlRegistry = controlRegistry;
    private readonly INavigationCandidateResolver _navResolver = navResolver;
    private readonly ICacheService _cacheService = cacheService;
    private readonly ICapabilityService _capabilities = capabilities;
    public ICurrentEntityService EntityContextService => _entityContext;
    public IFeed<bool> IsBusy => _entityContext.IsBusy.Select(b => b);
    /// <summary>
    /// Assigned once at construction, so this exposes the entity service's own state instance
    /// rather than a feed derived from it.
    /// </summary>
    public IState<CurrentEntityDto> CurrentEntity { get; } = entityContext.CurrentEntity;

    public IFeed<string> PopupNote =>
        _entityContext.GeneralInfo.Select(gi => gi?.EntityDto?.PopupNote ?? string.Empty);

    /// <summary>
    /// Whitespace-only notes count as empty, matching HasPopupNote, so the header and the flag
    /// always agree.
    /// </summary>
    public IFeed<string> PopupNoteHeader => PopupNote.Select(n =>
        string.IsNullOrWhiteSpace(n)
            ? "Click to add an important note"
            : "Important Note...click to expand"
    );

    public IFeed<bool> HasPopupNote =>
        PopupNote.Select(n => !string.IsNullOrWhiteSpace(n));

    /// <summary>
    /// Both a null entity and an Id of 0 or less count as not loaded.
    /// </summary>
    public IFeed<bool> IsEntityLoaded => CurrentEntity.Select(e => (e?.Id ?? 0) > 0);

    /// <summary>
    /// Does nothing when general info is missing or the entity Id is not positive. The DTO is
    /// copied with the new note, sent to the server, and the server's note is written back to the
    /// context, or the sent note if the server returned null.
    /// </summary>
    public async ValueTask SavePopupNoteAsync(string note)
    {
        var gi = await _entityContext.GeneralInfo;

        if (gi is not null && gi.EntityDto.Id > 0)
        {
            var dto = gi.EntityDto with { PopupNote = note };
            var result = await _client.GaltaroTenant.Entity.UpdateEntityAsync(dto);
            await _entityContext.UpdatePopupNoteAsync(result.Entity.PopupNote ?? note);
        }
    }

    // ── Side-menu state ──────────────────────────────────────────────────────

    /// <summary>EntityNavigation bindings for the right-side NavigationView.</summary>
    public IFeed<NavViewItemMapping> NavViewItemMapping => Feed.Async(async ct =>
    {
        // An empty mapping is returned without a server call when no entity is loaded or the
        // resolver offers no candidates. Otherwise the server filters the candidates for this
        // entity Id, and a null reply is treated as an empty list.
        var entity = await _entityContext.CurrentEntity;

        if (entity is null || entity.Id <= 0)
        {
            return NavigationHelper.CreateNavViewItemMapping(_controlRegistry, [], "nav.entity");
        }

        var candidates = _navResolver.GetEntityCandidates();

        if (candidates.Length == 0)
        {
            return NavigationHelper.CreateNavViewItemMapping(_controlRegistry, [], "nav.entity");
        }

        var filtered = await _client.GaltaroTenant.Navigation
            .FilterEntityCandidatesAsync(entity.Id, candidates);

        return NavigationHelper.CreateNavViewItemMapping(_controlRegistry, filtered ?? [], "nav.entity");
    });

    public IState<bool> IsNavLoading => State<bool>.Value(this, () => true);
    public IState<bool> IsContentLoading => State<bool>.Value(this, () => true);

    /// <summary>True when the right-side inspector menu is expanded.</summary>
    public IState<bool> IsMenuOpen => State<bool>.Value(this, () => false);
    public async ValueTask ToggleMenuOpen()
    {
        // Reads the current value and writes its negation, so false becomes true on the first
        // call.
        var current = await IsMenuOpen;

        await IsMenuOpen.SetAsync(!current);
    }

    // ── Header controls ──────────────────────────────────────────────────────

    public IFeed<bool> IsActive => _entityContext.GeneralInfo.Select(gi => gi?.EntityDto?.IsActive ?? true);

    /// <summary>
    /// The value passed to the context is the boolean returned by the server call, not the isActive
    /// argument.
    /// </summary>
    public async ValueTask ToggleActiveAsync(bool isActive)
    {
        var gi = await _entityContext.GeneralInfo;
        if (gi is not null && gi.EntityDto.Id > 0)
        {
            var success = await _client.GaltaroTenant.Entity.SetEntityActiveAsync(gi.EntityDto.Id, isActive);
            await _entityContext.UpdateEntityActiveAsync(success);
        }
    }

    /// <summary>
    /// Recomputes when either general info or the cached companies change, and yields an empty list
    /// while either is null. Every cached company becomes a chip, selected when its Id matches a
    /// CompanyId in the entity's CompanyDtos.
    /// </summary>
    public IFeed<IReadOnlyList<ChipVM>> CompanyPickerItems =>
        Feed.Combine(_entityContext.GeneralInfo, _cacheService.Companies)
            .Select(values =>
            {
                var (gi, companies) = values;

                if (gi is null || companies is null)
                {
                    return [];
                }

                return BuildCompanyChips(
                    companies,
                    gi.CompanyDtos.Select(c => c.CompanyId));
            });

    /// <summary>
    /// Exposes the save method as a delegate so it can be bound like a value.
    /// </summary>
    public Func<IReadOnlyList<ChipVM>?, ValueTask> SaveEntityCompaniesAsyncDelegate =>
        SaveEntityCompaniesAsync;

    /// <summary>
    /// A null list is treated as empty, which sends no Ids. Only general info has to be present;
    /// the entity Id is not checked. The server's result replaces the context's company DTOs, which
    /// rebuilds CompanyPickerItems.
    /// </summary>
    public async ValueTask SaveEntityCompaniesAsync(IReadOnlyList<ChipVM>? values)
    {
        var selectedIds = (values ?? [])
            .Where(c => c.IsSelected)
            .Select(c => c.ChipId)
            .ToArray();

        var gi = await _entityContext.GeneralInfo;

        if (gi is not null)
        {
            var result = await _client.GaltaroTenant.Entity.UpdateCompaniesAsync(
                gi.EntityDto.Id, selectedIds);

            await _entityContext.UpdateCompanyDtosAsync(result);
        }
    }

    /// <summary>
    /// Chip order follows the companies list, and the Ids go into a hash set, so duplicates
    /// collapse. For example, companies 1, 2, 3 with selected Ids [3, 3] give chips 1 off, 2 off, 3
    /// on.
    /// </summary>
    static IReadOnlyList<ChipVM> BuildCompanyChips(
        IReadOnlyList<CompanyDto> companies,
        IEnumerable<int> selectedCompanyIds)
    {
        var selectedIds = selectedCompanyIds.ToHashSet();

        return companies.Select(c => new ChipVM
        {
            ChipId = c.Id,
            Name = c.Name,
            IsSelected = selectedIds.Contains(c.Id),
            BackgroundColor = c.BackColor.ToNullableColor(),
            ForegroundColor = c.ForeColor.ToNullableColor()
        }).ToList();
    }

    public IFeed<IReadOnlyList<ChipVM>> TagPickerItems =>
        Feed.Combine(_entityContext.GeneralInfo, _cacheService.EntityTags)
            .Select(values =>
            {
                var (gi, tags) = values;

                if (gi is null || tags is null)
                {
                    return [];
                }

                // Only tags whose EntityTypeId matches the current record's type are offered.
                tags = [.. tags.Where(t => t.EntityTypeId == gi.EntityDto.EntityTypeId)];

                // Selection is matched on the EntityTagId of each tag DTO against the tag Id.
                return BuildTagChips(
                    tags,
                    gi.TagDtos.Select(t => t.EntityTagId));
            });

    public Func<IReadOnlyList<ChipVM>?, ValueTask> SaveEntityTagsAsyncDelegate =>
        SaveEntityTagsAsync;

    /// <summary>
    /// Mirrors SaveEntityCompaniesAsync: a null list sends an empty Id array, and the server's
    /// result replaces the context's tag DTOs.
    /// </summary>
    public async ValueTask SaveEntityTagsAsync(IReadOnlyList<ChipVM>? values)
    {
        var selectedIds = (values ?? [])
            .Where(c => c.IsSelected)
            .Select(c => c.ChipId)
            .ToArray();

        var gi = await _entityContext.GeneralInfo;

        if (gi is not null)
        {
            var result = await _client.GaltaroTenant.Entity.UpdateEntityTagsAsync(
                gi.EntityDto.Id, selectedIds);

            await _entityContext.UpdateEntityTagDtosAsync(result);
        }
    }

    /// <summary>
    /// Unlike the company chips, the foreground colour is chosen by the contrast helper from both
    /// the fore and back colours.
    /// </summary>
    static IReadOnlyList<ChipVM> BuildTagChips(
        IReadOnlyList<EntityTagDto> tags,
        IEnumerable<int> selectedTagIds)
    {
        var selectedIds = selectedTagIds.ToHashSet();

        return tags.Select(c => new ChipVM
        {
            ChipId = c.Id,
            Name = c.Name,
            IsSelected = selectedIds.Contains(c.Id),
            BackgroundColor = c.BackColor.ToNullableColor(),
            ForegroundColor = ColorContrastHelper.GetForegroundColor(c.ForeColor, c.BackColor)
        }).ToList();
    }

    // ── ESignature ───────────────────────────────────────────────────────────

    public IState<bool> CanSendForSignature => State<bool>.Value(this,
        () => _capabilities.HasCapability(CapabilityEnum.ESignature));

    public IState<bool> IsSendingForSignature => State<bool>.Value(this, () => false);
    public IState<bool> SignatureSendMessageVisible => State<bool>.Value(this, () => false);
    public IState<string> SignatureSendMessage => State<string>.Value(this, () => string.Empty);

    /// <summary>
    /// Returns early without touching any state when no entity is loaded. Otherwise the sending
    /// flag stays true until the finally block. Success shows the recipient address, and any
    /// exception shows its message.
    /// </summary>
    public async ValueTask SendForSignatureAsync(CancellationToken ct = default)
    {
        var entity = await CurrentEntity;
        if (entity is null || entity.Id <= 0)
            return;

        await IsSendingForSignature.SetAsync(true, ct);

        try
        {
            var request = await _client.GaltaroTenant.ESignature.SendForEntityAsync(entity.Id);
            await SignatureSendMessage.SetAsync(
                $"Signature request sent to {request.RecipientEmail}.", ct);
        }
        catch (Exception exList)
        {
            await SignatureSendMessage.SetAsync(
                $"Could not send for signature: {exList.Message}", ct);
        }
        finally
        {
            // Runs on both paths, so a message is always shown and the sending flag is always
            // cleared.
            await SignatureSendMessageVisible.SetAsync(true, ct);
            await IsSendingForSignature.SetAsync(false, ct);
        }
    }

    // ── Control Width for calculating chip width ─────────────────────────────

    public IState<double> ControlWidth => State<double>.Value(this, () => 600.0);

    /// <summary>
    /// Total number of selected tags and companies combined.
    /// Used to calculate MaxChipWidth for the Control.
    /// </summary>
    public IFeed<int> TotalSelectedChipCount => Feed
        .Combine(TagPickerItems, CompanyPickerItems)
        .Select(values =>
        {
            var (tags, companies) = values;

            // When general info is null both pickers are empty, so the count is 0 and the width
            // falls back to 120.
            var selectedTags = tags.Count(c => c.IsSelected);
            var selectedCompanies = companies.Count(c => c.IsSelected);

            return selectedTags + selectedCompanies;
        });

    /// <summary>
    /// Pre-calculated max chip width for when 2 chips per row.
    /// </summary>
    public IFeed<double> CalculatedMaxChipWidth =>  Feed
        .Combine(ControlWidth, TotalSelectedChipCount)
        .Select(values =>
        {
            var (width, count) = values;

            // Worked trace with width 600 and count 6: usable = (600 − 30 − 45) / 2 = 262.5.
            // chipsPerRow = max(1, 6 / 2) = 3. chipWidth = (262.5 − 4 × 2) / 3 ≈ 84.8. With count
            // 1, integer division gives 0, chipsPerRow is clamped to 1, and the width is 262.5.
            // The result never drops below 15.
            if (width <= 0 || count <= 0)
                return 120.0; // fallback

            // 1. Get Safe , Label Width, ViewMore Width
            double usable = (width - 30 - 45) / 2;

            // 2. Two chips per row
            int chipsPerRow = Math.Max(1, count / 2); // never < 1

            // 3. Divide by # of chips per row, Subtract total spacing between chips
            double chipWidth = (usable - 0 - 4 * (chipsPerRow - 1)) / chipsPerRow;

            // Prevent negative or zero widths
            return Math.Max(15, chipWidth);
        });

}
