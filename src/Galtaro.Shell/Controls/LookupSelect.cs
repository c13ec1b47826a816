using Microsoft.UI.Xaml;

namespace Galtaro.Shell.Controls;

/// <summary>
/// One choosable lookup value, optionally tagged with a group and marked inactive.
/// </summary>
public sealed partial record LookupOption(
    int Id,
    string Name,
    string? Group = null,
    bool IsInactive = false,
    object? Payload = null);

/// <summary>
/// A row in the suggest/pick lists: either a group header or an option.
/// </summary>
public sealed class LookupSuggestRow
{
    /// <summary>
    /// Private so every row is built through ForHeader or ForOption, which keeps the rule that a
    /// null Option means a header.
    /// </summary>
    private LookupSuggestRow(string text, LookupOption? option)
    {
        Text = text;
        Option = option;
    }

    public static LookupSuggestRow ForHeader(string group) => new(group, option: null);

    /// <summary>
    /// Inactive options keep their plain Name on Option; only the display Text gets the "
    /// (inactive)" suffix, e.g. "Blue" shows as "Blue (inactive)".
    /// </summary>
    public static LookupSuggestRow ForOption(LookupOption option)
        => new(option.IsInactive ? $"{option.Name} (inactive)" : option.Name, option);

    /// <summary>The display text — a group name for a header, the option name for an option.</summary>
    public string Text { get; }

    /// <summary>The option this row represents, or null for a group header.</summary>
    public LookupOption? Option { get; }

    // Headers and options each show only their own template.
    public Visibility HeaderVisibility => Option is null ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>
    /// Exactly one of the two visibilities is Visible for any row, since both test the same null
    /// check.
    /// </summary>
    public Visibility ItemVisibility => Option is null ? Visibility.Collapsed : Visibility.Visible;

    /// <summary>
    /// Prefers the option's plain Name, so text matching and accessibility never see the inactive
    /// suffix; headers fall back to the group name.
    /// </summary>
    public override string ToString() => Option?.Name ?? Text;
}
