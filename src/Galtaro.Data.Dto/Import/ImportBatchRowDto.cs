namespace Galtaro.Data.Dto.Import;

/// <summary>
/// One source-file record during a multi-step batch import. Carries BOTH the planned action (dropdown default,
/// recomputable mid-way from the now-current targets) and the user's DecidedAction (locked). Rows are never
/// removed -- they only move to a different action, so the key spreadsheet loop stays stable across steps.
/// </summary>
public class ImportBatchRowDto
{
	/// <summary>
	/// RowNumber is the stable key across steps; decisions find their row by it, not by list
	/// position.
	/// </summary>
	public int RowNumber { get; set; }
	public List<string> Values { get; set; } = new();
	/// <summary>Default bucket from preview against the now-current target data (null = error; cannot allocate).</summary>
	public ImportRowActionEnum? PlannedAction { get; set; }
	/// <summary>The user's choice; DecidedRecordId is the chosen existing record for Link / optional overwrite.</summary>
	public ImportRowActionEnum? DecidedAction { get; set; }
	/// <summary>
	/// Example: PlannedAction null with DecidedAction Link gives EffectiveAction Link; clearing the
	/// decision falls back to the planned value.
	/// </summary>
	public int? DecidedRecordId { get; set; }
	/// <summary>Effective action for this row = DecidedAction ?? PlannedAction (null = nothing to do / unresolved).</summary>
	public ImportRowActionEnum? EffectiveAction => DecidedAction ?? PlannedAction;

	/// <summary>Result of the last apply pass; null = not applied yet.</summary>
	public ImportRowActionEnum? Outcome { get; set; }
	public int? TargetRecordId { get; set; }
	public string? Message { get; set; }
}

/// <summary>The user's decision for one row (the details wizard); committed later by the final apply pass.</summary>
public class ImportRowDecisionDto
{
	/// <summary>
	/// Must equal the RowNumber of a row in the loaded batch.
	/// </summary>
	public int RowNumber { get; set; }
	public ImportRowActionEnum? Action { get; set; }   // null = clear back to planned / not allocated
	public int? RecordId { get; set; }                 // typed-exact existing id (Link / overwrite)
}

/// <summary>One slice of the loaded batch for the details pane, plus the live bucket totals for the counters.</summary>
public class ImportBatchRowPageDto
{
	public List<ImportBatchRowDto> Rows { get; set; } = new();
	/// <summary>
	/// Counts all loaded rows, not just this page, so paging should use it rather than Rows.Count.
	/// </summary>
	public int TotalCount { get; set; }
	/// <summary>Live count per planned bucket over ALL loaded rows (counters refresh whenever targets change).</summary>
	public Dictionary<ImportRowActionEnum, int> PlannedCounts { get; set; } = new();
}

public class ImportProfileSaveDto
{
	public int? ProfileId { get; set; }   // null = create (needs Name); set = update (Name optional/here)
	public string? Name { get; set; }
	public string? Description { get; set; }
}
