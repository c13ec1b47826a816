/*
 * Supplies compile-time System.Text.Json metadata for the accounting and QuickBooks Desktop DTOs,
 * enums and lists that the API client reads and writes. The source generator fills in the other
 * half of this partial class from the listed types, so serialization needs no runtime reflection.
 * Callers reach the generated metadata through the context's Default instance, one property per
 * listed type. Every listed type shares the same options, so all of them get the same property
 * naming and formatting.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Accounting;
using Galtaro.Data.Dto.Accounting.Enums;
using Galtaro.Data.Dto.Accounting.QuickBooks;

namespace Galtaro.Api.Client.Serialization;

// The options apply to every listed type. For example, a property named CustomerName is written
// and read as "customerName", and output is compact with no line breaks. Closed types such as
// List<QbInvoiceDto>, int and IReadOnlyList<int> are listed so each can be a top-level value. A
// type missing from this list and not reachable from a listed type has no generated metadata, so
// this context cannot serialize it.
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
// DTOs
[JsonSerializable(typeof(AccountingProviderInfoDto))]
[JsonSerializable(typeof(AccountingProviderCapabilitiesDto))]
[JsonSerializable(typeof(QuickBooksDesktopListSnapshotDto))]
[JsonSerializable(typeof(QuickBooksDesktopListWriteRequestDto))]
[JsonSerializable(typeof(QuickBooksDesktopListWritesDto))]
[JsonSerializable(typeof(QuickBooksDesktopListWriteResultsRequestDto))]
[JsonSerializable(typeof(QuickBooksDesktopListWriteResultDto))]
[JsonSerializable(typeof(QbCustomerDto))]
[JsonSerializable(typeof(QbVendorDto))]
[JsonSerializable(typeof(QbItemDto))]
[JsonSerializable(typeof(int))]
[JsonSerializable(typeof(QuickBooksDesktopSnapshotInfoDto))]
// Request
[JsonSerializable(typeof(QuickBooksDesktopBindingRequestDto))]
// Records
[JsonSerializable(typeof(AccountingListRecordDto))]
[JsonSerializable(typeof(AccountingListKindEnum))]
[JsonSerializable(typeof(AccountingDirectorySourceEnum))]
[JsonSerializable(typeof(AccountingProviderTypeEnum))]
[JsonSerializable(typeof(AccountingExecutionModelEnum))]
[JsonSerializable(typeof(AccountingCandidateFilterEnum))]
[JsonSerializable(typeof(AccountingInvoiceCandidateDto))]
[JsonSerializable(typeof(List<AccountingInvoiceCandidateDto>))]
[JsonSerializable(typeof(AccountingBillCandidateDto))]
[JsonSerializable(typeof(List<AccountingBillCandidateDto>))]
[JsonSerializable(typeof(AccountingPaymentCandidateDto))]
[JsonSerializable(typeof(List<AccountingPaymentCandidateDto>))]
// Send
[JsonSerializable(typeof(AccountingSendRequestDto))]
[JsonSerializable(typeof(AccountingSendResponseDto))]
// Desktop Payloads & Results
[JsonSerializable(typeof(QuickBooksDesktopPayloadRequestDto))]
[JsonSerializable(typeof(QuickBooksDesktopRecordKindEnum))]
[JsonSerializable(typeof(QuickBooksDesktopSyncResultItemDto))]
[JsonSerializable(typeof(QuickBooksDesktopSyncResultsRequestDto))]
[JsonSerializable(typeof(QuickBooksDesktopSyncResultsResponseDto))]
// CC Fee Account
[JsonSerializable(typeof(QuickBooksDesktopCcFeeAccountStatusDto))]
[JsonSerializable(typeof(QuickBooksDesktopSetCcFeeAccountRequestDto))]
// Detail DTOs
[JsonSerializable(typeof(QbInvoiceDto))]
[JsonSerializable(typeof(List<QbInvoiceDto>))]
[JsonSerializable(typeof(QbInvoiceDetailDto))]
[JsonSerializable(typeof(QbBillDto))]
[JsonSerializable(typeof(List<QbBillDto>))]
[JsonSerializable(typeof(QbBillDetailDto))]
[JsonSerializable(typeof(QbPaymentDto))]
[JsonSerializable(typeof(List<QbPaymentDto>))]
[JsonSerializable(typeof(QbPaymentDetail))]
[JsonSerializable(typeof(IReadOnlyList<int>))]
public partial class AccountingJsonContext : JsonSerializerContext
{
}
