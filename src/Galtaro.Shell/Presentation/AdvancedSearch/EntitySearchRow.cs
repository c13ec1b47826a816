using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Microsoft.UI.Xaml;
using Galtaro.Data.Dto.Entities.Search;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

/// <summary>
/// Flat server-true projection of <see cref="AdvancedEntitySearchRowDto"/>
/// for the entities search result grid. The entity-side data (people,
/// contacts, addresses, tags, pets, optional source display) is preserved
/// from the DTO; this class adds local slot-addressed inventory and bounded
/// band presentation derived at load-time.
///
/// Field modeling:
///   CD0..CD11 → 12 local contact slots. Each slot binds to ONE contact
///               type and shows every value of that type, one per line.
///   Band0..Band5 → 6 local singular-address-type slots, each with up to 4 bands:
///              styled street/outside text, plain city, plain state, plain postal.
/// </summary>
[DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicProperties)]
public sealed class EntitySearchRow
{
    public const int ContactSlotCount = 12;
    public const int AddressSlotCount = 6;

    // First value of each contact slot.
    private readonly string[] _contact = new string[ContactSlotCount];
    /// <summary>
    /// Always six holders, created in the constructor, so bindings to Band0..Band5 never see null.
    /// </summary>
    private readonly SearchBandValue[] _addressBands = new SearchBandValue[AddressSlotCount];
    // Per-slot contact values. Built at load in From().
    private readonly List<string>[] _contactValues = new List<string>[ContactSlotCount];

    public AdvancedEntitySearchRowDto Source { get; private init; } = new();

    public EntitySearchRow()
    {
        // Every slot starts with an empty list so CDn bindings return empty text for unused slots.
        for (var i = 0; i < ContactSlotCount; i++) { _contact[i] = string.Empty; _contactValues[i] = new List<string>(); }
        for (var i = 0; i < AddressSlotCount; i++) _addressBands[i] = new SearchBandValue();
    }

    public int EntityId => Source.Id;

    /// <summary>Display-only "#id" decoration of <see cref="EntityId"/>;
    /// empty when the id is not positive.</summary>
    public string IdLabel => Source.Id > 0 ? $"#{Source.Id}" : string.Empty;
    public string Name { get; private set; } = string.Empty;
    // The first person's full name at the entity.
    public string People { get; private set; } = string.Empty;
    public string EntityType { get; private set; } = string.Empty;

    public string Territory => Source.Territory ?? string.Empty;

    public string Company => Source.CompanyShortName ?? string.Empty;

    public string County => Source.County ?? string.Empty;

    public string Source_ { get; private set; } = string.Empty;

    public string Tags { get; private set; } = string.Empty;
    // Tags holds the first tag name; TagsDisplay lists every tag.
    public string TagsDisplay { get; private set; } = string.Empty;
    public string FirstName { get; private set; } = string.Empty;
    public string LastName { get; private set; } = string.Empty;
    public string PetsDisplay { get; private set; } = string.Empty;
    public string Pets { get; private set; } = string.Empty;
    public string PeopleDisplay { get; private set; } = string.Empty;

    // Contact display columns: every value in the slot, one per line.
    public string CD0 => Join(_contactValues[0]);
    public string CD1 => Join(_contactValues[1]);
    public string CD2 => Join(_contactValues[2]);
    public string CD3 => Join(_contactValues[3]);
    public string CD4 => Join(_contactValues[4]);
    public string CD5 => Join(_contactValues[5]);
    public string CD6 => Join(_contactValues[6]);
    public string CD7 => Join(_contactValues[7]);
    public string CD8 => Join(_contactValues[8]);
    public string CD9 => Join(_contactValues[9]);
    public string CD10 => Join(_contactValues[10]);
    public string CD11 => Join(_contactValues[11]);

    public SearchBandValue Band0 => _addressBands[0];

    public SearchBandValue Band1 => _addressBands[1];

    public SearchBandValue Band2 => _addressBands[2];

    public SearchBandValue Band3 => _addressBands[3];

    public SearchBandValue Band4 => _addressBands[4];

    public SearchBandValue Band5 => _addressBands[5];

    /// <summary>
    /// Binding path of the display column for a contact slot, e.g. slot 3 gives "CD3".
    /// </summary>
    public static string ContactDisplayPath(int slot) => $"CD{slot}";

    /// <summary>
    /// Path of the per-slot contact operation column, e.g. slot 3 gives "C3"; no member with this
    /// name is declared in this class.
    /// </summary>
    public static string ContactOperationPath(int slot) => $"C{slot}";

