/*
 * Registers the accounting and QuickBooks Desktop DTOs, their enums and several list and int
 * shapes with a System.Text.Json source-generated context, so their serialization metadata is
 * produced at build time instead of by runtime reflection. Callers pass this context, or one of
 * its generated type-info properties, to JsonSerializer to read or write these types. A type that
 * is neither listed here nor reachable through a listed type's properties has no metadata in this
 * context, so serializing it through the context fails.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Accounting;
using Galtaro.Data.Dto.Accounting.Enums;
using Galtaro.Data.Dto.Accounting.QuickBooks;
namespace Galtaro.Api.Client.Serialization {

    // These options apply to every type in the context: property names are written in camel case,
    // so a property named InvoiceId becomes "invoiceId", and output has no indentation or line
    // breaks. The List, IReadOnlyList and int entries let those shapes be serialized directly as
    // top-level values, not only as members of another DTO.
    [JsonSourceGenerationOptions(WriteIndented = false,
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
    public partial class AccountingJsonContext : JsonSerializerContext {
    }
}
