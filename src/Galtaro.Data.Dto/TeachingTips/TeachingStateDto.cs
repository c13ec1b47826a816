namespace Galtaro.Data.Dto.TeachingTips;

/// <summary>
/// ShowTips defaults to true, so tips show until turned off.
/// </summary>
public class TeachingTipsStateDto
{
    public bool ShowTips { get; set; } = true;
    public List<TeachingTourDto> Tours { get; set; } = new();
}

/// <summary>
/// A tenant user's saved place in one teaching tip.
/// </summary>
public class TeachingTourProgressDto
{
    /// <summary>The tour's revision the user finished or dismissed.</summary>
    public int Version { get; set; }
    /// <summary>
    /// Last step reached in the tour, kept to resume from.
    /// </summary>
    public int LastStep { get; set; }
    public bool Completed { get; set; }
}

public class TeachingTipSettingsDto
{
    public bool ShowTips { get; set; } = true;
}
