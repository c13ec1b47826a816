/*
 * Enums used by the cleanup screens: activity log states, entity types to reconcile, wizard steps,
 * match quality and its filter, match outcomes, and resolve actions.
 */
namespace QuickBooksOnline.Presentation.Cleanup;

public enum ActivityEntryStatus
{
	Pending,
	InProgress,
	Completed,
	Warning,
	Error,
	Info,
	Success,
}

public enum CleanupEntityType
{
	Items,
	Customers,
	Vendors,
	TaxCodes,
	Classes,
}

public enum CleanupStep
{
	Warning,
	Working,
}

public enum MatchQuality
{
	None,
	Exact,
	Partial,
}

public enum MatchQualityFilter
{
	All,
	ExactOnly,
	PartialOnly,
}

/// <summary>
/// Outcome of comparing a local record with its QuickBooks Online counterpart.
/// </summary>
public enum MatchStatus
{
	Matched,
	Mismatched,
	NeedsLink,
	Ambiguous,
	NotInQbo,
	NotInGaltaro,
	StaleLink,
	InactiveInQbo,
}

public enum ResolveActionKind
{
	None,
	Apply,
	Clear,
	CreateInQbo,
	CreateInGaltaro,
	Dismiss,
	ConfirmMatch,
	SearchGaltaro,
}
