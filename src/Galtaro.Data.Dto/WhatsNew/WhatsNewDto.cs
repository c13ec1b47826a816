/*
 * Shapes a what's-new feed: a response holds releases, each holding items, along with an unseen
 * count and an optional pending impact. A count-only type and a release stamp type carry their
 * data separately.
 */
using System;
using System.Collections.Generic;

namespace Galtaro.Data.Dto.WhatsNew
{
    public class WhatsNewDto
    {
        public List<WhatsNewReleaseDto> Releases { get; set; } = new();
        public int UnseenCount { get; set; }
        public WhatsNewImpactEnum? PendingImpact { get; set; }
    }

    public class WhatsNewReleaseDto
    {
        public WhatsNewChannelEnum Channel { get; set; }
        /// <summary>
        /// String members default to empty rather than null, while Detail and TicketKey may be
        /// null.
        /// </summary>
        public string BuildNumber { get; set; } = string.Empty;
        public DateTime ReleasedAt { get; set; }
        public bool IsPending { get; set; }
        public List<WhatsNewItemDto> Items { get; set; } = new();
    }

    public class WhatsNewItemDto
    {
        public int Id { get; set; }
        public string Title { get; set; } = string.Empty;
        public string Summary { get; set; } = string.Empty;
        public string? Detail { get; set; }
        public string Area { get; set; } = string.Empty;
        public WhatsNewComponentEnum Component { get; set; }
        public bool IsHighlight { get; set; }
        public bool RequiresUpdate { get; set; }
        public bool IsUnseen { get; set; }
        public string? TicketKey { get; set; }
    }

    public class WhatsNewUnseenDto
    {
        public int Count { get; set; }
    }

    public class WhatsNewReleaseStampDto
    {
        /// <summary>
        /// Channel here is a plain string, unlike the enum-typed Channel on WhatsNewReleaseDto.
        /// </summary>
        public string Channel { get; set; } = string.Empty;
        public string BuildNumber { get; set; } = string.Empty;
        /// <summary>
        /// CommitDateUtc is a DateTimeOffset and keeps its offset, whereas ReleasedAt is a plain
        /// DateTime.
        /// </summary>
        public DateTimeOffset CommitDateUtc { get; set; }
        public string CommitSha { get; set; } = string.Empty;
        public string BuildId { get; set; } = string.Empty;
    }
}
