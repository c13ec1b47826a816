namespace QuickBooksOnline.Presentation.QuickBooksDesktop.Qbd;

/// <summary>A simulated failure, keyed by entity kind and RefNumber.</summary>
/// <param name="AfterWrite">
/// When <c>true</c> the mock commits the write first and fails after it -
/// simulating "status 0 but the write actually happened", QBFC's documented
/// false-failure case. The caller must NOT trust the thrown exception; the
/// executor has to move on to verification.
/// </param>
public sealed record MockQbdFailure(string Kind, string RefNumber, string Message,
    int Status = 3140, bool AfterWrite = false)
{
    /// <summary><c>RefNumber</c> may be <c>null</c> to match every record of the kind.</summary>
    internal bool Matches(string kind, string refNumber) =>
        string.Equals(Kind, kind, StringComparison.OrdinalIgnoreCase)
        && (RefNumber is null || string.Equals(RefNumber, refNumber, StringComparison.OrdinalIgnoreCase));
}
