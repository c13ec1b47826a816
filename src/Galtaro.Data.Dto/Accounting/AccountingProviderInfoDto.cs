using Galtaro.Data.Dto.Accounting.Enums;

namespace Galtaro.Data.Dto.Accounting;

/// <summary>
/// Identifies an accounting provider and its optional capability profile.
/// </summary>
public record AccountingProviderInfoDto(
    AccountingProviderTypeEnum ProviderType,
    AccountingExecutionModelEnum? ExecutionModel,
    AccountingProviderCapabilitiesDto? Capabilities = null
);
