using System.Collections.Immutable;
using QuickBooksOnline.Infrastructure.Matching;
using QuickBooksOnline.Infrastructure.Qbwc;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.QuickBooksOnline;

namespace QuickBooksOnline.Presentation.Cleanup;

// Activity log entry state, for initializing activity entry views.
public enum ActivityEntryStatus
{
	/// <summary>
	/// Entries that are neither in progress nor finished take Info.
	/// </summary>
	Info,
	Progress,
	Success,
	/// <summary>
	/// Finished with some rows left unresolved, as opposed to Success.
	/// </summary>
	CompleteWithIssues
}

// Represents one activity
// log row. The Text is the visible message; the Status drives the icon
// shown at the left of the row.
public record ActivityEntry(string Text, ActivityEntryStatus Status);

// One entry in an entity type's bulk-action registry.
public record BulkActionDef(
	BulkActionKind Kind,
	BulkOperation? Operation,
	bool RequiresValue) {
	/// <summary>
	/// Only the inactive toggle carries a value; the rest are plain marks with RequiresValue false.
	/// </summary>
	public static BulkActionDef SetInactiveInQbo { get; } = new(BulkActionKind.SetInactiveInQbo, BulkOperation.SetInactive, RequiresValue: true);
	public static BulkActionDef MarkAsArchived { get; } = new(BulkActionKind.MarkAsArchivedInGaltaro, BulkOperation.MarkAsArchived, RequiresValue: false);
	public static BulkActionDef MarkAsSuperseded { get; } = new(BulkActionKind.MarkAsSupersededInGaltaro, BulkOperation.MarkAsSuperseded, RequiresValue: false);
	public static BulkActionDef MarkAsRetired { get; } = new(BulkActionKind.MarkAsRetiredInGaltaro, BulkOperation.MarkAsRetired, RequiresValue: false);
	public static BulkActionDef ResetToActiveActive { get; } = new(BulkActionKind.ResetToActiveActive, BulkOperation.ResetToActiveActive, RequiresValue: false);
	/// <summary>
	/// Link maps to the relink-by-ListID operation; the ListID comes from each selected row, not
	/// from a shared value.
	/// </summary>
	public static BulkActionDef LinkToQbo { get; } = new(BulkActionKind.LinkToQbo, BulkOperation.RelinkByQboListID, RequiresValue: false);
}
