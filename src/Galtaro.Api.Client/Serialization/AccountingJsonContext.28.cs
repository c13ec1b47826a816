/*
 * Declares a System.Text.Json source-generated serializer context for the accounting and
 * QuickBooks Desktop DTOs. Each JsonSerializable attribute names a root type that the generator
 * emits serialization metadata for. The list covers single records, List wrappers for the
 * candidate and Qb collections, the enums, int and IReadOnlyList<int>. Callers that pass this
 * context, or one of its generated type-info properties, to JsonSerializer can read and write
 * those shapes without runtime reflection. The class body is empty because the source generator
 * supplies the rest of the partial class.
 */
namespace Galtaro.Api.Client.Serialization {
    using global::System.Collections.Generic;
    using global::System.Text.Json.Serialization;
    using global::Galtaro.Data.Dto.Accounting;
    using global::Galtaro.Data.Dto.Accounting.Enums;
    using global::Galtaro.Data.Dto.Accounting.QuickBooks;

    // Default mode generates both metadata and fast-path code where possible. The CamelCase policy
    // maps a property such as ProviderType to "providerType", and WriteIndented false writes
    // compact JSON. A collection shape must be listed in the exact form used: declaring
    // List<QbInvoiceDto> does not cover QbInvoiceDto[], and IReadOnlyList<int> gets its own entry
    // for the same reason.
    [JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Default, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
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
    public partial class AccountingJsonContext : JsonSerializerContext {
    }
}
