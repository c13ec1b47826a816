using System.Collections.Immutable;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Companies;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Settings.Enums;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.Editors;

/// <summary>
/// Model of the Add Entity intake (EntityIntakeControl): the record's type, company, name and
/// tags, the duplicate candidates the server finds for what has been entered so far, and the
/// save. The rows (persons, contacts, address, promotions) are kept by the control and handed in.
/// </summary>
public partial record EntityIntakeModel
{
    /// <summary>Entity type whose identity is a company name (the control focuses the name box).</summary>
    public const int CompanyTypeId = 1;

    /// <summary>Entity type whose identity is its people (the control focuses the first person row).</summary>
    public const int PersonTypeId = 2;

    /// <summary>The first contact rows get the contact types by their configured sort order, up to this many.</summary>
    private const int DefaultContactTypeCount = 4;

    private readonly IGaltaroClient _client;
    private readonly ICacheService _cacheService;

    public EntityIntakeModel(IGaltaroClient client, ICacheService cacheService)
    {
        _client = client;
        _cacheService = cacheService;
    }

    public IFeed<IReadOnlyList<CompanyDto>> Companies => _cacheService.Companies;

    public IFeed<IReadOnlyList<EntityTypeDto>> EntityTypes => _cacheService.EntityTypes;

    public IFeed<IReadOnlyList<ContactTypeDto>> ContactTypes => _cacheService.ContactTypes;

    public IFeed<IReadOnlyList<PersonPrefixDto>> PersonPrefixes => _cacheService.PersonPrefixes;

    public IFeed<IReadOnlyList<PersonSuffixDto>> PersonSuffixes => _cacheService.PersonSuffixes;

    public IFeed<IReadOnlyList<PromotionDto>> Promotions =>
        _cacheService.Promotions.Select(p => (IReadOnlyList<PromotionDto>)(p ?? []).Where(x => !x.IsInactive).ToList());

    public IState<int?> SelectedEntityTypeId => State<int?>.Value(this, () => null);

    public IState<int?> SelectedCompanyId => State<int?>.Value(this, () => null);

    public IState<string> Name => State<string>.Value(this, () => string.Empty);

    /// <summary>The picked tag ids.</summary>
    public IState<IImmutableList<int>> SelectedTags => State<IImmutableList<int>>.Value(this, () => ImmutableList<int>.Empty);

    public IState<IImmutableList<EntityDuplicateCandidateDto>> Duplicates =>
        State<IImmutableList<EntityDuplicateCandidateDto>>.Value(this, () => ImmutableList<EntityDuplicateCandidateDto>.Empty);

    public IState<string> ErrorMessage => State<string>.Value(this, () => string.Empty);

    public IFeed<int> DuplicateCount => Duplicates.Select(d => d?.Count ?? 0);

    public IFeed<bool> HasDuplicates => Duplicates.Select(d => d is { Count: > 0 });

    /// <summary>A company type shows no people; any other (or no) type shows them.</summary>
    public IFeed<bool> IsPerson => SelectedEntityTypeId.Select(id => id != CompanyTypeId);

    /// <summary>A person type shows no company name; any other (or no) type shows it.</summary>
    public IFeed<bool> IsCompany => SelectedEntityTypeId.Select(id => id != PersonTypeId);

    /// <summary>The company picker only matters when there is more than one company.</summary>
    public IFeed<bool> ShowCompanies => Companies.Select(c => c is { Count: > 1 });

    public IFeed<bool> ShowAddressSection => SelectedEntityTypeId.Select(_ => true);

    public IFeed<bool> ShowContactsSection => SelectedEntityTypeId.Select(_ => true);

    public IFeed<bool> ShowPromotionsSection => Promotions.Select(p => p is { Count: > 0 });

    /// <summary>Tags of the chosen entity type, with the picked ones selected.</summary>
    public IFeed<IReadOnlyList<ChipVM>> TagPickerItems =>
        Feed.Combine(_cacheService.EntityTags, SelectedEntityTypeId, SelectedTags)
            .Select(values =>
            {
                var (tags, typeId, selected) = values;
                var picked = (selected ?? ImmutableList<int>.Empty).ToHashSet();
                return (IReadOnlyList<ChipVM>)(tags ?? [])
                    .Where(t => typeId is null || t.EntityTypeId == typeId)
                    .Select(t => new ChipVM
                    {
                        ChipId = t.Id,
                        Name = t.Name,
                        IsSelected = picked.Contains(t.Id),
                        BackgroundColor = ColorContrastHelper.ToNullableColor(t.BackColor),
                        ForegroundColor = ColorContrastHelper.GetForegroundColor(t.ForeColor, t.BackColor),
                    })
                    .ToList();
            });

    public IFeed<bool> ShowTagsSection => TagPickerItems.Select(t => t is { Count: > 0 });

    public Func<IReadOnlyList<ChipVM>?, ValueTask> SaveSelectedTagsAsyncDelegate => SaveSelectedTagsAsync;

    public async ValueTask SaveSelectedTagsAsync(IReadOnlyList<ChipVM>? chips)
    {
        var ids = (chips ?? []).Where(c => c.IsSelected).Select(c => c.ChipId).ToImmutableList();
        await SelectedTags.SetAsync(ids);
    }

    public async ValueTask ApplyDefaultTagsAsync(IReadOnlyList<int> tagIds)
        => await SelectedTags.SetAsync(tagIds.Distinct().ToImmutableList());

    public async ValueTask<IReadOnlyList<int>> SelectedTagIds()
        => (IReadOnlyList<int>?)await SelectedTags ?? [];

