namespace Galtaro.Data.Dto.TeachingTips;

/// <summary>
/// A teaching tour of one control, its steps and the user's saved place in it.
/// </summary>
public class TeachingTourDto
{
    public string TourKey { get; set; } = string.Empty;
    public string ControlKey { get; set; } = string.Empty;
    public string Title { get; set; } = string.Empty;
    public int Version { get; set; }
    public bool IsPublished { get; set; }
    public List<TeachingTourStepDto> Steps { get; set; } = new();
    public TeachingTourProgressDto? Progress { get; set; }
}
