/*
 * Bundles an action name, a client behavior value and a mutating flag into one serializable
 * record.
 */
namespace Galtaro.Data.Dto.ActionQueues;

public class ActionQueueActionDescriptorDto
{
    public string Action { get; set; } = null!;

    public ActionQueueClientBehaviorEnum ClientBehavior { get; set; }

    public bool Mutating { get; set; }
}
