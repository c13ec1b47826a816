using Galtaro.Data.Dto.Accounting.Enums;

namespace Galtaro.Data.Dto.Accounting;

/// <summary>
/// Capability flags used by middleware routing and clients to drive provider-specific behavior.
/// </summary>
public record AccountingProviderCapabilitiesDto(
    AccountingProviderTypeEnum ProviderType,
    AccountingExecutionModelEnum ExecutionModel,
    AccountingDirectorySourceEnum DirectorySource,
    bool SupportsJobCustomers,
    bool SupportsItemCreation,
    bool SupportsInventoryStartDates,
    bool SupportsTaxAgencies,
    bool SupportsClasses,
    bool HasNativeDuplicateProtection,
    bool IsMock = false
);