    /// <summary>
    /// Builds the row with its twelve contact columns and six banded-address
    /// slots populated. Address bands are each slot's single address type
    /// joined vertically.
    /// Names resolve through <paramref name="resolveName"/>.
    /// </summary>
    public static EntitySearchRow From(
        AdvancedEntitySearchRowDto dto,
        IReadOnlyList<int> contactSlots,
        IReadOnlyList<int> addressSlots,
        IReadOnlyList<GridLength> bandWidths,
        Func<string, int, string> resolveName)
    {
        var row = new EntitySearchRow { Source = dto };
        // FileAs wins when it has visible text; otherwise the plain name is shown, which may be
        // null.
        row.Name = !string.IsNullOrWhiteSpace(dto.FileAs) ? dto.FileAs : dto.Name;
        row.EntityType = resolveName("EntityTypeDto", dto.EntityTypeId);

        // Visible people = every non-blank "first last" at the entity.
        var shown = dto.Persons.Select(p => (p.FirstName + " " + p.LastName).Trim()).Where(s => !string.IsNullOrWhiteSpace(s)).ToList();
        // First name/last name of the first person as two separate cells.
        var firstPerson = dto.Persons.FirstOrDefault();
        // Taken from the first person even when that person is skipped from the People list for
        // having blank names.
        row.FirstName = firstPerson?.FirstName?.Trim() ?? string.Empty;
        row.LastName = firstPerson?.LastName?.Trim() ?? string.Empty;
        var petNames = dto.PetNames.Where(n => !string.IsNullOrWhiteSpace(n)).ToList();
        row.PetsDisplay = Join(petNames);
        row.Pets = Collapse(petNames);
        row.PeopleDisplay = Join(shown);
        row.People = Collapse(shown);
        // Tags resolve as names and string-join like pets/people.
        var tagNames = dto.TagIds.Select(id => resolveName("EntityTagDto", id)).Where(s => !string.IsNullOrWhiteSpace(s)).ToList();
        row.TagsDisplay = Join(tagNames);
        row.Tags = Collapse(tagNames);
        var src = dto.Source;
        // Source code is appended in parentheses: "Web" and "W1" give "Web (W1)"; with no source
        // text it is "(W1)".
        if (!string.IsNullOrWhiteSpace(dto.SourceCode))
            src = string.IsNullOrWhiteSpace(src) ? "(" + dto.SourceCode + ")" : src + " (" + dto.SourceCode + ")";
        row.Source_ = src ?? string.Empty;

        // Slots beyond twelve are ignored; each slot keeps only non-blank values of its one
        // contact type, in DTO order.
        for (var s = 0; s < contactSlots.Count && s < ContactSlotCount; s++)
        {
            var typeId = contactSlots[s];
            // Values are kept untrimmed, unlike the address parts.
            var values = dto.Contacts.Where(c => c.ContactTypeId == typeId && !string.IsNullOrWhiteSpace(c.Value)).Select(c => c.Value).ToList();
            row._contactValues[s] = values;
            row._contact[s] = Collapse(values);
        }

        for (var s = 0; s < addressSlots.Count && s < AddressSlotCount; s++)
        {
            var typeId = addressSlots[s];
            var addresses = dto.Addresses.Where(a => a.AddressTypeId == typeId).ToList();
            var band = row._addressBands[s];
            band.SetValue(0, Join(addresses.Select(AddressFormat.Street).Where(v => !string.IsNullOrWhiteSpace(v)).ToList()));
            // City and state are trimmed before the emptiness test, so whitespace-only parts are
            // dropped.
            band.SetValue(1, Join(addresses.Select(a => a.City?.Trim() ?? string.Empty).Where(v => v.Length > 0).ToList()));
            band.SetValue(2, Join(addresses.Select(a => a.State?.Trim() ?? string.Empty).Where(v => v.Length > 0).ToList()));
            band.SetValue(3, Join(addresses.Select(AddressFormat.PostalCode).Where(v => !string.IsNullOrWhiteSpace(v)).ToList()));
            // Widths are set only on populated slots.
            band.SetWidths(bandWidths);
        }
        return row;
    }

    // The first value of a list, or empty when there is none.
    private static string Collapse(IReadOnlyList<string> values)
        => values.Count > 0 ? values[0] : string.Empty;

    /// <summary>
    /// Returns empty text, not a newline, for an empty list.
    /// </summary>
    private static string Join(IReadOnlyList<string> values)
        => values.Count > 0 ? string.Join(System.Environment.NewLine, values) : string.Empty;

    public string EntityJumpText => Name;
}
