/*
 * Describes one pipeline with its stages and the transitions between them. A new instance starts
 * active, on the Customer subject, and with empty lists rather than null.
 */
using System.Collections.Generic;
using Galtaro.Data.Dto.Pipelines;

namespace Galtaro.Data.Dto.Pipelines;

public class PipelineDto
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string? Description { get; set; }
    public System.Collections.Generic.List<string> CopyNotes { get; set; } = new();
    public int Color { get; set; }
    public bool IsActive { get; set; } = true;
    public int SortOrder { get; set; }
    public string? TemplateKey { get; set; }
    public string? EntryQueryKey { get; set; }
    public PipelineSubjectEnum Subject { get; set; } = PipelineSubjectEnum.Customer;

    /// <summary>Open opportunities currently on this pipeline (filled by the designer's pipeline listing).</summary>
    public int OpenCount { get; set; }

    /// <summary>
    /// Transitions point at their stages by stage id, not by position in this list.
    /// </summary>
    public List<PipelineStageDto> Stages { get; set; } = new();
    public List<PipelineTransitionDto> Transitions { get; set; } = new();
}
