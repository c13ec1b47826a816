using System.Collections.Generic;

namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// One QuickBooks Online item candidate problem for a single Galtaro Product.
/// </summary>
/// <param name="ProductCompanyId">The ProductCompany_ID of the Galtaro Product.</param>
/// <param name="ProductId">The Product_ID of the Galtaro Product.</param>
/// <param name="ProductName">The Galtaro Product name.</param>
/// <param name="ProductSku">The Galtaro Product SKU.</param>
/// <param name="ProductDescription">The Galtaro Product description.</param>
/// <param name="ProductStatusId">The Galtaro Product status id.</param>
/// <param name="PartNumber">The part number, when present, otherwise null.</param>
/// <param name="ParentPartNumber">The parent part number, when present, otherwise null.</param>
/// <param name="Candidates">
/// The ranked candidate QuickBooks Online items; empty when none could be
/// identified (a "not found" problem).
/// </param>
public record QboItemGaltaroOnlyDto(
    int ProductCompanyId,
    int ProductId,
    string ProductName,
    string ProductSku,
    string ProductDescription,
    int ProductStatusId,
    string? PartNumber,
    string? ParentPartNumber,
    IReadOnlyList<QboItemQboCandidateDto> Candidates);

/// <summary>A ranked Galtaro Product candidate.</summary>
/// <param name="ProductCompanyId">The ProductCompany_ID of the Galtaro Product.</param>
/// <param name="ProductId">The Product_ID of the Galtaro Product.</param>
/// <param name="ProductName">The Galtaro Product name.</param>
/// <param name="ProductSku">The Galtaro Product SKU.</param>
/// <param name="Rank">How the candidate was matched.</param>
public record QboItemGaltaroCandidateDto(
    int ProductCompanyId,
    int ProductId,
    string ProductName,
    string ProductSku,
    QboItemMatchRank Rank);

/// <summary>A ranked matching QuickBooks Online item candidate for a single Galtaro Product.</summary>
/// <param name="QboItemId">The Id of the QuickBooks Online item.</param>
/// <param name="QboItemName">The QuickBooks Online item name.</param>
/// <param name="QboItemSku">The QuickBooks Online item SKU, or null when the item has none.</param>
/// <param name="QboItemActive">Whether the QuickBooks Online item is active.</param>
/// <param name="Rank">How the candidate was matched.</param>
public record QboItemQboCandidateDto(
    string QboItemId,
    string QboItemName,
    string? QboItemSku,
    bool QboItemActive,
    QboItemMatchRank Rank);

/// <summary>One proposed Galtaro Product to QuickBooks Online item link.</summary>
/// <param name="ProductCompanyId">The ProductCompany_Id to link.</param>
/// <param name="QboItemId">The Id of the QuickBooks Online item to link it to.</param>
public record QboItemMatchResolutionDto(int ProductCompanyId, string QboItemId);

/// <summary>A batch of Galtaro Product to QuickBooks Online item links to apply.</summary>
/// <param name="CompanyId">The company the links belong to.</param>
/// <param name="Resolutions">The Galtaro Product to QuickBooks Online item links to apply.</param>
public record QboItemApplyRequestDto(int CompanyId, IReadOnlyList<QboItemMatchResolutionDto> Resolutions);

/// <summary>A set of Galtaro Products whose QuickBooks Online item link should be cleared.</summary>
/// <param name="CompanyId">The company the links belong to.</param>
/// <param name="ProductCompanyIds">The Galtaro Products (ProductCompany_Id) to clear.</param>
public record QboItemClearLinksRequestDto(int CompanyId, IReadOnlyList<int> ProductCompanyIds);
