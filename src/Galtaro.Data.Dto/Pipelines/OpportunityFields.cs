using System.Collections.Generic;

namespace Galtaro.Data.Dto.Pipelines;

/// <summary>
/// The fields an engine action can write on an opportunity. Only these come down
/// the read surface as engine-managed; everything else is read-only informational.
/// </summary>
public static class OpportunityFields
{
    public const string Value = "Value";
    public const string OwnerUserId = "OwnerUserId";
    public const string Source = "Source";
    public const string ExpectedCloseDate = "ExpectedCloseDate";
    public const string Notes = "Notes";

    /// <summary>The display name.</summary>
    public const string Name = "Name";

    /// <summary>
    /// A new engine-managed field needs both a constant and an entry here. Only names in this list
    /// come down as engine-managed.
    /// </summary>
    public static readonly IReadOnlyList<string> All = new[]
    {
        Name, Value, OwnerUserId, Source, ExpectedCloseDate, Notes
    };
}
