using System.Runtime.Serialization;

namespace Galtaro.Data.Dto.Querying;

/// <summary>
/// Describes the final standalone-row value appended by a rendered list query expression.
/// </summary>
[DataContract]
public sealed record QueryListItemTotal
{
   /// <summary>Gets the aggregate function applied to the distinct scalar items.</summary>
   [DataMember(Name = "Function")]
   public QueryAggregateFunction Function { get; init; }

   /// <summary>Gets the property path read from each distinct item before applying the aggregate function.</summary>
   [DataMember(Name = "Path")]
   public string Path { get; init; } = string.Empty;

   /// <summary>Gets the literal text that appears between group components in the rendered value.</summary>
   [DataMember(Name = "Joiner")]
   public string Joiner { get; init; } = "-";
}
