/*
 * One typed stage action with a sort position and string-keyed settings held in Config.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.Pipelines;

public class PipelineStageActionDto
{
    public int Id { get; set; }
    public PipelineStageActionTypeEnum ActionType { get; set; }
    public int SortOrder { get; set; }
    public Dictionary<string, string> Config { get; set; } = new();
}
