/*
 * Declares a System.Text.Json source-generated serialization context for the accounting and
 * QuickBooks payloads. At compile time the generator fills in this partial class with metadata for
 * each type named in a JsonSerializable attribute and for types reachable through their members.
 * Serializer calls that pass this context, or one of its generated type-info properties, can then
 * work without runtime reflection. A type with no such metadata here, even a different collection
 * shape of a listed element type, is not available to calls that use this context. That is why the
 * List and IReadOnlyList forms are registered separately from their element types.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Accounting;
using Galtaro.Data.Dto.Accounting.Enums;
using Galtaro.Data.Dto.Accounting.QuickBooks;

namespace Galtaro.Api.Client.Serialization;

// These options apply to every type registered below. The camel-case policy rewrites property
// names on the wire, so a property named InvoiceNumber is written and read as "invoiceNumber".
// Turning indentation off keeps the output compact on a single line.
[JsonSourceGenerationOptions(
    WriteIndented = false,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]

// Top-level provider payload types
[JsonSerializable(typeof(AccountingProviderInfoDto))]
[JsonSerializable(typeof(AccountingProviderCapabilitiesDto))]
[JsonSerializable(typeof(QuickBooksDesktopListSnapshotDto))]
[JsonSerializable(typeof(QuickBooksDesktopListWriteRequestDto))]
[JsonSerializable(typeof(QuickBooksDesktopListWritesDto))]
[JsonSerializable(typeof(QuickBooksDesktopListWriteResultsRequestDto))]
[JsonSerializable(typeof(QuickBooksDesktopListWriteResultDto))]

// QB directory entity DTOs
[JsonSerializable(typeof(QbCustomerDto))]
[JsonSerializable(typeof(QbVendorDto))]
[JsonSerializable(typeof(QbItemDto))]

// Primitives
[JsonSerializable(typeof(int))]

// Snapshot info + binding
[JsonSerializable(typeof(QuickBooksDesktopSnapshotInfoDto))]
[JsonSerializable(typeof(QuickBooksDesktopBindingRequestDto))]

// Generic list record
[JsonSerializable(typeof(AccountingListRecordDto))]
[JsonSerializable(typeof(AccountingListKindEnum))]
[JsonSerializable(typeof(AccountingDirectorySourceEnum))]
[JsonSerializable(typeof(AccountingProviderTypeEnum))]
[JsonSerializable(typeof(AccountingExecutionModelEnum))]

// Accounting Send (QBWA)
[JsonSerializable(typeof(AccountingCandidateFilterEnum))]
[JsonSerializable(typeof(AccountingInvoiceCandidateDto))]
[JsonSerializable(typeof(List<AccountingInvoiceCandidateDto>))]
[JsonSerializable(typeof(AccountingBillCandidateDto))]
[JsonSerializable(typeof(List<AccountingBillCandidateDto>))]
[JsonSerializable(typeof(AccountingPaymentCandidateDto))]
[JsonSerializable(typeof(List<AccountingPaymentCandidateDto>))]
[JsonSerializable(typeof(AccountingSendRequestDto))]
[JsonSerializable(typeof(AccountingSendResponseDto))]

// QBD sync
[JsonSerializable(typeof(QuickBooksDesktopPayloadRequestDto))]
[JsonSerializable(typeof(QuickBooksDesktopRecordKindEnum))]
[JsonSerializable(typeof(QuickBooksDesktopSyncResultItemDto))]
[JsonSerializable(typeof(QuickBooksDesktopSyncResultsRequestDto))]
[JsonSerializable(typeof(QuickBooksDesktopSyncResultsResponseDto))]
[JsonSerializable(typeof(QuickBooksDesktopCcFeeAccountStatusDto))]
[JsonSerializable(typeof(QuickBooksDesktopSetCcFeeAccountRequestDto))]

// QB invoice/bill DTOs
[JsonSerializable(typeof(QbInvoiceDto))]
[JsonSerializable(typeof(List<QbInvoiceDto>))]
[JsonSerializable(typeof(QbInvoiceDetailDto))]
[JsonSerializable(typeof(QbBillDto))]
[JsonSerializable(typeof(List<QbBillDto>))]
[JsonSerializable(typeof(QbBillDetailDto))]
[JsonSerializable(typeof(QbPaymentDto))]
[JsonSerializable(typeof(List<QbPaymentDto>))]
[JsonSerializable(typeof(QbPaymentDetail))]

// Resolution result list
[JsonSerializable(typeof(IReadOnlyList<int>))]
public partial class AccountingJsonContext : JsonSerializerContext
{
}
