namespace Galtaro.Shell.Services.Settings;

/// <summary>
/// The user's listing preferences as last read from the server. A change saved elsewhere invalidates them, so
/// the next reader knows to read them again.
/// </summary>
public sealed class ListingPreferences
{
    public static ListingPreferences Instance { get; } = new();

    /// <summary>Counts the invalidations; a reader holding an older number reads the preferences again.</summary>
    public int Generation { get; private set; }

    public void Invalidate() => Generation++;
}
