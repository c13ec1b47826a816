/*
 * Echoes the tenant key and the start and end dates of an import, with both dates held as strings.
 */
namespace Galtaro.Data.Dto.TenantAdmin
{
    public sealed class LeadPerfectionImportResultDto
    {
        public string TenantKey { get; set; } = string.Empty;
        public string StartDate { get; set; } = string.Empty;
        public string EndDate { get; set; } = string.Empty;
    }
}
