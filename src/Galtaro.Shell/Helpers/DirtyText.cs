namespace Galtaro.Shell.Helpers;

/// <summary>
/// Normalizes line endings before two texts are compared, so a round-trip through a multi-line
/// TextBox that changes CRLF or CR into another form doesn't count as an edit. Null counts as empty.
/// </summary>
public static class DirtyText
{
    /// <summary>
    /// CRLF is replaced before lone CR, otherwise "\r\n" would become two newlines.
    /// </summary>
    public static string Normalize(string s) => (s ?? string.Empty).Replace("\r\n", "\n").Replace('\r', '\n');

    public static bool Same(string a, string b) => Normalize(a) == Normalize(b);
}
