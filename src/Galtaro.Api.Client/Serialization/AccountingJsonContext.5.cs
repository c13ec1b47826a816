/*
 * Declares a System.Text.Json source-generated serializer context for the accounting and
 * QuickBooks Desktop DTOs that the API client exchanges. At build time the source generator
 * completes this partial class with serialization metadata for each type named in a
 * JsonSerializable attribute. Callers can then pass the context, or its generated type-info
 * properties, to JsonSerializer instead of relying on reflection. Metadata is also generated for
 * the types reachable through the properties of registered types.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Accounting;
using Galtaro.Data.Dto.Accounting.Enums;
using Galtaro.Data.Dto.Accounting.QuickBooks;

namespace Galtaro.Api.Client.Serialization;

// These options apply to every registered type: property names are written in camelCase, so a
// property named InvoiceId becomes invoiceId, and the output has no indentation. Collection types
// such as List<QbInvoiceDto> and IReadOnlyList<int> are registered explicitly, alongside their
// element types, so they can be the root type of a top-level serialize or deserialize call.
[JsonSourceGenerationOptions(
    WriteIndented = false,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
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
public partial class AccountingJsonContext : JsonSerializerContext
{
}
