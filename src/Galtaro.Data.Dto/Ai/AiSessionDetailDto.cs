/*
 * Two views of an AI session: a list row with owner, timing, credit and run totals, and a detail
 * payload. The detail payload carries the stored messages and state as raw JSON, plus replayable
 * steps.
 */
namespace Galtaro.Data.Dto.Ai;

public class AiSessionSummaryDto
{
    public Guid Id { get; set; }
    public string? Title { get; set; }
    public string? UserName { get; set; }
    // The calling user owns this session.
    public bool IsMine { get; set; }
    public DateTime StartTime { get; set; }
    public DateTime LastActivityTime { get; set; }
    public int Credits { get; set; }
    public int Runs { get; set; }
}

public class AiSessionDetailDto
{
    public Guid Id { get; set; }
    public string? Title { get; set; }
    public string Personality { get; set; } = "friendly";
    public string? MessagesJson { get; set; }
    public string? StateJson { get; set; }
    public List<AiStepReplayDto> Steps { get; set; } = new();
}
