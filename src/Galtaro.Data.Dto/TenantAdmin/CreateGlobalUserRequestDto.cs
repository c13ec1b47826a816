/*
 * Request body for creating a global user; only Email is non-nullable, while both names and the
 * company id may be omitted.
 */
namespace Galtaro.Data.Dto.TenantAdmin
{
    public sealed class CreateGlobalUserRequestDto
    {
        public string Email { get; set; } = string.Empty;
        public string? FirstName { get; set; }
        public string? LastName { get; set; }
        public int? CompanyId { get; set; }
    }
}
