namespace Galtaro.Data.Dto.Navigation;

/// <summary>
/// The key of one navigable control, such as "maintenance.products". Compared ordinally.
/// </summary>
public readonly record struct ControlKeyId(string Value)
{
    public bool IsEmpty => string.IsNullOrEmpty(Value);

    public static implicit operator ControlKeyId(string value) => new(value);

    public override string ToString() => Value ?? string.Empty;
}
