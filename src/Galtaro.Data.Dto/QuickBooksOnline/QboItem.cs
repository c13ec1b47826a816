/*
 * Holds two immutable records for item-linking results: one pairs a product with its linked item
 * and mismatch details, the other describes an item with no linked product.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// The last three parameters are optional, so callers may omit them; SharedWithProductNames then
/// stays null rather than empty.
/// </summary>
public record QboItemMatchedDto(
    int ProductCompanyId,
    int ProductId,
    string ProductName,
    string? ProductSku,
    string? ProductDescription,
    int ProductStatusId,
    string? PartNumber,
    string? ParentPartNumber,
    string QboItemId,
    string? QboItemName,
    string? QboItemSku,
    string? QboItemDescription,
    bool QboItemExists,
    bool QboItemActive,
    bool HasMismatch,
    string? MismatchReason,
    IReadOnlyList<QboItemQboCandidateDto> Candidates,
    bool QboItemIsBundle = false,
    int SharedWithProductCount = 0,
    IReadOnlyList<string>? SharedWithProductNames = null);

/// <summary>
/// Only item-side fields appear here, and Candidates carries QboItemGaltaroCandidateDto entries
/// instead of the matched record's QboItemQboCandidateDto entries.
/// </summary>
public record QboItemUnmatchedDto(
    string QboItemId,
    string? QboItemName,
    string? QboItemFullyQualifiedName,
    string? QboItemSku,
    string? QboItemDescription,
    string? QboItemType,
    bool QboItemActive,
    IReadOnlyList<QboItemGaltaroCandidateDto> Candidates);
