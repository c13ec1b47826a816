namespace Galtaro.Data.Dto.Ai;

/// <summary>
/// An agency's "AI assistant" plan.
/// </summary>
public enum AiPlanLevelEnum
{
    /// <summary>No AI assistant plan; its credits are not offered, or sold, anywhere.</summary>
    None = 0,
    /// <summary>Ask Question, Content Creator, and Smart Reply: drafts only.</summary>
    Starter = 1,
    /// <summary>What's New Summary and Daily Briefing: per-user insights, plus deeper data lookups.</summary>
    Standard = 2,
    /// <summary>A larger monthly credit allowance.</summary>
    Pro = 3,
}
