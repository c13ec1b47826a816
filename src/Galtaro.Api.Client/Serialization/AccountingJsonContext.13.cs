/*
 * Supplies System.Text.Json with serialization metadata for the accounting and QuickBooks Desktop
 * transfer types, generated at compile time rather than found by runtime reflection. The source
 * generator fills in the partial class body from the attributes below. Each listed type becomes
 * available through the context's generated type-info members. The shared options apply to every
 * listed type.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Accounting;
using Galtaro.Data.Dto.Accounting.Enums;
using Galtaro.Data.Dto.Accounting.QuickBooks;

namespace Galtaro.Api.Client.Serialization;

// Each JsonSerializable attribute marks a root type for generation, and types reachable through
// its properties get metadata too. Collection shapes such as List<QbInvoiceDto> and
// IReadOnlyList<int> need their own entries to be serialized directly as top-level values, so a
// new DTO or list shape sent on its own must be added here. GenerationMode Default emits both
// metadata and fast-path serializer code. CamelCase turns a property named InvoiceId into the JSON
// key invoiceId, and WriteIndented false produces compact output with no added whitespace.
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
[JsonSerializable(typeof(QuickBooksDesktopBindingRequestDto))]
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
[JsonSerializable(typeof(AccountingSendRequestDto))]
[JsonSerializable(typeof(AccountingSendResponseDto))]
[JsonSerializable(typeof(QuickBooksDesktopPayloadRequestDto))]
[JsonSerializable(typeof(QuickBooksDesktopRecordKindEnum))]
[JsonSerializable(typeof(QuickBooksDesktopSyncResultItemDto))]
[JsonSerializable(typeof(QuickBooksDesktopSyncResultsRequestDto))]
[JsonSerializable(typeof(QuickBooksDesktopSyncResultsResponseDto))]
[JsonSerializable(typeof(QuickBooksDesktopCcFeeAccountStatusDto))]
[JsonSerializable(typeof(QuickBooksDesktopSetCcFeeAccountRequestDto))]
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
[JsonSourceGenerationOptions(
    GenerationMode = JsonSourceGenerationMode.Default,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
    WriteIndented = false
)]
public partial class AccountingJsonContext : JsonSerializerContext { }
