/*
 * Filter choices for send grids: all rows, ready rows, or rows needing attention.
 */
namespace QuickBooksOnline.Presentation.Shared;

public enum QboSendRowFilter
{
	All,
	ReadyToSend,
	NeedsAttention,
}
