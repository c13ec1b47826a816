using Galtaro.Data.Dto.Tenants.Enums;

namespace Galtaro.Shell.Presentation.Support;

/// <summary>
/// One row of the Knowledge Base capability selector: a capability and the label shown for it.
/// </summary>
public sealed record KnowledgeBaseCapabilityOption(CapabilityEnum Capability, string Label);
