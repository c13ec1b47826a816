/*
 * Carries the label, name and hotkey strings for one action.
 */
namespace Galtaro.Data.Dto.ActionQueues;

public class ActionQueueActionSummaryDto
{
    public string Label { get; set; } = null!;

    public string Name { get; set; } = null!;

    public string Hotkey { get; set; } = null!;
}
