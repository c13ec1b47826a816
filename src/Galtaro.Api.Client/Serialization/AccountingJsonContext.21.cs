using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// System.Text.Json source-generated serializer context for accounting DTOs.
/// </summary>
[JsonSourceGenerationOptions(WriteIndented = false, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.AccountingProviderInfoDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.AccountingProviderCapabilitiesDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.QuickBooksDesktopListSnapshotDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.QuickBooksDesktopListWriteRequestDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.QuickBooksDesktopListWritesDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.QuickBooksDesktopListWriteResultsRequestDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.QuickBooksDesktopListWriteResultDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.QuickBooks.QbCustomerDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.QuickBooks.QbVendorDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.QuickBooks.QbItemDto))]
[JsonSerializable(typeof(int))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.QuickBooksDesktopBindingRequestDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.AccountingListRecordDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.AccountingListKindEnum))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.AccountingDirectorySourceEnum))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.Enums.AccountingProviderTypeEnum))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.Enums.AccountingExecutionModelEnum))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.AccountingCandidateFilterEnum))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.AccountingInvoiceCandidateDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Accounting.AccountingInvoiceCandidateDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.AccountingBillCandidateDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Accounting.AccountingBillCandidateDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.AccountingPaymentCandidateDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Accounting.AccountingPaymentCandidateDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.AccountingSendRequestDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.AccountingSendResponseDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.QuickBooksDesktopPayloadRequestDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.QuickBooksDesktopRecordKindEnum))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.QuickBooksDesktopSyncResultItemDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.QuickBooksDesktopSyncResultsRequestDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.QuickBooksDesktopSyncResultsResponseDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.QuickBooksDesktopCcFeeAccountStatusDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Accounting.QuickBooksDesktopSetCcFeeAccountRequestDto))]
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
