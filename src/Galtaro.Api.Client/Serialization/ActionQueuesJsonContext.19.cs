/*
 * Maps a requested type to its System.Text.Json metadata for the action-queue data contracts and
 * the query, paging and primitive types they use. The explicit IJsonTypeInfoResolver.GetTypeInfo
 * compares the requested type against a fixed list of sixty types by exact equality. On a match it
 * passes the caller's options to the matching Create_ method and returns that result. Any type
 * outside the list yields null, which System.Text.Json reads as "this resolver does not cover the
 * type".
 */
using Galtaro.Data.Dto.ActionQueues;
//HintName: Serialization/ActionQueuesJsonContext.g.cs
namespace Galtaro.Api.Client.Serialization
{
    public partial class ActionQueuesJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <inheritdoc/>
        global::System.Text.Json.Serialization.Metadata.JsonTypeInfo global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver.GetTypeInfo(global::System.Type type, global::System.Text.Json.JsonSerializerOptions options)
        {
            // Each check uses == on Type, so only the exact type matches; a subclass, an interface
            // it implements or another closed generic falls through. All sixty listed types are
            // distinct, so at most one branch can fire and reordering the checks changes only
            // speed. The lookup is linear: a request for string, the last entry, runs through all
            // sixty comparisons before it returns.
            if (type == typeof(bool))
            {
                // The metadata is built against the options given to this call, which need not be
                // the context's own Options instance, so each Create_ method receives whatever
                // options the caller resolves with.
                return Create_Boolean(options);
            }

            if (type == typeof(decimal))
            {
                return Create_Decimal(options);
            }

            // Only Dictionary<string, string> itself matches; a Dictionary<string, object> or an
            // IDictionary<string, string> request reaches the final return and gets null.
            if (type == typeof(global::System.Collections.Generic.Dictionary<string, string>))
            {
                return Create_DictionaryStringString(options);
            }

            // This interface type is a separate entry from List<string> further down. A member
            // declared as IReadOnlyList<string> is resolved here and not through the List<string>
            // branch, because the comparison never looks at implemented interfaces.
            if (type == typeof(global::System.Collections.Generic.IReadOnlyList<string>))
            {
                return Create_IReadOnlyListString(options);
            }

            // Each list type from here on pairs with a single-item entry for the same element type
            // further down, for example ActionQueueActionDescriptorDto at the first DTO check.
            // Both the collection and its elements can therefore be resolved by this method.
            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionDescriptorDto>))
            {
                return Create_ListActionQueueActionDescriptorDto(options);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionDto>))
            {
                return Create_ListActionQueueActionDto(options);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto>))
            {
                return Create_ListActionQueueActionSummaryDto(options);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ActionQueues.ActionQueueColumnDto>))
            {
                return Create_ListActionQueueColumnDto(options);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ActionQueues.ActionQueueDashboardRowDto>))
            {
                return Create_ListActionQueueDashboardRowDto(options);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ActionQueues.ActionQueueDto>))
            {
                return Create_ListActionQueueDto(options);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ActionQueues.ActionQueueFactDto>))
            {
                return Create_ListActionQueueFactDto(options);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto>))
            {
                return Create_ListActionQueueItemDto(options);
            }

            // This is a list of enum values rather than of objects, and the enum type itself has
            // its own entry below, so the list's elements resolve through this same method.
            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemTypeEnum>))
            {
                return Create_ListActionQueueItemTypeEnum(options);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ActionQueues.ActionQueueOutcomeCountDto>))
            {
                return Create_ListActionQueueOutcomeCountDto(options);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ActionQueues.ActionQueueOutcomeDto>))
            {
                return Create_ListActionQueueOutcomeDto(options);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ActionQueues.ActionQueueQueryInfoDto>))
            {
                return Create_ListActionQueueQueryInfoDto(options);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ActionQueues.ActionQueueSubscriptionDto>))
            {
                return Create_ListActionQueueSubscriptionDto(options);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ActionQueues.ActionQueueSummaryDto>))
            {
                return Create_ListActionQueueSummaryDto(options);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ActionQueues.ActionQueueUserCountDto>))
            {
                return Create_ListActionQueueUserCountDto(options);
            }

            // The query types are named with their full namespace, unlike the imported
            // action-queue DTOs. QueryField and QueryParameter appear both as lists here and
            // singly below. QueryFieldLink and FieldDataType appear only singly.
            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.QueryField>))
            {
                return Create_ListQueryField(options);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.QueryParameter>))
            {
                return Create_ListQueryParameter(options);
            }

            if (type == typeof(global::System.Collections.Generic.List<string>))
            {
                return Create_ListString(options);
            }

            // ImmutableList<T> is a different type from List<T>, so it needs its own entry.
            // ActionQueueItemDto is requested in four shapes: List, ImmutableList, PagedResult and
            // the plain DTO, and each shape has a separate branch.
            if (type == typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>))
            {
                return Create_ImmutableListActionQueueClaimDto(options);
            }

            if (type == typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto>))
            {
                return Create_ImmutableListActionQueueItemDto(options);
            }

            // DateTime and the nullable DateTime below are distinct types for this comparison.
            // Removing either entry would leave members of that exact type unresolved, even while
            // the other entry remains.
            if (type == typeof(global::System.DateTime))
            {
                return Create_DateTime(options);
            }

            // A DateTime? member is looked up as Nullable<DateTime>, not as DateTime, so it
            // matches here.
            if (type == typeof(global::System.Nullable<global::System.DateTime>))
            {
                return Create_NullableDateTime(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionDescriptorDto))
            {
                return Create_ActionQueueActionDescriptorDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionDto))
            {
                return Create_ActionQueueActionDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueActionSummaryDto))
            {
                return Create_ActionQueueActionSummaryDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueChangedPayload))
            {
                return Create_ActionQueueChangedPayload(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto))
            {
                return Create_ActionQueueClaimDto(options);
            }

            // Enum types get their own entries like the DTOs do. How their values are written, as
            // names or numbers, depends on the Create_ method and the options, not on this
            // dispatch.
            if (type == typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueClientBehaviorEnum))
            {
                return Create_ActionQueueClientBehaviorEnum(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueColumnDto))
            {
                return Create_ActionQueueColumnDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueDashboardDto))
            {
                return Create_ActionQueueDashboardDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueDashboardRowDto))
            {
                return Create_ActionQueueDashboardRowDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueDistributionModeEnum))
            {
                return Create_ActionQueueDistributionModeEnum(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueDto))
            {
                return Create_ActionQueueDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueEffectEnum))
            {
                return Create_ActionQueueEffectEnum(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueFactDto))
            {
                return Create_ActionQueueFactDto(options);
            }

            // The invoke request and invoke result types both have entries, as does the reassign
            // request further down, so request and response bodies alike resolve through this
            // method.
            if (type == typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueInvokeRequestDto))
            {
                return Create_ActionQueueInvokeRequestDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueInvokeResultDto))
            {
                return Create_ActionQueueInvokeResultDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto))
            {
                return Create_ActionQueueItemDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemStatusEnum))
            {
                return Create_ActionQueueItemStatusEnum(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemTypeEnum))
            {
                return Create_ActionQueueItemTypeEnum(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueOutcomeCountDto))
            {
                return Create_ActionQueueOutcomeCountDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueOutcomeDto))
            {
                return Create_ActionQueueOutcomeDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueQueryInfoDto))
            {
                return Create_ActionQueueQueryInfoDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueReassignRequestDto))
            {
                return Create_ActionQueueReassignRequestDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueSubscriptionDto))
            {
                return Create_ActionQueueSubscriptionDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueSummaryDto))
            {
                return Create_ActionQueueSummaryDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueUserCountDto))
            {
                return Create_ActionQueueUserCountDto(options);
            }

            // Only these two closed forms of PagedResult are covered. A PagedResult of any other
            // element type, such as ActionQueueDto, matches no branch and receives null.
            if (type == typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueClaimDto>))
            {
                return Create_PagedResultActionQueueClaimDto(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto>))
            {
                return Create_PagedResultActionQueueItemDto(options);
            }

            // FieldDataType comes from the query namespace and is checked here only in its single
            // form; no list of it is registered.
            if (type == typeof(global::Galtaro.Data.Dto.Querying.FieldDataType))
            {
                return Create_FieldDataType(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.Querying.QueryField))
            {
                return Create_QueryField(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.Querying.QueryFieldLink))
            {
                return Create_QueryFieldLink(options);
            }

            if (type == typeof(global::Galtaro.Data.Dto.Querying.QueryParameter))
            {
                return Create_QueryParameter(options);
            }

            // Like DateTime, the int and int? pair resolve separately: a plain int member matches
            // here and an int? member matches the next branch.
            if (type == typeof(int))
            {
                return Create_Int32(options);
            }

            if (type == typeof(global::System.Nullable<int>))
            {
                return Create_NullableInt32(options);
            }

            // This is the sixtieth and last comparison, so string requests pay the full cost of
            // the chain.
            if (type == typeof(string))
            {
                return Create_String(options);
            }

            // Returning null rather than throwing lets this resolver be combined with others,
            // because System.Text.Json then treats the type as not handled by this context and can
            // consult another resolver for it.
            return null;
        }
    }
}
