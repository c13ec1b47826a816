using System.Collections.Generic;

namespace Galtaro.Data.Dto.Pipelines;

/// <summary>
/// Catalog-publish input: a name, an optional description, and the chosen capability
/// values — the administration UI's catalog wizard supplies the complete set.
/// </summary>
public class PipelineCatalogPublishRequestDto
{
    public string Name { get; set; } = string.Empty;
    public string? Description { get; set; }
    public List<string> Capabilities { get; set; } = new();
}

/// <summary>
/// The updated template (re-fetch to see the new fingerprint) and notes on what the
/// publish changed.
/// </summary>
public class PipelineCatalogPublishResultDto
{
    public bool Replaced { get; set; }
    /// <summary>
    /// Defaults to an empty template, so the result is never null; Notes likewise starts empty.
    /// </summary>
    public PipelineTemplateDto Template { get; set; } = new();
    public List<string> Notes { get; set; } = new();
}
