/*
 * Request body naming a facet group and an optional user id, which may be null.
 */
namespace Galtaro.Data.Dto.ActionQueues;

public class ActionQueueReassignRequestDto
{
    public string FacetGroupId { get; set; } = null!;

    public string? AssignToUserIdOrNull { get; set; }
}
