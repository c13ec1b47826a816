namespace Galtaro.Data.Dto.Accounting;

/// <summary>The company's credit card fee account and how many fee payments there are.</summary>
public record QuickBooksDesktopCcFeeAccountStatusDto(int FeePaymentCount, string? CcFeeAccount);

/// <summary>Set (or clear, with null) the company's credit card fee account by name.</summary>
public record QuickBooksDesktopSetCcFeeAccountRequestDto(int CompanyId, string? CcFeeAccount);
