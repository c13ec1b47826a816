/*
 * Reports one tenant's export: its tenant key, the Since cutoff kept as a string, and the Pushed
 * count.
 */
namespace Galtaro.Data.Dto.TenantAdmin
{
    public sealed class BirdeyeExportResultDto
    {
        public string TenantKey { get; set; } = string.Empty;
        public string Since { get; set; } = string.Empty;
        public int Pushed { get; set; }
    }
}
