namespace Galtaro.Data.Dto.Layouts;

/// <summary>
/// Where a layout document came from.
/// </summary>
public enum LayoutSourceEnum
{
}
