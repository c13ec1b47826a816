/*
 * Supplies compile-time System.Text.Json metadata for the accounting and QuickBooks Desktop
 * transfer types, so they can be serialized without runtime reflection. The source generator reads
 * the attributes on the partial class and fills in the rest of the class. Each listed type gets a
 * JsonTypeInfo property, which callers pass to JsonSerializer methods. All these types share one
 * set of options: camelCase property names and compact, unindented output.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Accounting;
using Galtaro.Data.Dto.Accounting.QuickBooks;
using Galtaro.Data.Dto.Accounting.Enums;

namespace Galtaro.Api.Client.Serialization
{
    // Only types listed here, or reachable through their properties, get metadata from this
    // context, so a new DTO sent or received on its own must be added. Collection shapes such as
    // List<QbInvoiceDto>, IReadOnlyList<int> and int are listed separately because each one used
    // as a top-level payload needs its own entry. GenerationMode Default produces both metadata
    // and fast-path serialization code.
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
    [JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Default, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
    public partial class AccountingJsonContext : JsonSerializerContext;
}
