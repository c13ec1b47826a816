/*
 * Holds control definitions twice: a dictionary keyed by ControlKeyId for lookup and a list,
 * exposed as All, that keeps registration order. Register rejects a duplicate key before adding
 * anything, so both collections hold the same entries.
 */
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using Galtaro.Data.Dto.Navigation;
using Galtaro.Shell.Models;

namespace Galtaro.Shell.Services.CustomControl;

public sealed class ControlRegistry : IControlRegistry
{
    private readonly Dictionary<ControlKeyId, ControlDefinition> _definitions = new();
    private readonly List<ControlDefinition> _ordered = new();

    /// <summary>
    /// Builds a new immutable copy on every read, so later registrations don't change a snapshot a
    /// caller already holds.
    /// </summary>
    public IImmutableDictionary<ControlKeyId, ControlDefinition> Definitions
        => _definitions.ToImmutableDictionary();

    public IReadOnlyList<ControlDefinition> All => _ordered;

    public void Register(ControlDefinition definition)
    {
        if (_definitions.ContainsKey(definition.Key))
            throw new InvalidOperationException($"Control '{definition.Key}' is already registered.");

        _definitions[definition.Key] = definition;
        _ordered.Add(definition);
    }

    /// <summary>
    /// Throws KeyNotFoundException for an unknown key, while TryGet returns false for the same
    /// case.
    /// </summary>
    public ControlDefinition Get(ControlKeyId key) =>
        _definitions.TryGetValue(key, out var def)
            ? def
            : throw new KeyNotFoundException($"No control registered for key '{key}'.");

    public bool TryGet(ControlKeyId key, [NotNullWhen(true)] out ControlDefinition? def)
        => _definitions.TryGetValue(key, out def);
}
