namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// One Galtaro customer and the QuickBooks Online customer it is linked to.
/// </summary>
public record QboCustomerMatchResolutionDto(int CustomerId, string QboCustomerId);