    /// <summary>
    /// The configured defaults for a new record: the entity type (setting DefaultEntityType, an
    /// id) and its tags (setting DefaultEntityTags, ids separated by commas). A missing or
    /// unreadable setting gives no default.
    /// </summary>
    public async ValueTask<(int? TypeId, IReadOnlyList<int> TagIds)> GetEntityDefaultsAsync()
    {
        var settings = await _cacheService.Settings ?? [];
        var typeText = settings.FirstOrDefault(s => s.Id == (int)ClientSettingEnum.DefaultEntityType)?.Value;
        var tagText = settings.FirstOrDefault(s => s.Id == (int)ClientSettingEnum.DefaultEntityTags)?.Value;

        int? typeId = int.TryParse(typeText, out var t) && t > 0 ? t : null;
        var tagIds = (tagText ?? string.Empty)
            .Split([',', ';'], StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .Select(s => int.TryParse(s, out var id) ? id : 0)
            .Where(id => id > 0)
            .Distinct()
            .ToList();
        return (typeId, tagIds);
    }

    public async ValueTask<IReadOnlyList<ContactTypeDto>> GetContactTypesAsync()
        => await ContactTypes ?? [];

    /// <summary>
    /// The contact types a new record's first contact rows start with: the types that have a
    /// place in the configured sort order (SortOrder above 0), in that order, up to four.
    /// </summary>
    public async ValueTask<IReadOnlyList<ContactTypeDto>> GetDefaultContactTypesAsync()
        => (await GetContactTypesAsync())
            .Where(ct => !ct.IsDeleted && ct.SortOrder > 0)
            .OrderBy(ct => ct.SortOrder)
            .Take(DefaultContactTypeCount)
            .ToList();

    /// <summary>
    /// Asks the server which stored records look like the one being entered. With nothing that
    /// identifies a record yet (no name, person, contact or address) the list is cleared without
    /// asking.
    /// </summary>
    public async ValueTask CheckDuplicatesAsync(
        IReadOnlyList<EntityPersonDto> persons,
        IReadOnlyList<EntityContactDto> contacts,
        IReadOnlyList<EntityAddressDto> addresses,
        CancellationToken ct = default)
    {
        var intake = await BuildIntakeAsync(persons, addresses, contacts, [], [], ct);
        if (!HasIdentity(intake))
        {
            await Duplicates.SetAsync(ImmutableList<EntityDuplicateCandidateDto>.Empty, ct);
            return;
        }

        var candidates = await _client.GaltaroTenant.Entity.GetPotentialDuplicatesAsync(intake);
        await Duplicates.SetAsync((candidates ?? []).ToImmutableList(), ct);
    }

    /// <summary>
    /// Creates the record. Returns null, with ErrorMessage set, when the type is missing or
    /// nothing names the record (a company name, or a person for a type without a company name).
    /// </summary>
    public async ValueTask<CreateEntityResponseDto?> SaveAsync(
        IReadOnlyList<EntityPersonDto> persons,
        IReadOnlyList<EntityAddressDto> addresses,
        IReadOnlyList<EntityContactDto> contacts,
        IReadOnlyList<int> tags,
        IReadOnlyList<CustomerPromotionDto> promotions,
        CancellationToken ct = default)
    {
        var intake = await BuildIntakeAsync(persons, addresses, contacts, tags, promotions, ct);
        var error = Validate(intake);
        await ErrorMessage.SetAsync(error ?? string.Empty, ct);
        if (error is not null)
        {
            return null;
        }

        try
        {
            return await _client.GaltaroTenant.Entity.CreateEntityAsync(intake);
        }
        catch (Exception ex)
        {
            await ErrorMessage.SetAsync($"Could not save: {ex.Message}", ct);
            return null;
        }
    }

    /// <summary>The check a new record must pass before it is sent; null when it passes.</summary>
    public static string? Validate(EntityIntakeDto intake)
    {
        if (intake.EntityTypeId <= 0)
        {
            return "Select an entity type.";
        }

        var hasName = !string.IsNullOrWhiteSpace(intake.Name);
        var hasPerson = intake.Persons.Count > 0;
        if (intake.EntityTypeId == CompanyTypeId && !hasName)
        {
            return "Enter a name.";
        }

        if (!hasName && !hasPerson)
        {
            return "Enter a name or at least one person.";
        }

        return null;
    }

    /// <summary>True when the intake carries anything a duplicate could be matched on.</summary>
    public static bool HasIdentity(EntityIntakeDto intake)
        => !string.IsNullOrWhiteSpace(intake.Name)
           || intake.Persons.Count > 0
           || intake.Contacts.Count > 0
           || intake.Addresses.Count > 0;

    private async ValueTask<EntityIntakeDto> BuildIntakeAsync(
        IReadOnlyList<EntityPersonDto> persons,
        IReadOnlyList<EntityAddressDto> addresses,
        IReadOnlyList<EntityContactDto> contacts,
        IReadOnlyList<int> tags,
        IReadOnlyList<CustomerPromotionDto> promotions,
        CancellationToken ct)
    {
        var typeId = await SelectedEntityTypeId.Value(ct);
        // With one company the picker is hidden (ShowCompanies), so that company is the one meant.
        var companyId = await SelectedCompanyId.Value(ct) ?? (await Companies.Value(ct) is [var only] ? only.Id : (int?)null);
        var name = await Name.Value(ct);
        // A person-type record is named by its people; a stray company name is not sent.
        return new EntityIntakeDto
        {
            EntityTypeId = typeId ?? 0,
            CompanyId = companyId,
            Name = typeId == PersonTypeId || string.IsNullOrWhiteSpace(name) ? null : name.Trim(),
            Persons = persons,
            Addresses = addresses,
            Contacts = contacts,
            Tags = tags,
            Promotions = promotions,
            MatchProperties = new(),
        };
    }
}
