/*
 * Names a query and gives its base URL and default path; a list of these is also serializable.
 */
using System.Text.Json;

namespace Galtaro.Data.Dto.ActionQueues;

public class ActionQueueQueryInfoDto
{
    public string Name { get; set; } = null!;

    public string BaseUrl { get; set; } = null!;

    public string DefaultPath { get; set; } = null!;
}
