/*
 * One page of conversation threads, with page position and overall total.
 */
using System.Collections.Immutable;

namespace Galtaro.Data.Dto.Messaging;

public record PagedConversationsDto(ImmutableList<MessageThreadDto> Items, int Page, int PageSize, int TotalCount);
