using System.Diagnostics.CodeAnalysis;

namespace Galtaro.Components.Primitives;

/// <summary>
/// Names the group a chip belongs to. Headers compare by value, so two instances with the same name are equal.
/// </summary>
[DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicProperties)]
public sealed record ChipGroupHeader(string Name);
