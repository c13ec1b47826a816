#nullable disable

using System.Collections.Generic;
using System.Linq;

namespace QuickBooksOnline.Presentation.Cleanup;

/// <summary>
/// Which bulk actions make sense for a matching scenario. The Cleanup tab's action bar is driven by the
/// product-company match status of the selected rows.
/// </summary>
public static class BulkActionCatalog
{
	/// <summary>Best pick for an <see cref="ResolveActionKind.Apply"/> bulk action: the first candidate <see cref="ResolveOption"/> that
	/// has a QBO id to link to. Null if the row offers no such option.</summary>
	private static string BestCandidateQboId(CleanupRow row) =>
		row.Options.FirstOrDefault(o => o.Kind == ResolveActionKind.Apply && !string.IsNullOrEmpty(o.QboItemId))?.QboItemId;

	/// <summary>Parallel to <see cref="BestCandidateQboId"/> for the local company id the resolve is applied on behalf of —
	/// the first candidate's <see cref="ResolveOption.ProductCompanyId"/>, falling back to the row's own
	/// <see cref="CleanupRow.ProductCompanyId"/>.</summary>
	private static int? BestCandidatePcId(CleanupRow row) =>
		row.Options.FirstOrDefault(o => o.Kind == ResolveActionKind.Apply && !string.IsNullOrEmpty(o.QboItemId))?.ProductCompanyId
		?? row.ProductCompanyId;

	/// <summary>Maps each status to its bulk actions, in button order.</summary>
	public static readonly IReadOnlyDictionary<MatchStatus, IReadOnlyList<BulkActionDef>> Actions = new Dictionary<MatchStatus, IReadOnlyList<BulkActionDef>>
	{
		// Nothing wrong, nothing to do.
		[MatchStatus.Matched] = System.Array.Empty<BulkActionDef>(),

		[MatchStatus.Mismatched] = new BulkActionDef[]
		{
			new("Apply Correct Match", ResolveActionKind.Apply, QboItemIdSelector: BestCandidateQboId, ProductCompanyIdSelector: BestCandidatePcId),
			new("Clear Link", ResolveActionKind.Clear, ProductCompanyIdSelector: static r => r.ProductCompanyId),
		},

		[MatchStatus.NeedsLink] = new BulkActionDef[] { new("Apply Best Match", ResolveActionKind.Apply, QboItemIdSelector: BestCandidateQboId, ProductCompanyIdSelector: BestCandidatePcId) },

		[MatchStatus.Ambiguous] = new BulkActionDef[] { new("Apply Top-Ranked Candidate", ResolveActionKind.Apply, QboItemIdSelector: BestCandidateQboId, ProductCompanyIdSelector: BestCandidatePcId) },

		[MatchStatus.StaleLink] = new BulkActionDef[] { new("Clear Link", ResolveActionKind.Clear, ProductCompanyIdSelector: r => r.ProductCompanyId) },

		[MatchStatus.InactiveInQbo] = new BulkActionDef[]
		{
			new("Clear Link", ResolveActionKind.Clear, ProductCompanyIdSelector: r => r.ProductCompanyId),
		},

		// No link possible in this direction, so no bulk actions.
		[MatchStatus.NotInQbo] = System.Array.Empty<BulkActionDef>(),
		[MatchStatus.NotInGaltaro] = System.Array.Empty<BulkActionDef>(),
	};

	/// <summary>Bulk buttons for a match status — empty for statuses with no action.</summary>
	public static IReadOnlyList<BulkActionDef> For(MatchStatus status) =>
		Actions.TryGetValue(status, out var actions) ? actions : System.Array.Empty<BulkActionDef>();
}
