using System.Runtime.Serialization;

namespace Galtaro.Data.Dto.Querying;

/// <summary>
/// A tree of typed query operations and literal values used by generated queries to select,
/// filter, sort, aggregate, and format query results.
/// </summary>
/// <remarks>
/// Paths use the same segment syntax as query filters and definition lookups. Filter conditions
/// inside <see cref="QueryExpressionKind.Conditional"/> expressions use <see cref="FilterGroup"/>
/// and are evaluated with generated <c>Predicate()</c> methods. Separator text is joined literally
/// and is never interpreted as dynamically executable expression text.
/// </remarks>
[DataContract]
public sealed record QueryExpression
{
   /// <summary>Gets the operation or value represented by this expression.</summary>
   [DataMember(Name = "Kind")]
   public required QueryExpressionKind Kind { get; init; }

   /// <summary>Gets the property path read by <see cref="QueryExpressionKind.Field"/> expressions.</summary>
   [DataMember(Name = "Path")]
   public string Path { get; init; } = string.Empty;

   /// <summary>Gets the literal value used by <see cref="QueryExpressionKind.Constant"/> expressions.</summary>
   [DataMember(Name = "Value")]
   public string Value { get; init; } = string.Empty;

   /// <summary>Gets nested expressions used by arithmetic, function, and concatenation operations.</summary>
   [DataMember(Name = "Operands")]
   public IReadOnlyList<QueryExpression> Operands { get; init; } = [];

   /// <summary>Gets the arithmetic operator used by <see cref="QueryExpressionKind.Arithmetic"/> expressions.</summary>
   [DataMember(Name = "Operator")]
   public QueryArithmeticOperator Operator { get; init; }

   /// <summary>Gets the filter condition evaluated by <see cref="QueryExpressionKind.Conditional"/> expressions.</summary>
   [DataMember(Name = "Condition")]
   public FilterGroup? Condition { get; init; }

   /// <summary>Gets the related-entity query evaluated by <see cref="QueryExpressionKind.Lookup"/> expressions.</summary>
   [DataMember(Name = "Lookup")]
   public QueryLookup? Lookup { get; init; }

   /// <summary>Gets the function used by <see cref="QueryExpressionKind.Aggregate"/> expressions.</summary>
   [DataMember(Name = "Function")]
   public QueryAggregateFunction Function { get; init; }

   /// <summary>Gets the literal text inserted between values by aggregate and list expressions.</summary>
   [DataMember(Name = "Separator")]
   public string? Separator { get; init; }

   /// <summary>Gets whether duplicate scalar values are omitted by aggregate and list expressions.</summary>
   [DataMember(Name = "Distinct")]
   public bool Distinct { get; init; }

   /// <summary>Gets the configuration for the final row-total item rendered by list expressions.</summary>
   [DataMember(Name = "ItemTotal")]
   public QueryListItemTotal? ItemTotal { get; init; }

   /// <summary>Gets the function used by <see cref="QueryExpressionKind.Function"/> expressions.</summary>
   [DataMember(Name = "Method")]
   public QueryFunction Method { get; init; }

   /// <summary>Gets the literal format text used by format expressions.</summary>
   [DataMember(Name = "Format")]
   public string? Format { get; init; }

   /// <summary>Gets the culture selector used by culture-sensitive formatting expressions.</summary>
   [DataMember(Name = "Culture")]
   public string? Culture { get; init; }

   /// <summary>Gets the comparison operator used by comparison and not-null expressions.</summary>
   [DataMember(Name = "Comparison")]
   public FilterOperator Comparison { get; init; }

   /// <summary>Gets the logical operator used by logical binary expressions.</summary>
   [DataMember(Name = "Logical")]
   public FilterCondition Logical { get; init; }

   /// <summary>Gets the nested condition used by not expressions.</summary>
   [DataMember(Name = "Test")]
   public QueryExpression? Test { get; init; }
}
