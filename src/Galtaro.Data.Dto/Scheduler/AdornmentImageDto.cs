namespace Galtaro.Data.Dto.Scheduler;

/// <summary>
/// An image of an event adornment.
/// </summary>
public class AdornmentImageDto
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public byte[]? ImageData { get; set; }
}
