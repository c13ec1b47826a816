using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Data.Dto.Messaging;

/// <summary>
/// LastMessageDisplayDate and LastErrorReason are computed from these fields and marked JsonIgnore,
/// so they are never serialized.
/// </summary>
public record MessageThreadDto(int Id, int? EntityId, string Name, string ContactNumber, string MessageChannel, int MessageChannelId)
{
    public DateTimeOffset LastActivityDate { get; init; } = DateTimeOffset.MinValue;
    public int NumMessages { get; init; }
    public int NumUnread { get; init; }
    
    /// <summary>True when the conversation has at least one message the user hasn't read.</summary>
    public bool HasUnread => NumUnread > 0;
    public string LastMessage { get; init; } = string.Empty;
    public string LastStatus { get; init; } = string.Empty;

    /// <summary>
    /// The carrier's error code on the latest message, or <c>null</c> when there's nothing to report.
    /// Lets the client say WHY a message didn't go through; the code alone is jargon.
    /// </summary>
    public int? LastErrorCode { get; init; }
    public List<MessageDto> MessageDtos { get; init; }

    /// <summary>True when this conversation is attached to a contact record.</summary>
    [JsonIgnore] public bool HasEntityLink => EntityId is > 0;

    /// <summary>
    /// True when the carrier did not complete the last attempt (undelivered OR failed).
    /// </summary>
    [JsonIgnore]
    public bool IsUnDelivered =>
        string.Equals(LastStatus, "undelivered", StringComparison.OrdinalIgnoreCase)
        || string.Equals(LastStatus, "failed", StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// A plain-English reason the last message didn't go through.
    /// Falls back to a generic line when the carrier gave no code.
    /// </summary>
    [JsonIgnore]
    public string LastErrorReason =>
        SmsErrorCodes.Describe(LastErrorCode) ?? "Not delivered. The carrier gave no reason.";

    /// <summary>
    /// Returns a human-readable last message date: "Today 8:15am", "Yesterday 8:15am", "Wednesday 5:30am", or "01/15/2024 9:45am".
    /// Uses a 12-hour clock and the message's exact timestamp.
    /// </summary>
    [JsonIgnore]
    public string LastMessageDisplayDate
    {
        get
        {
            // Both dates are taken in local time, so "Today" follows the viewer's calendar day,
            // not UTC.
            var local = LastActivityDate.ToLocalTime();
            var now = DateTimeOffset.Now;
            // Counts calendar days, not 24-hour spans: a message at 11:50pm viewed at 12:05am
            // counts as 1, "Yesterday". A future timestamp gives a negative count and falls to the
            // full date.
            var days = (now.Date - local.Date).Days;
            // ToLowerInvariant turns the AM/PM marker into lower case; the marker text itself
            // still comes from the current culture.
            var time = local.ToString("h:mmtt", System.Globalization.CultureInfo.CurrentCulture).ToLowerInvariant();

            // Two to seven days back shows the weekday, so a message exactly seven days old shows
            // today's weekday name.
            return days switch
            {
                0 => $"Today {time}",
                1 => $"Yesterday {time}",
                >= 2 and <= 7 => $"{local:dddd} {time}",
                _ => $"{local:MM/dd/yyyy} {time}"
            };
        }
    }
}
