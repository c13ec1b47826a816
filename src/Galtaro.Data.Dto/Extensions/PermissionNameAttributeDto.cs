namespace Galtaro.Data.Dto.Extensions;

/// <summary>
/// The display text and category of one <c>PermissionEnum</c> value.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public sealed class PermissionNameAttributeDto(string name, string category) : Attribute
{
    public string Name { get; } = name;
    public string Category { get; } = category;
}
