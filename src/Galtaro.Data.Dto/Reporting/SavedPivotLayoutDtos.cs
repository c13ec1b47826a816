using System;
using System.Collections.Generic;

namespace Galtaro.Data.Dto.Reporting;

/// <summary>
/// A saved pivot layout — the named <see cref="Layout"/> document a user built in the pivot host.
/// <see cref="ReportCode"/> is the report the layout belongs to.
/// </summary>
public sealed record SavedPivotLayout
{
    /// <summary>The row id.</summary>
    public int Id { get; init; }

    /// <summary>The report the layout belongs to.</summary>
    public string ReportCode { get; init; } = string.Empty;

    /// <summary>The layout's display name.</summary>
    public string Name { get; init; } = string.Empty;

    /// <summary>The layout document.</summary>
    public PivotLayout Layout { get; init; } = new();

    /// <summary>True for the report's preloaded default layout.</summary>
    public bool IsDefault { get; init; }

    /// <summary>The id of the user that saved it.</summary>
    public int CreatedByUserId { get; init; }

    /// <summary>The saver's name.</summary>
    public string? CreatedByName { get; init; }

    /// <summary>True when the calling user may edit it.</summary>
    public bool CanEdit { get; init; }
}

/// <summary>
/// GET <c>…/queries/{key}/pivot-layouts</c> response — the saved layouts the pivot host's switcher offers for the loaded
/// report.
/// </summary>
public sealed record SavedPivotLayoutList
{
    /// <summary>The saved layouts; the default one has <see cref="SavedPivotLayout.IsDefault"/>.</summary>
    public IReadOnlyList<SavedPivotLayout> Layouts { get; init; } = Array.Empty<SavedPivotLayout>();

    /// <summary>True when the host may offer "save as default".</summary>
    public bool CanSetDefault { get; init; }

    /// <summary>
    /// The layout the host seeds the pivot from, or null when the request carried none.
    /// </summary>
    public PivotLayout? SeedLayout { get; init; }
}

/// <summary>POST <c>…/queries/{key}/pivot-layouts</c> body.</summary>
public sealed record SavePivotLayoutRequest
{
    /// <summary>The layout's display name within the report.</summary>
    public string Name { get; init; } = string.Empty;

    /// <summary>The layout to persist.</summary>
    public PivotLayout Layout { get; init; } = new();
}
