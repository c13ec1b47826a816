/*
 * Immutable record holding success and failure counts plus an optional note.
 */
namespace QuickBooksOnline.Presentation.Accounting;

public sealed record AccountingSendSummary(int Succeeded, int Failed, string? Note = null);
