using System.Runtime.Serialization;

namespace Galtaro.Data.Dto.Querying;

/// <summary>
/// Joins one related-entity path to a property path on the outer query row.
/// </summary>
[DataContract]
public sealed record QueryLookupCorrelation
{
   /// <summary>Gets the property path on the related entity being queried.</summary>
   [DataMember(Name = "LookupPath")]
   public string LookupPath { get; init; } = string.Empty;

   /// <summary>Gets the outer property path used as the correlated value.</summary>
   [DataMember(Name = "OuterPath")]
   public string OuterPath { get; init; } = string.Empty;

   /// <summary>Gets a nested expression that computes the correlated outer value.</summary>
   [DataMember(Name = "OuterExpression")]
   public QueryExpression? OuterExpression { get; init; }
}
