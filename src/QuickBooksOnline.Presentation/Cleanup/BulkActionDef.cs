/*
 * Pairs a labelled action kind with optional selectors that read ids from a CleanupRow.
 */
using System;

namespace QuickBooksOnline.Presentation.Cleanup;

/// <summary>
/// Omitted selectors stay null.
/// </summary>
public sealed record BulkActionDef(
    string Label,
    ResolveActionKind Kind,
    Func<CleanupRow, string>? QboItemIdSelector = null,
    Func<CleanupRow, int?>? ProductCompanyIdSelector = null);
