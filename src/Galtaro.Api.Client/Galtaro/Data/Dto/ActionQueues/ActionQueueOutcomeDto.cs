/*
 * Defines one outcome rule by label, pattern, evaluation type, field and value; ActionQueueDto
 * holds these in Outcomes.
 */
namespace Galtaro.Data.Dto.ActionQueues;

public class ActionQueueOutcomeDto
{
    public string Label { get; set; } = null!;

    public string ExpectedPattern { get; set; } = null!;

    public string EvaluationType { get; set; } = null!;

    public string Field { get; set; } = null!;

    public string Value { get; set; } = null!;

    /// <summary>
    /// No range is checked, so zero or a negative count is accepted as is.
    /// </summary>
    public int MinimumCount { get; set; }
}
