namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// Customer links to apply.
/// </summary>
public record QboCustomerApplyRequestDto(int CompanyId, IReadOnlyList<QboCustomerMatchResolutionDto> Resolutions);
