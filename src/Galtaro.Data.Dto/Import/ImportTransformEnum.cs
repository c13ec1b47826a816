namespace Galtaro.Data.Dto.Import;

/// <summary>
/// A clean-up applied to an imported value.
/// </summary>
public enum ImportTransformEnum
{
    Trim,
    Upper,
    Lower,
    TitleCase,
    PhoneDigits,
    Round2,
}
