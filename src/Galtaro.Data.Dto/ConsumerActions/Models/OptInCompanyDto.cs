/*
 * Company contact details for opt-in display; only Name defaults to empty, and the rest may be
 * null.
 */
namespace Galtaro.Data.Dto.ConsumerActions.Models;

public record OptInCompanyDto
{
    public string Name { get; init; } = string.Empty;
    public string? Address { get; init; }
    public string? Phone { get; init; }
    public string? Email { get; init; }
    public string? LogoDataUri { get; init; }
}
