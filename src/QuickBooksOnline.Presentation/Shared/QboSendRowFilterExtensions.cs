namespace QuickBooksOnline.Presentation.Shared;

/// <summary>
/// Predicates for quick-filter chips on send views.
/// </summary>
public static class QboSendRowFilterExtensions
{
	/// <summary>
	/// Any filter value other than the two named ones, including a show-all value, matches every
	/// row.
	/// </summary>
	public static bool Matches(this QboSendRowFilter filter, bool needsAttention) => filter switch
	{
		QboSendRowFilter.ReadyToSend => !needsAttention,
		QboSendRowFilter.NeedsAttention => needsAttention,
		_ => true
	};
}
