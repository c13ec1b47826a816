/*
 * Pairs a transaction ID with an amount; MockQbdFile.Apply sums these amounts.
 */
namespace QuickBooksOnline.Presentation.QuickBooksDesktop.Qbd;

public sealed record QbdApplication(string TxnId, decimal Amount);
