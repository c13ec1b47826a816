using System.Collections.Generic;

namespace Galtaro.Data.Dto.Pipelines;

public class PipelineStageDto
{
    public int Id { get; set; }
    public int PipelineId { get; set; }
    public string Name { get; set; } = string.Empty;
    public string? Description { get; set; }
    /// <summary>
    /// Defaults to Open; Probability stays null until set.
    /// </summary>
    public PipelineStageKindEnum Kind { get; set; } = PipelineStageKindEnum.Open;
    public decimal? Probability { get; set; }
    public int Color { get; set; }
    public int SortOrder { get; set; }

    /// <summary>Engine-managed fields a move into this stage must have.</summary>
    public List<string> RequiredFields { get; set; } = new();

    /// <summary>Designer board position (store-managed; null until laid out).</summary>
    public int? DesignerX { get; set; }
    public int? DesignerY { get; set; }

    /// <summary>
    /// What a move into this stage runs, inside the move's single transaction.
    /// </summary>
    public List<PipelineStageActionDto> Actions { get; set; } = new();
}
