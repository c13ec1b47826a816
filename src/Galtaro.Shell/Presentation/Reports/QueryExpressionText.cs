/*
 * Turns query-builder expression trees, field definitions and filter groups into short
 * plain-English strings for reports. The public field overload adds an aggregate prefix around the
 * expression text. The private recursive overload walks the tree and passes a nested flag so that
 * only inner concatenations get parentheses. Missing paths, entities or rules render as "…" or a
 * placeholder instead of failing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galtaro.Data.Dto.Querying;

namespace Galtaro.Shell.Presentation.Reports
{
    /// <summary>Plain-English rendering of a query-builder expression tree.</summary>
    internal static class QueryExpressionText
    {
        /// <summary>
        /// A null expression yields an empty string; a top-level call passes nested as false, so
        /// the outermost concatenation stays unparenthesized.
        /// </summary>
        public static string Describe(QueryExpression? e)
            => e is null ? string.Empty : Describe(e, false);

        /// <summary>A field's shape, including its aggregate when set ("Sum of (Qty × UnitPrice)").</summary>
        public static string Describe(QueryDefinitionField field)
        {
            var inner = field.Expression is null ? field.SourcePath : Describe(field.Expression);
            if (field.Aggregate is null)
            {
                return inner;
            }

            // Only computed expressions get parentheses: Sum over source path Qty gives "Sum of
            // Qty", while an expression gives "Sum of (Qty × UnitPrice)".
            return $"{field.Aggregate.Value} of {(field.Expression is null ? inner : "(" + inner + ")")}";
        }

        private static string Describe(QueryExpression e, bool nested)
        {
            // Children are described as nested, so a Multiply over [Add(A, B), C] renders "(A + B)
            // × C" rather than the ambiguous "A + B × C".
            string Operand(QueryExpression o) => Describe(o, true);

            switch (e.Kind)
            {
                case QueryExpressionKind.Field:
                    return string.IsNullOrWhiteSpace(e.Path) ? "(no field)" : e.Path;

                case QueryExpressionKind.Parameter:
                    return string.IsNullOrWhiteSpace(e.Path) ? "(no name)" : e.Path;

                case QueryExpressionKind.Literal:
                    // Literals are quoted, and a null value reads "nothing".
                    return e.Value == null ? "nothing" : "'" + e.Value + "'";

                case QueryExpressionKind.Concatenation:
                    var text = string.Join(" " + Symbol(e.Operator) + " ", e.Operands.Select(Operand));
                    return nested ? "(" + text + ")" : text;

                case QueryExpressionKind.Coalesce:
                    return "first of (" + string.Join(", ", e.Operands.Select(Operand)) + ")";

                case QueryExpressionKind.Conditional:
                    // This wording requires exactly two operands, one for each branch; any other
                    // count collapses to "if …".
                    return e.Operands.Count != 2
                        ? "if …"
                        : $"if {Describe(e.Condition)} then {Operand(e.Operands[0])} else {Operand(e.Operands[1])}";

                case QueryExpressionKind.Lookup:
                    return Blank(e.Lookup?.SelectPath) + " from " + Blank(e.Lookup?.Entity);

                // The two guarded Aggregate cases must stay above the general one, or ItemsOf and
                // Exists would fall into it.
                case QueryExpressionKind.Aggregate when e.Function == QueryAggregateFunction.ItemsOf:
                    var listed = $"List of {Blank(e.Lookup?.SelectPath)}" + (e.ItemTotal is null
                        ? string.Empty
                        : $" with {e.ItemTotal.Function} of {Blank(e.ItemTotal.Function == QueryAggregateFunction.Count ? "rows" : e.ItemTotal.Path)}")
                        + $" from " + Blank(e.Lookup?.Entity);
                    return listed;

                case QueryExpressionKind.Aggregate when e.Function == QueryAggregateFunction.Exists:
                    return "Any " + Blank(e.Lookup?.Entity);

                case QueryExpressionKind.Aggregate:
                    // Count names only the entity, with no select path.
                    return e.Function == QueryAggregateFunction.Count
                        ? "Count of " + Blank(e.Lookup?.Entity)
                        : $"{e.Function} of {Blank(e.Lookup?.SelectPath)} from {Blank(e.Lookup?.Entity)}";

                default:
                    // Unhandled kinds fall back to the enum name.
                    return e.Kind.ToString();
            }
        }

        private static string Blank(string? s) => string.IsNullOrWhiteSpace(s) ? "…" : s!;

        /// <summary>
        /// Unrecognized operators render as "?".
        /// </summary>
        public static string Symbol(QueryArithmeticOperator op) => op switch
        {
            QueryArithmeticOperator.Add => "+",
            QueryArithmeticOperator.Subtract => "−",
            QueryArithmeticOperator.Multiply => "×",
            QueryArithmeticOperator.Divide => "÷",
            _ => "?",
        };

        /// <summary>A one-line plain-English summary of a filter tree.</summary>
        private static string Describe(FilterGroup? group)
        {
            if (group is null)
            {
                return "…";
            }

            // Each rule reads as field, operator, value; a null Value falls back to Values joined
            // by commas, and null lists count as empty.
            var parts = (group.Rules ?? Array.Empty<FilterRule>()).Select(r =>
                    $"{r.Field} {r.Operator} {r.Value ?? string.Join(",", (r.Values ?? Array.Empty<string>()))}".Trim())
                .Concat((group.Groups ?? Array.Empty<FilterGroup>()).Select(g => "(" + Describe(g) + ")"))
                .ToList();
            // An empty group reads "…"; Or joins with " or ", and any other condition joins with "
            // and ".
            return parts.Count == 0 ? "…" : string.Join(group.Condition == FilterCondition.Or ? " or " : " and ", parts);
        }
    }
}
