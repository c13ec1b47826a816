namespace Galtaro.Data.Dto.TeachingTips;

/// <summary>
/// One step of a teaching tour: the tip text, where it shows and what it points at.
/// </summary>
public class TeachingTourStepDto
{
    public int Order { get; set; }
    public string Title { get; set; } = string.Empty;
    public string Body { get; set; } = string.Empty;
    public string Position { get; set; } = string.Empty;
    public string? AnchorId { get; set; }
    public string? SelectId { get; set; }
    public string? Shape { get; set; }
    public byte[]? ImageBytes { get; set; }
}
