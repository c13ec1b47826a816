using System.Collections.Immutable;
using Galtaro.Data.Dto.Navigation;

namespace Galtaro.Shell.Models.Navigation;

/// <summary>One menu node: the key of its ControlDefinition and its child nodes.</summary>
public sealed record NavViewItem(ControlKeyId ControlKey, NavViewItem[] Children);

/// <summary>A menu tree (NavViewItems) with the definitions of every key in it.</summary>
public sealed record NavViewItemMapping(
    ImmutableDictionary<ControlKeyId, ControlDefinition> ControlKeyDictionary,
    NavViewItem[] NavViewItems);
