using System.Runtime.Serialization;

namespace Galtaro.Data.Dto.Querying;

/// <summary>
/// Defines a correlated related-entity query evaluated for an outer query row.
/// </summary>
[DataContract]
public sealed record QueryLookup
{
   /// <summary>Gets the entity queried independently for each outer query row.</summary>
   [DataMember(Name = "Entity")]
   public string Entity { get; init; } = string.Empty;

   /// <summary>Gets the correlations that restrict related entities to each outer query row.</summary>
   [DataMember(Name = "Correlations")]
   public IReadOnlyList<QueryLookupCorrelation> Correlations { get; init; } = [];

   /// <summary>Gets additional related-entity predicates combined with generated query filtering.</summary>
   [DataMember(Name = "Filter")]
   public FilterGroup? Filter { get; init; }

   /// <summary>Gets the ordering applied before selecting the first matching related entity.</summary>
   [DataMember(Name = "OrderBy")]
   public IReadOnlyList<QueryDefinitionSort> OrderBy { get; init; } = [];

   /// <summary>Gets the related-entity property used for exact match queries and plural display order.</summary>
   [DataMember(Name = "SelectPath")]
   public string SelectPath { get; init; } = string.Empty;

   /// <summary>Gets the number of ordered related entities skipped before matching.</summary>
   [DataMember(Name = "Skip")]
   public int Skip { get; init; }

   /// <summary>Gets whether related entities with deleted <c>*_Active</c> paths remain eligible.</summary>
   [DataMember(Name = "IncludeDeleted")]
   public bool IncludeDeleted { get; init; }
}
