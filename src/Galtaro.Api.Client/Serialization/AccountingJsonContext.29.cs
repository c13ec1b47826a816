#pragma warning disable CS1591 // source-gen emits no xmldocs

using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Accounting;
using Galtaro.Data.Dto.Accounting.Enums;
using Galtaro.Data.Dto.Accounting.QuickBooks;

namespace Galtaro.Api.Client.Serialization;

// =============================================================================
//  AccountingJsonContext - source-generated, NativeAOT-clean System.Text.Json
//
//  PropertyNamingPolicy = CamelCase and WriteIndented = false.
//  Shared context for the accounting contracts.
// =============================================================================
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
                             WriteIndented = false)]
// --- Accounting / QBD envelopes ---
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
// --- QB record DTOs ---
[JsonSerializable(typeof(QbInvoiceDto))]
[JsonSerializable(typeof(List<QbInvoiceDto>))]
[JsonSerializable(typeof(QbInvoiceDetailDto))]
[JsonSerializable(typeof(QbBillDto))]
[JsonSerializable(typeof(List<QbBillDto>))]
[JsonSerializable(typeof(QbBillDetailDto))]
[JsonSerializable(typeof(QbPaymentDto))]
[JsonSerializable(typeof(List<QbPaymentDto>))]
[JsonSerializable(typeof(QbPaymentDetail))]
// --- request bodies ---
[JsonSerializable(typeof(IReadOnlyList<int>))]
public partial class AccountingJsonContext : JsonSerializerContext
{
}
