namespace Galtaro.Api.Client.Serialization
{
    using System;
    using System.Collections.Generic;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "11.0.15.3018")]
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
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Accounting.AccountingInvoiceCandidateDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.AccountingBillCandidateDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Accounting.AccountingBillCandidateDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.AccountingPaymentCandidateDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Accounting.AccountingPaymentCandidateDto>))]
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
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Accounting.QuickBooks.QbInvoiceDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.QuickBooks.QbInvoiceDetailDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.QuickBooks.QbBillDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Accounting.QuickBooks.QbBillDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.QuickBooks.QbBillDetailDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.QuickBooks.QbPaymentDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Accounting.QuickBooks.QbPaymentDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Accounting.QuickBooks.QbPaymentDetail))]
    [JsonSerializable(typeof(global::System.Collections.Generic.IReadOnlyList<int>))]
    [JsonSourceGenerationOptions(GenerationMode=JsonSourceGenerationMode.Default, PropertyNamingPolicy=JsonKnownNamingPolicy.CamelCase, WriteIndented=false)]
    public partial class AccountingJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        JsonTypeInfo? IJsonTypeInfoResolver.GetTypeInfo(Type type, JsonSerializerOptions options)
        {
            if (type == typeof(bool))
                return this.Create_Boolean(options);
            if (type == typeof(decimal))
                return this.Create_Decimal(options);
            if (type == typeof(decimal?))
                return this.Create_NullableDecimal(options);
            if (type == typeof(System.Collections.Generic.IReadOnlyDictionary<global::Galtaro.Data.Dto.Accounting.AccountingListKindEnum, int>))
                return this.Create_IReadOnlyDictionaryAccountingListKindEnumInt32(options);
            if (type == typeof(System.Collections.Generic.IReadOnlyDictionary<int, string>))
                return this.Create_IReadOnlyDictionaryInt32String(options);
            if (type == typeof(System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Accounting.AccountingListRecordDto>))
                return this.Create_IReadOnlyListAccountingListRecordDto(options);
            if (type == typeof(System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Accounting.QbSalesTaxItemDto>))
                return this.Create_IReadOnlyListQbSalesTaxItemDto(options);
            if (type == typeof(System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Accounting.QuickBooks.QbCustomerDto>))
                return this.Create_IReadOnlyListQbCustomerDto(options);
            if (type == typeof(System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Accounting.QuickBooks.QbItemDto>))
                return this.Create_IReadOnlyListQbItemDto(options);
            if (type == typeof(System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Accounting.QuickBooks.QbVendorDto>))
                return this.Create_IReadOnlyListQbVendorDto(options);
            if (type == typeof(System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopListWriteResultDto>))
                return this.Create_IReadOnlyListQuickBooksDesktopListWriteResultDto(options);
            if (type == typeof(System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSyncResultItemDto>))
                return this.Create_IReadOnlyListQuickBooksDesktopSyncResultItemDto(options);
            if (type == typeof(System.Collections.Generic.IReadOnlyList<int>))
                return this.Create_IReadOnlyListInt32(options);
            if (type == typeof(System.Collections.Generic.List<global::Galtaro.Data.Dto.Accounting.AccountingBillCandidateDto>))
                return this.Create_ListAccountingBillCandidateDto(options);
            if (type == typeof(System.Collections.Generic.List<global::Galtaro.Data.Dto.Accounting.AccountingInvoiceCandidateDto>))
                return this.Create_ListAccountingInvoiceCandidateDto(options);
            if (type == typeof(System.Collections.Generic.List<global::Galtaro.Data.Dto.Accounting.AccountingPaymentCandidateDto>))
                return this.Create_ListAccountingPaymentCandidateDto(options);
            if (type == typeof(System.Collections.Generic.List<global::Galtaro.Data.Dto.Accounting.QuickBooks.QbBillDetailDto>))
                return this.Create_ListQbBillDetailDto(options);
            if (type == typeof(System.Collections.Generic.List<global::Galtaro.Data.Dto.Accounting.QuickBooks.QbBillDto>))
                return this.Create_ListQbBillDto(options);
            if (type == typeof(System.Collections.Generic.List<global::Galtaro.Data.Dto.Accounting.QuickBooks.QbInvoiceDetailDto>))
                return this.Create_ListQbInvoiceDetailDto(options);
            if (type == typeof(System.Collections.Generic.List<global::Galtaro.Data.Dto.Accounting.QuickBooks.QbInvoiceDto>))
                return this.Create_ListQbInvoiceDto(options);
            if (type == typeof(System.Collections.Generic.List<global::Galtaro.Data.Dto.Accounting.QuickBooks.QbPaymentDetail>))
                return this.Create_ListQbPaymentDetail(options);
            if (type == typeof(System.Collections.Generic.List<global::Galtaro.Data.Dto.Accounting.QuickBooks.QbPaymentDto>))
                return this.Create_ListQbPaymentDto(options);
            if (type == typeof(global::System.DateOnly))
                return this.Create_DateOnly(options);
            if (type == typeof(global::System.DateOnly?))
                return this.Create_NullableDateOnly(options);
            if (type == typeof(global::System.DateTime))
                return this.Create_DateTime(options);
            if (type == typeof(global::System.DateTime?))
                return this.Create_NullableDateTime(options);
            if (type == typeof(global::System.Guid))
                return this.Create_Guid(options);
            if (type == typeof(global::System.Guid?))
                return this.Create_NullableGuid(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.AccountingBillCandidateDto))
                return this.Create_AccountingBillCandidateDto(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.AccountingCandidateFilterEnum))
                return this.Create_AccountingCandidateFilterEnum(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.AccountingDirectorySourceEnum))
                return this.Create_AccountingDirectorySourceEnum(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.AccountingInvoiceCandidateDto))
                return this.Create_AccountingInvoiceCandidateDto(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.AccountingListKindEnum))
                return this.Create_AccountingListKindEnum(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.AccountingListRecordDto))
                return this.Create_AccountingListRecordDto(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.AccountingPaymentCandidateDto))
                return this.Create_AccountingPaymentCandidateDto(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.AccountingProviderCapabilitiesDto))
                return this.Create_AccountingProviderCapabilitiesDto(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.AccountingProviderInfoDto))
                return this.Create_AccountingProviderInfoDto(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.AccountingSendRequestDto))
                return this.Create_AccountingSendRequestDto(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.AccountingSendResponseDto))
                return this.Create_AccountingSendResponseDto(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.Enums.AccountingExecutionModelEnum))
                return this.Create_AccountingExecutionModelEnum(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.Enums.AccountingExecutionModelEnum?))
                return this.Create_NullableAccountingExecutionModelEnum(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.Enums.AccountingProviderTypeEnum))
                return this.Create_AccountingProviderTypeEnum(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.QbSalesTaxItemDto))
                return this.Create_QbSalesTaxItemDto(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.QuickBooks.InvoiceDateSource))
                return this.Create_InvoiceDateSource(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.QuickBooks.QbBatchDto))
                return this.Create_QbBatchDto(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.QuickBooks.QbBillDetailDto))
                return this.Create_QbBillDetailDto(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.QuickBooks.QbBillDto))
                return this.Create_QbBillDto(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.QuickBooks.QbCustomerDto))
                return this.Create_QbCustomerDto(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.QuickBooks.QbInvoiceDetailDto))
                return this.Create_QbInvoiceDetailDto(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.QuickBooks.QbInvoiceDto))
                return this.Create_QbInvoiceDto(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.QuickBooks.QbItemDto))
                return this.Create_QbItemDto(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.QuickBooks.QbPaymentDetail))
                return this.Create_QbPaymentDetail(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.QuickBooks.QbPaymentDto))
                return this.Create_QbPaymentDto(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.QuickBooks.QbVendorDto))
                return this.Create_QbVendorDto(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopBindingRequestDto))
                return this.Create_QuickBooksDesktopBindingRequestDto(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopCcFeeAccountStatusDto))
                return this.Create_QuickBooksDesktopCcFeeAccountStatusDto(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopListKindEnum))
                return this.Create_QuickBooksDesktopListKindEnum(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopListSnapshotDto))
                return this.Create_QuickBooksDesktopListSnapshotDto(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopListWriteRequestDto))
                return this.Create_QuickBooksDesktopListWriteRequestDto(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopListWriteResultDto))
                return this.Create_QuickBooksDesktopListWriteResultDto(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopListWriteResultsRequestDto))
                return this.Create_QuickBooksDesktopListWriteResultsRequestDto(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopListWritesDto))
                return this.Create_QuickBooksDesktopListWritesDto(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopPayloadRequestDto))
                return this.Create_QuickBooksDesktopPayloadRequestDto(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopRecordKindEnum))
                return this.Create_QuickBooksDesktopRecordKindEnum(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSetCcFeeAccountRequestDto))
                return this.Create_QuickBooksDesktopSetCcFeeAccountRequestDto(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto))
                return this.Create_QuickBooksDesktopSnapshotInfoDto(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSyncResultItemDto))
                return this.Create_QuickBooksDesktopSyncResultItemDto(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSyncResultsRequestDto))
                return this.Create_QuickBooksDesktopSyncResultsRequestDto(options);
            if (type == typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSyncResultsResponseDto))
                return this.Create_QuickBooksDesktopSyncResultsResponseDto(options);
            if (type == typeof(int))
                return this.Create_Int32(options);
            if (type == typeof(string))
                return this.Create_String(options);
            return null;
        }
    }
}
