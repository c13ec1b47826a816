namespace QuickBooksOnline.Presentation.QuickBooksDesktop.Qbd;

/// <summary>One transaction written to the mock company file.</summary>
public sealed record MockQbdTransaction(string Kind, string TxnId, string RefNumber, string Party,
    decimal Total, string? Memo, DateTime WrittenAt);
