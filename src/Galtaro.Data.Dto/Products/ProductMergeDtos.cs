using System.Collections.Generic;

namespace Galtaro.Data.Dto.Products;

/// <summary>
/// One FK reference that a merge plan would rewrite — a generic, click-to-drill row so the
/// preview needs no per-domain logic on the client.
/// </summary>
public class ProductMergePreviewDto
{
    /// <summary>
    /// SKU is nullable on both sides while the names default to empty, so each side always has a
    /// name string to show.
    /// </summary>
    public int SourceProductId { get; set; }
    public string? SourceSku { get; set; }
    public string SourceName { get; set; } = string.Empty;

    public int TargetProductId { get; set; }
    public string? TargetSku { get; set; }
    public string TargetName { get; set; } = string.Empty;

    /// <summary>
    /// Per-table reference counts plus sample ids. The client builds a drill route per entity
    /// name, so adding a FK table is a catalog edit, never a client change.
    /// </summary>
    public List<ProductMergeTableCountDto> Tables { get; set; } = new List<ProductMergeTableCountDto>();

    /// <summary>
    /// Inventory locations where both products hold stock. The client demands an explicit
    /// choice before enabling Merge.
    /// </summary>
    public List<ProductMergeStockCollisionDto> StockCollisions { get; set; } = new List<ProductMergeStockCollisionDto>();

    /// <summary>Non-blocking notes — moved lot groups, gained groupings, etc.</summary>
    public List<string> Warnings { get; set; } = new List<string>();

    /// <summary>
    /// Merge-blocking reasons (self-merge, custom FK the catalog doesn't cover yet). Merge is
    /// disabled client-side while any exist; the server enforces the same check regardless.
    /// </summary>
    public List<string> Blockers { get; set; } = new List<string>();

    /// <summary>Convenience mirror of an empty <see cref="Blockers"/> list.</summary>
    public bool CanMerge => Blockers.Count == 0;
}

/// <summary>
/// One merge as recorded in <c>dbo.ProductMergeLog</c> — the Products admin screen's merge
/// history, including the counts captured at merge time and the undo state.
/// </summary>
public class ProductMergeHistoryDto
{
    /// <summary>
    /// Key of the ProductMergeLog row this history entry is read from.
    /// </summary>
    public int Id { get; set; }

    public int SourceProductId { get; set; }
    public string SourceName { get; set; } = string.Empty;

    public int TargetProductId { get; set; }
    public string TargetName { get; set; } = string.Empty;

    /// <summary>
    /// Both are stored with the log row, so history shows the stock choice made for the merge and
    /// whether it still stands.
    /// </summary>
    public ProductMergeStockMode StockMode { get; set; }
    public ProductMergeStatus Status { get; set; }

    public DateTime MergeTime { get; set; }
    /// <summary>
    /// MergedBy is nullable, so a log row can lack the user who merged.
    /// </summary>
    public string? MergedBy { get; set; }
    /// <summary>
    /// Nullable: a merge that has not been undone carries no undo time, whereas MergeTime always
    /// has a value.
    /// </summary>
    public DateTime? UndoTime { get; set; }

    /// <summary>Per-table rewrite counts recorded at merge time (sample ids included).</summary>
    public List<ProductMergeTableCountDto> Tables { get; set; } = new List<ProductMergeTableCountDto>();
}

/// <summary>Result of an undo — anything the source claimed since the merge is left alone and reported.</summary>
public class ProductMergeUndoResultDto
{
    /// <summary><c>false</c> only when the merge was already undone (the button is meant to be disabled then).</summary>
    public bool Undone { get; set; }

    /// <summary>Undo notes, e.g. rows created after the merge that kept the source and were left alone.</summary>
    public List<string> Conflicts { get; set; } = new List<string>();
}
