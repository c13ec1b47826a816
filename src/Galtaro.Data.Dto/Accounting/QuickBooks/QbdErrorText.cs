namespace Galtaro.Data.Dto.Accounting.QuickBooks;

/// <summary>
/// Turns the fixed, known QuickBooks status codes (and the connection failure shapes) into a
/// reason a person can act on, instead of making them feed a scrap of QuickBooks text to support.
/// The status messages from QuickBooks aren't documented reliably, so none of this tells the
/// customer a <c>3180</c>: it names the cause, and keeps the original message alongside it so
/// support can still see it.
/// </summary>
public static class QbdErrorText
{
    /// <summary>
    /// Matched case-insensitively anywhere in the status message, so this wording wins over the
    /// per-code reasons below.
    /// </summary>
    private const string ClosingDatePhrase = "closing date";

    /// <summary>
    /// A QuickBooks status problem, phrased for <paramref name="operation"/> (for example
    /// <c>"save that invoice"</c>), with the original QuickBooks status left in the message for
    /// support. A closing-date refusal gets its own wording.
    /// </summary>
    public static string Describe(int statusCode, string? statusMessage, string operation)
    {
        // Built before the null check, so a null message yields an empty text after the colon,
        // e.g. "(QuickBooks status 3180: )".
        var detail = $"(QuickBooks status {statusCode}: {statusMessage?.Trim()})";
        // Null becomes empty so Contains and Trim below can't throw.
        var message = statusMessage ?? string.Empty;

        // Checked before the status switch: a closing-date refusal gets this advice whatever its
        // code, including 3180.
        if (message.Contains(ClosingDatePhrase, StringComparison.OrdinalIgnoreCase))
        {
            return $"QuickBooks won't {operation}: its date is on or before the books' closing date. Change the closing date in "
                + $"QuickBooks (Company > Set Closing Date) or the document's date in Galtaro, then send again. {detail}";
        }

        // Null means an unlisted code; those fall back to QuickBooks' own message rather than a
        // guessed cause.
        var reason = statusCode switch
        {
            3100 => $"QuickBooks won't {operation}: that name is already used in this company file. QuickBooks Desktop needs a name "
                + "to be unique across customers, vendors, employees and other names, so rename one of them (or link the existing "
                + "record in Cleanup) and send again.",
            3120 => $"QuickBooks couldn't {operation}: the record Galtaro has linked no longer exists in this company file (it was "
                + "deleted in QuickBooks, or a different company file is open). Re-link it in Cleanup, or open the right file.",
            3140 => $"QuickBooks couldn't {operation}: it refers to something this company file doesn't have, or has made inactive "
                + "(an item, account, customer, class or sales tax item). The name is in QuickBooks' message below; create or "
                + "reactivate it in QuickBooks, or fix the link in Cleanup.",
            3170 or 3175 => $"QuickBooks couldn't {operation}: someone has that record open in QuickBooks. Close it there and send "
                + "again.",
            3180 => $"QuickBooks couldn't save while trying to {operation}. Usually a referenced account or item is inactive, or the "
                + "date is before the closing date; QuickBooks' message below says which.",
            3200 => $"QuickBooks couldn't {operation}: the record was changed in QuickBooks since Galtaro read it. Send again.",
            3210 => $"QuickBooks rejected a value while trying to {operation}; QuickBooks' message below names the field.",
            3250 => $"QuickBooks couldn't {operation}: a feature it needs is turned off in this company file (often class tracking or "
                + "sales tax). Turn it on in QuickBooks (Edit > Preferences), or remove the class/tax setting in Galtaro.",
            3260 => $"QuickBooks couldn't {operation}: the QuickBooks user Galtaro connects as doesn't have permission. Give the "
                + "Galtaro integration access in QuickBooks (Edit > Preferences > Integrated Applications).",
            3270 => $"QuickBooks couldn't {operation}: a required field is missing; QuickBooks' message below names it.",
            _ => null
        };

        // The fallback already carries the status and message, so the detail suffix is added only
        // to the known reasons.
        return reason is null
            ? $"QuickBooks rejected {operation}: {message.Trim()} (status {statusCode})"
            : $"{reason} {detail}";
    }

    /// <summary>
    /// Phrases the connection failures from <c>OpenConnection2</c>, the
    /// <c>OpenAndConnectTimeoutException</c>, or <c>BeginSession</c>: no QuickBooks, none
    /// installed, a window waiting, access refused, single-user mode, or a company file with no
    /// authorisation.
    /// </summary>
    public static string DescribeConnection(int hresult, string? detail = null)
    {
        // Cast to uint so the hex constants, all above int.MaxValue, can be matched; a negative
        // HRESULT compares as its unsigned bit pattern.
        var reason = (uint)hresult switch
        {
            0x80040414 => "QuickBooks is showing a window that needs an answer first: Galtaro's access request, or one such as Preferences. "
                + "Answer or close it in QuickBooks, then try again.",
            0x80040416 or 0x80040417 => "QuickBooks Desktop isn't running with a company file open. Open QuickBooks and the company file, "
                + "then try again.",
            0x8004041A => "QuickBooks hasn't given Galtaro access to this company file. Open the file in QuickBooks as Admin, and allow Galtaro "
                + "(listed as \"Galtaro-\" and the company number) when QuickBooks asks (or in Edit > Preferences > Integrated Applications).",
            0x80040408 => "Galtaro couldn't reach QuickBooks Desktop. If QuickBooks is open, it may be running as administrator: close it and open "
                + "it normally (not as administrator). Also close any window open inside QuickBooks, then try again.",
            0x8004041D => "QuickBooks says Galtaro isn't allowed to use this company file right now. Check Edit > Preferences > Integrated "
                + "Applications in QuickBooks, then try again.",
            0x80040420 => "QuickBooks is showing a dialog that's waiting for someone. Close it in QuickBooks, then try again.",
            0x80040422 => "This needs QuickBooks in single-user mode. Switch to single-user mode in QuickBooks (File menu), then try again.",
            0x80040424 => "QuickBooks is busy (another program is using it, or it's starting). Wait a moment and try again.",
            0x80040154 =>
                "The QuickBooks connector Galtaro needs (QBFC 16) isn't installed on this computer. Open the QuickBooks Desktop tool's Connection "
                + "section and choose Install the QuickBooks connector, then try again.",
            0x80040301 =>
                "QuickBooks sent back a record Galtaro couldn't read: one of its fields has a character QuickBooks didn't save correctly (often a curly "
                + "quote or apostrophe pasted in from another program). Contact support with this message. (Error 0x80040301)",
            _ => "Could not connect to QuickBooks Desktop. Make sure QuickBooks is installed, running, and has the company file open. "
                    + $"(Error 0x{hresult:X8}{(string.IsNullOrWhiteSpace(detail) ? ")" : $": {detail.Trim()})")}"
        };

        // Every path gives a sentence; detail appears only in the default case, trimmed, and is
        // dropped when blank.
        return reason;
    }
}
