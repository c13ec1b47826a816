namespace Galtaro.Data.Dto.Pipelines;

/// <summary>
/// What an opportunity link points at.
/// </summary>
public enum OpportunityLinkTypeEnum
{
    Checklist,
    ChecklistItem,
}
