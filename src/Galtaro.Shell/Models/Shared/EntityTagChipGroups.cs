using System;
using System.Collections.Generic;
using System.Linq;
using Galtaro.Components.Primitives;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Models.Shared;

/// <summary>
/// Organises a set of tag chips into display groups — one per entity-type group
/// (Type / Office / Office Group) — and resolves the name each chip shows.
/// </summary>
public static class EntityTagChipGroups
{
    private const string UnknownGroup = "Other";

    /// <summary>
    /// Assigns every chip a <see cref="ChipItem.GroupName"/> (the name of the entity-type
    /// group its tag belongs to) and a <see cref="ChipItem.PillName"/> (the name displayed
    /// on the chip — the bare name, disambiguated with its type when ambiguous), and orders
    /// the result type group → original order so each group's chips render together. Groups come
    /// from <paramref name="types"/> in the catalog's own display order; chips whose tag or
    /// group isn't in the catalog sort last under an "Other" group. <paramref name="tags"/>
    /// is the whole visible tag catalog — not just the selected chips — so a name already used
    /// on a tag of a different type is disambiguated even when only one of them is picked.
    /// </summary>
    public static IReadOnlyList<ChipItem> Group(
        IReadOnlyList<ChipItem> chips,
        IReadOnlyList<EntityTagDto> tags,
        IReadOnlyList<EntityTypeDto> types)
    {
        // Nothing to group or name without input; the chips come back as given, untrimmed and with
        // no group or display name set.
        if (chips.Count == 0 || tags == null)
        {
            return chips;
        }

        // Duplicate ids should not crash the merge; the first record wins.
        var tagById = tags.GroupBy(t => t.Id).ToDictionary(g => g.Key, g => g.First());
        // A chip whose id has no tag here falls back to the default type id and lands in the
        // trailing group unless the type list uses that id.
        var typeByTag = tagById.ToDictionary(kv => kv.Key, kv => kv.Value.EntityTypeId);

        var sortedTypes = types ?? Array.Empty<EntityTypeDto>();
        // A type's rank is its first position in the catalog, so a repeated type id keeps its
        // earliest place.
        var typeOrder = sortedTypes
            .Select((t, index) => (t.Id, index))
            .GroupBy(x => x.Id)
            .ToDictionary(g => g.Key, g => g.First().index);
        var typeName = sortedTypes.GroupBy(t => t.Id).ToDictionary(g => g.Key, g => g.First().Name);

        return chips
            .Select((chip, index) => new
            {
                Chip = chip,
                Index = index,
                EntityTypeId = typeByTag.GetValueOrDefault(chip.ChipId)
            })
            .OrderBy(x => typeOrder.TryGetValue(x.EntityTypeId, out var order) ? order : int.MaxValue)
            .ThenBy(x => x.Index)
            .Select(x => x.Chip with
            {
                Name = x.Chip.Name.Trim(),
                GroupName = typeName.TryGetValue(x.EntityTypeId, out var groupName) && !string.IsNullOrWhiteSpace(groupName)
                    ? groupName
                    : UnknownGroup,
                PillName = tagById.TryGetValue(x.Chip.ChipId, out var tag) ? DisplayName(tag, tags, types) : null
            })
            .ToList();
    }

    /// <summary>
    /// The name a tag's chip shows: the tag's own name, suffixed with its entity-type
    /// name in parentheses — "Security (Office Group)" — when that same tag name is used
    /// by tags of more than one entity type. A name used within only one entity type
    /// displays cleanly without the suffix.
    /// </summary>
    public static string DisplayName(
        EntityTagDto tag,
        IReadOnlyList<EntityTagDto> tags,
        IReadOnlyList<EntityTypeDto> types)
    {
        var name = tag.Name.Trim();

        // Compared on trimmed names, ignoring case, so "Security" and " security" of different
        // types both get the suffix.
        var distinctTypeIds = tags
            .Where(t => string.Equals(t.Name.Trim(), name, StringComparison.CurrentCultureIgnoreCase))
            .Select(t => t.EntityTypeId)
            .Distinct();

        // At most one distinct type means the name is unambiguous; this also covers a tag missing
        // from the list.
        if (!distinctTypeIds.Skip(1).Any())
        {
            return name;
        }

        var typeName = types?.FirstOrDefault(t => t.Id == tag.EntityTypeId)?.Name;
        // Without a usable type name the bare name is shown even when ambiguous.
        return string.IsNullOrWhiteSpace(typeName) ? name : $"{name} ({typeName})";
    }
}
