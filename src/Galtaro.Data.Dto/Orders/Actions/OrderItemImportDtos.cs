using System;
using System.Collections.Generic;

namespace Galtaro.Data.Dto.Orders.Actions;

public class OrderItemImportPreviewRequestDto
{
    public string ActionId { get; set; } = "";

    /// <summary>The file's extracted text — CSV or the OCR text of a PDF.</summary>
    public string FileText { get; set; } = "";
}

public class OrderItemImportPreviewDto
{
    public string ActionId { get; set; } = "";
    public List<OrderItemImportLineDto> Lines { get; set; } = [];

    /// <summary>
    /// Whether the action replaces the order's dates with the file's — and so
    /// whether <see cref="OrderDate"/> and <see cref="InstalledDate"/> mean
    /// anything. Per-action, so one file format self-dates and another does not.
    /// </summary>
    public bool UpdatesOrderDates { get; set; }

    /// <summary>
    /// The dates the order would take from this file.
    /// </summary>
    public DateOnly? OrderDate { get; set; }
    public DateOnly? InstalledDate { get; set; }
}

public class OrderItemImportLineDto
{
    public int RowNumber { get; set; }
    public OrderItemImportLineStatus Status { get; set; }
    /// <summary>
    /// A line with no message has null here.
    /// </summary>
    public string? Message { get; set; }

    /// <summary>The file's own SKU, before any transform.</summary>
    public string? SourceSku { get; set; }

    /// <summary>The SKU the product is found by, after the transform.</summary>
    public string? Sku { get; set; }

    public decimal Quantity { get; set; }
    public DateOnly? OrderDate { get; set; }
    public DateOnly? InstalledDate { get; set; }

    /// <summary>
    /// How the SKU resolved: by its exact text, or under one of the product's
    /// previously-corrected SKUs.
    /// </summary>
    public OrderItemImportMatchKind MatchKind { get; set; }

    public int? ProductId { get; set; }
    public string? ProductSku { get; set; }
    public string? ProductName { get; set; }
}

public class OrderItemImportCommitRequestDto
{
    public string ActionId { get; set; } = "";
    public string FileText { get; set; } = "";

    /// <summary>By file line number: lines the user chose not to import.</summary>
    public List<int> SkipRows { get; set; } = [];
}

public class OrderItemImportResultDto
{
    public int LinesAdded { get; set; }
    public int LinesSkipped { get; set; }
    /// <summary>
    /// Nullable, so a caller must allow for a result with no order.
    /// </summary>
    public OrderInformationDto? Order { get; set; }
}
