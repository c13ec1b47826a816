/*
 * Send states that a bill row can show, ending at Sent or Failed.
 */
namespace QuickBooksOnline.Presentation.BillSend;

public enum QboRowSendStatus
{
	None,
	Pending,
	Sending,
	Sent,
	Failed,
}
