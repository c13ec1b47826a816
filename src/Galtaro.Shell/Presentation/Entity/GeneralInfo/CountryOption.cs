namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

/// <summary>
/// A choosable country for the Default country dropdown.
/// </summary>
public sealed record CountryOption(string Code, string Name)
{
    /// <summary>
    /// The first entry has an empty code and stands for no explicit country choice.
    /// </summary>
    public static IReadOnlyList<CountryOption> All { get; } =
    [
        new(string.Empty, "Default"),
        new("US", "United States"),
        new("CA", "Canada"),
    ];
}
