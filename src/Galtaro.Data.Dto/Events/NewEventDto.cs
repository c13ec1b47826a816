using System;
using System.Collections.Generic;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Data.Dto.Shared;

namespace Galtaro.Data.Dto.Events;

/// <summary>
/// Input payload the create + update endpoints accept. Mirrors the shape
/// of number.NewCalendarEvent on the v3 JavaScript side. Single body for
/// both endpoints; the route param picks insert vs. update.
/// </summary>
public class NewEventDto
{
    /// <summary>
    /// Event display name.
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// Both times are nullable, so an omitted time stays null rather than becoming
    /// DateTime.MinValue.
    /// </summary>
    public DateTime? StartTime { get; set; }

    public DateTime? EndTime { get; set; }

    /// <summary>
    /// Customer-visible notes that can appear on invoices and receipts.
    /// </summary>
    public string? Notes { get; set; }

    /// <summary>
    /// Internal calendar memo.
    /// </summary>
    public string? Memo { get; set; }

    /// <summary>
    /// Defaults to a blank type with Id 0 rather than null, so a body without a type reaches the
    /// endpoint as an empty object.
    /// </summary>
    public EventTypeDto EventType { get; set; } = new EventTypeDto();

    public EventStatusDto? EventStatus { get; set; }

    public PriorityDto? Priority { get; set; }

    public SourceDto? Source { get; set; }

    public bool IsComplete { get; set; } = false;

    public bool IsTentative { get; set; }

    public bool IsConfirmed { get; set; } = false;

    /// <summary>
    /// Starts empty, so an omitted list arrives as no linked entities rather than null.
    /// </summary>
    public List<EventEntityDto> EventEntities { get; set; } = new List<EventEntityDto>();

    /// <summary>
    /// Per-event address overrides applied on write. Empty list wipes
    /// existing rows; null leaves rows untouched (PATCH stub contract).
    /// </summary>
    public List<EventAdornmentEditDto>? Adornments { get; set; }

    /// <summary>
    /// The shipping address for this event; null clears it on an update.
    /// </summary>
    public int? EntityAddressId { get; set; }
}
