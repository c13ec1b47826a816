/*
 * Declares a compile-time System.Text.Json serializer context for the accounting and QuickBooks
 * Desktop transfer types, so the API client can read and write these payloads from generated
 * metadata instead of runtime reflection. The source generator completes the partial class with a
 * type-info entry for each listed root type, and every entry shares the options set on the
 * attribute. Callers hand this context, or one of its generated type infos, to JsonSerializer
 * calls. Compiler warnings are switched off for the whole file and restored after it.
 */
#pragma warning disable
namespace Galtaro.Api.Client.Serialization
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;
    using global::Galtaro.Data.Dto.Accounting;
    using global::Galtaro.Data.Dto.Accounting.Enums;
    using global::Galtaro.Data.Dto.Accounting.QuickBooks;
    
    // Default mode generates both metadata and fast-path writers, and the camel-case policy maps a
    // property named InvoiceId to the JSON name "invoiceId" when writing and when matching names
    // on reading; compact output follows from WriteIndented being false. Each JsonSerializable
    // entry registers a root type, and types reached through its properties get metadata too. A
    // type used directly as the top-level value, such as List of QbBillDto, int or IReadOnlyList
    // of int, needs its own entry, which is why list forms sit beside their element types. A new
    // payload type reachable from no entry has no metadata here, so it must be added as another
    // attribute.
    [JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Default, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.AccountingProviderInfoDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.AccountingProviderCapabilitiesDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopListSnapshotDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopListWriteRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopListWritesDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopListWriteResultsRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopListWriteResultDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.QuickBooks.QbCustomerDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.QuickBooks.QbVendorDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.QuickBooks.QbItemDto))]
    [JsonSerializable(typeof(int))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopBindingRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.AccountingListRecordDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.AccountingListKindEnum))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.AccountingDirectorySourceEnum))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.Enums.AccountingProviderTypeEnum))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.Enums.AccountingExecutionModelEnum))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.AccountingCandidateFilterEnum))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.AccountingInvoiceCandidateDto))]
    [JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Accounting.AccountingInvoiceCandidateDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.AccountingBillCandidateDto))]
    [JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Accounting.AccountingBillCandidateDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.AccountingPaymentCandidateDto))]
    [JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Accounting.AccountingPaymentCandidateDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.AccountingSendRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.AccountingSendResponseDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopPayloadRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopRecordKindEnum))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSyncResultItemDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSyncResultsRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSyncResultsResponseDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopCcFeeAccountStatusDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSetCcFeeAccountRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.QuickBooks.QbInvoiceDto))]
    [JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Accounting.QuickBooks.QbInvoiceDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.QuickBooks.QbInvoiceDetailDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.QuickBooks.QbBillDto))]
    [JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Accounting.QuickBooks.QbBillDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.QuickBooks.QbBillDetailDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.QuickBooks.QbPaymentDto))]
    [JsonSerializable(typeof(List<global::Galtaro.Data.Dto.Accounting.QuickBooks.QbPaymentDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.QuickBooks.QbPaymentDetail))]
    [JsonSerializable(typeof(IReadOnlyList<int>))]
    public partial class AccountingJsonContext : JsonSerializerContext
    {
    }
}
#pragma warning restore
