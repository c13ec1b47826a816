using System;
using System.Collections.Generic;

namespace Galtaro.Shell.Presentation.Maintenance.Lookups;

/// <summary>
/// A single lookup list offered by the Lookups maintenance hub — its key, its blade title, a
/// short description, and a factory that creates its master-detail editor.
/// </summary>
public sealed record LookupListEntry(string Key, string Title, string Description, Func<ILookupListEditor> Create);

/// <summary>
/// A named group of related lookup lists — its title, a single settings key (shared by every
/// list, since only one is open at a time), and the lists themselves. The group page is a
/// <c>DockBlade</c> with a master pane listing the lists and the selected list's editor in
/// the detail pane; a lone list renders the same shape as a group of one.
/// </summary>
public sealed record LookupListGroup(
    string Title,
    string PersistenceKey,
    IReadOnlyList<LookupListEntry> Lists);
