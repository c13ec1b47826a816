namespace Galtaro.Data.Dto.Accounting.QuickBooks;

/// <summary>Which QuickBooks Desktop company file a company is bound to. The host drives exactly one company, so this identity check is
/// what keeps that company from being synced out of another company's file if the person switches files.</summary>
public static class QbdCompanyFile
{
    /// <summary>Whether the open company file is the one the company is bound to. The name identifies the file; the path breaks a tie when
    /// two folders hold a file with the same name, as when an NDA copy sits alongside a real one.</summary>
    public static bool IsSame(string? boundName, string? boundPath, string? openName, string? openPath)
    {
        // Both empty counts as unbound, not as a mismatch.
        if (string.IsNullOrWhiteSpace(boundName) && string.IsNullOrWhiteSpace(boundPath))
            return true; // Never bound, so there is nothing to guard: the first open records the file.

        // Paths take precedence only when both sides have one; a missing path on either side falls
        // through to a name check, so a file bound before its path was recorded still matches by
        // name alone.
        if (!string.IsNullOrWhiteSpace(boundPath) && !string.IsNullOrWhiteSpace(openPath))
            return string.Equals(boundPath.Trim(), openPath.Trim(), StringComparison.OrdinalIgnoreCase);

        // Null and whitespace trim to compare as written, so a bound path with no name, opened
        // where no path is reported, only matches a null open name. Case is ignored on both name
        // and path.
        return string.Equals(boundName?.Trim(), openName?.Trim(), StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>The message a person reads when QuickBooks has a different file open, which carries what makes two copies hard to tell
    /// apart: the name and the folder.</summary>
    public static string WrongFileMessage(string? boundName, string? boundPath, string? openName, string? openPath) =>
        $"QuickBooks has a different company file open ('{openName}', {openPath ?? "unknown path"}) than the one this company " +
        $"sends to ('{boundName}', {boundPath ?? "unknown path"}). Nothing was sent. Open the right file in QuickBooks, or if " +
        "this company now uses the open file, choose \"Use this company file\" on the QuickBooks Desktop connection screen.";
}
