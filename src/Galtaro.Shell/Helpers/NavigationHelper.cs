/*
 * Builds the navigation menu tree for a set of control keys. Each key is resolved in the registry
 * together with its chain of ancestors. Definitions whose parent is the navigation root become
 * top-level items, and their collected descendants are nested under them recursively. The result
 * pairs the collected definitions, keyed by id, with those root items.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Galtaro.Data.Dto.Navigation;
using Galtaro.Shell.Models;
using Galtaro.Shell.Models.Navigation;

namespace Galtaro.Shell.Helpers;

public static class NavigationHelper
{
    public static NavViewItemMapping CreateNavViewItemMapping(IControlRegistry controlRegistry, ControlKeyId[]? keys, ControlKeyId navRoot)
    {
        var defDictionary = new Dictionary<ControlKeyId, ControlDefinition>();
        var list = new List<NavViewItem>();
        if (keys == null)
        {
            return new NavViewItemMapping(defDictionary.ToImmutableDictionary(), []);
        }

        foreach (var key in keys)
        {
            AddDef(controlRegistry, defDictionary, key);
        }

        // Filtering the registry's All sequence keeps items in registry order, not in the order of
        // the requested keys.
        var controlsMenu = controlRegistry.All
            .Where(def => defDictionary.ContainsKey(def.Key))
            .ToList();
        // Find the root nav items
        var mis = controlsMenu.Where(mi => mi.ParentKey is { } p && p == navRoot).ToList();
        foreach (var mi in mis)
        {
            // Could be an empty array
            var children = GetChildren(controlsMenu, mi.Key);
            list.Add(new NavViewItem(mi.Key, children));
        }
        return new NavViewItemMapping(defDictionary.ToImmutableDictionary(), list.ToArray());
    }

    private static NavViewItem[] GetChildren(List<ControlDefinition> defs, ControlKeyId key)
    {

        var mis = defs.Where(d => d.ParentKey is { } p && p == key)
            .ToList();

        return mis.Select(d => new NavViewItem(d.Key, GetChildren(defs, d.Key))).ToArray();
    }

    private static void AddDef(IControlRegistry controlRegistry, Dictionary<ControlKeyId, ControlDefinition> defs, ControlKeyId key)
    {
        if (key.IsEmpty)
        {
            return;
        }

        if (!controlRegistry.TryGet(key, out var def ))
            return;

        // TryAdd stops the climb once an ancestor is already collected, so shared parents are
        // resolved only once; empty or unregistered keys are skipped, ending the chain there.
        if (defs.TryAdd(key, def) && def.ParentKey is not null)
        {
            AddDef(controlRegistry, defs, def.ParentKey.Value);
        }
    }
}
