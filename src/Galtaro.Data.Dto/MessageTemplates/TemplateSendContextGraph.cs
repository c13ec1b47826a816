namespace Galtaro.Data.Dto.MessageTemplates;

/// <summary>
/// The send-context bitmask viewed as a derivation graph: <em>a derived context offers its
/// parent's slots, plus its own addition</em>. Consumers ask <see cref="Reachable"/> instead of
/// reading the bits directly, so composites are never hand-ORed.
/// </summary>
/// <remarks>
/// Edges today: Event ⊃ Entity, Order ⊃ Entity and Payment ⊃ Order.
/// </remarks>
public static class TemplateSendContextGraph
{
    /// <summary>
    /// Each context's direct parent. Nothing else is stored — <see cref="Reachable"/> composes
    /// the union from these, so adding a future parent is one entry, not a re-derivation of
    /// every composite.
    /// </summary>
    private static readonly IReadOnlyDictionary<TemplateSendContexts, TemplateSendContexts> DerivesFrom =
        new Dictionary<TemplateSendContexts, TemplateSendContexts>
        {
            [TemplateSendContexts.Event]   = TemplateSendContexts.Entity,
            [TemplateSendContexts.Order]   = TemplateSendContexts.Entity,
            [TemplateSendContexts.Payment] = TemplateSendContexts.Order
        };

    /// <summary>
    /// The full union of offerings reachable going up the derivation chain — the set a
    /// composite send <c>Activity</c> should resolve labels and commands against, rather
    /// than hand-ORing components that drift.
    /// </summary>
    public static TemplateSendContexts Reachable(TemplateSendContexts from)
    {
        var result = from;
        var current = from;
        // Bounded by the table size so a cyclic table cannot loop forever.
        for (var hops = 0; hops <= DerivesFrom.Count; hops++)
        {
            // The lookup needs an exact key, so a value with several bits set (such as Event |
            // Order) finds no parent and comes back unchanged. Only a single context walks the
            // chain.
            if (!DerivesFrom.TryGetValue(current, out var parent)) break;
            // Each hop ORs in the parent while keeping what was already gathered. For example,
            // Payment becomes Payment | Order, then Payment | Order | Entity, and the walk stops
            // at Entity because it has no parent.
            result |= parent;
            current = parent;
        }

        // An input of None, or one with no parent, is returned as it was given.
        return result;
    }

    /// <summary>
    /// Decomposes a send-context value into its individual contexts for composite labelling.
    /// </summary>
    public static IReadOnlyList<TemplateSendContexts> Split(TemplateSendContexts contexts) =>
        Enum.GetValues<TemplateSendContexts>()
            .Where(c => c != TemplateSendContexts.None && (contexts & c) == c)
            .ToList();
}
