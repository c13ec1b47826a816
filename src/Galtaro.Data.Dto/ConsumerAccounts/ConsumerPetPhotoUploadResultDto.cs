namespace Galtaro.Data.Dto.ConsumerAccounts;

/// <summary>
/// Mirrors CustomerFileStore.UploadResult so the DTO layer doesn't depend on the data layer.
/// </summary>
public class ConsumerPetPhotoUploadResultDto
{
    public bool Success { get; set; }
    public string? Message { get; set; }
    /// <summary>
    /// Nullable, so check Success before relying on Photo or Message.
    /// </summary>
    public ConsumerPetPhotoDto? Photo { get; set; }
}
