/*
 * Result of backing up one environment's tenant database to blob storage: the environment, tenant
 * key and database name, plus the blob's SAS URL and size in bytes.
 */
namespace Galtaro.Data.Dto.TenantAdmin
{
    public sealed class BackupToBlobResultDto
    {
        public int EnvironmentId { get; set; }
        public string EnvironmentName { get; set; } = string.Empty;
        public string TenantKey { get; set; } = string.Empty;
        public string DatabaseName { get; set; } = string.Empty;
        public string BlobSasUrl { get; set; } = string.Empty;
        public long BlobSizeBytes { get; set; }
    }
}
