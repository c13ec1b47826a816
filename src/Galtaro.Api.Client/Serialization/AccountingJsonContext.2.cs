/*
 * Declares a System.Text.Json source-generated serialization context for the API client's
 * accounting traffic. It covers provider info, QuickBooks Desktop list snapshots and writes, sync
 * results, invoice, bill and payment candidates, and their QuickBooks record shapes. At build time
 * the generator emits serialization metadata for each registered type. Callers then pass that
 * metadata to JsonSerializer, so serialization of these types does not rely on runtime reflection.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Accounting;

namespace Galtaro.Api.Client.Serialization;

// Property names are written in camelCase, so a property named ListKind becomes "listKind", and
// output has no indentation or line breaks. Each root type that is serialized or deserialized
// through this context needs its own entry; that is why List<...> and IReadOnlyList<int> forms
// appear alongside their element types. A type that is neither listed nor reachable from a listed
// type gets no metadata, so serializing it through this context fails. A new request or response
// type must be added here before it is used.
[JsonSourceGenerationOptions(WriteIndented = false, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
[JsonSerializable(typeof(AccountingProviderInfoDto))]
[JsonSerializable(typeof(AccountingProviderCapabilitiesDto))]
[JsonSerializable(typeof(QuickBooksDesktopListSnapshotDto))]
[JsonSerializable(typeof(QuickBooksDesktopListWriteRequestDto))]
[JsonSerializable(typeof(QuickBooksDesktopListWritesDto))]
[JsonSerializable(typeof(QuickBooksDesktopListWriteResultsRequestDto))]
[JsonSerializable(typeof(QuickBooksDesktopListWriteResultDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.QuickBooks.QbCustomerDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.QuickBooks.QbVendorDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.QuickBooks.QbItemDto))]
[JsonSerializable(typeof(int))]
[JsonSerializable(typeof(QuickBooksDesktopSnapshotInfoDto))]
[JsonSerializable(typeof(QuickBooksDesktopBindingRequestDto))]
[JsonSerializable(typeof(AccountingListRecordDto))]
[JsonSerializable(typeof(AccountingListKindEnum))]
[JsonSerializable(typeof(AccountingDirectorySourceEnum))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.Enums.AccountingProviderTypeEnum))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.Enums.AccountingExecutionModelEnum))]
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
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.QuickBooks.QbInvoiceDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Accounting.QuickBooks.QbInvoiceDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.QuickBooks.QbInvoiceDetailDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.QuickBooks.QbBillDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Accounting.QuickBooks.QbBillDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.QuickBooks.QbBillDetailDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.QuickBooks.QbPaymentDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Accounting.QuickBooks.QbPaymentDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.QuickBooks.QbPaymentDetail))]
[JsonSerializable(typeof(IReadOnlyList<int>))]
public partial class AccountingJsonContext : JsonSerializerContext
{
}
