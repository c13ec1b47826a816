/*
 * Immutable record types hold accounting list entries, a timestamped per-company snapshot of them,
 * a summary of that snapshot with counts per list kind, and a request naming a company file to
 * bind.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Galtaro.Data.Dto.Accounting
{
    /// <summary>
    /// Only Kind, Id and Name must be supplied; every other field defaults to null, except
    /// IsActive, which defaults to true, and IsGroup, which defaults to false.
    /// </summary>
    public record AccountingListRecordDto(
        AccountingListKindEnum Kind,
        string Id,
        string Name,
        bool IsActive = true,
        string FullName = null,
        string ParentId = null,
        string Type = null,
        string Sku = null,
        string Description = null,
        string CompanyName = null,
        string Email = null,
        string Phone = null,
        string Address = null,
        string Number = null,
        bool IsGroup = false,
        decimal? Rate = null,
        string VendorId = null);

    public record QuickBooksDesktopListSnapshotDto(
        int CompanyId,
        string CompanyName,
        string CompanyFilePath,
        DateTime ReadAtUtc,
        IReadOnlyList<AccountingListRecordDto> Records);

    /// <summary>
    /// Unlike in the snapshot, ReadAtUtc is nullable here, and the Bound fields default to null
    /// when omitted.
    /// </summary>
    public record QuickBooksDesktopSnapshotInfoDto(
        int CompanyId,
        bool HasSnapshot,
        string CompanyName,
        string CompanyFilePath,
        DateTime? ReadAtUtc,
        IReadOnlyDictionary<AccountingListKindEnum, int> Counts,
        string BoundCompanyName = null,
        string BoundCompanyFilePath = null);

    public record QuickBooksDesktopBindingRequestDto(
        int CompanyId,
        string CompanyName,
        string CompanyFilePath);
}
