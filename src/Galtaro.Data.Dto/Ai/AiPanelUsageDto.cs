namespace Galtaro.Data.Dto.Ai;

// Everything the panel needs for the credit meter + held/banner states.
public class AiPanelUsageDto
{
    public bool HasPlan { get; set; }
    public int CreditsUsed { get; set; }
    public int CreditsTotal { get; set; }
    /// <summary>
    /// Sent as its own field rather than derived here from CreditsTotal and CreditsUsed.
    /// </summary>
    public int CreditsRemaining { get; set; }
    public int PercentUsed { get; set; }
    public bool IsHeld { get; set; }
    public int SessionCredits { get; set; }
}
