/*
 * Holds one event's audit data, schedule, type, status, linked entities, notes and state flags as
 * a mutable object with no behaviour of its own.
 */
using System;
using System.Collections.Generic;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Data.Dto.Shared;

namespace Galtaro.Data.Dto.Events
{
    /// <summary>
    /// DTO for frontend deserialization
    /// </summary>
    public class EventInformationDto
    {
        /// <summary>
        /// ID of the user who created this event.
        /// </summary>
        public int CreateUserId { get; set; }
        /// <summary>
        /// These audit times are nullable, so a missing value is null rather than
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? CreateTime { get; set; }
        public string? CreatedByName { get; set; }
        public DateTime? ModifyTime { get; set; }
        public string? ModifiedByName { get; set; }
        public int EventCount { get; set; } // Number of events in a series
        public int EventId { get; set; }

        /// <summary>
        /// DateOnly and TimeOnly cannot be null, so an unset start reads as DateOnly.MinValue at
        /// midnight; StartDateSet and EndDateSet are separate flags that this class never derives
        /// from these values.
        /// </summary>
        public DateOnly StartDate { get; set; }
        public TimeOnly StartTime { get; set; }

        public DateOnly EndDate { get; set; }
        public TimeOnly EndTime { get; set; }

        public bool StartDateSet { get; set; }
        public bool EndDateSet { get; set; }

        /// <summary>
        /// A new instance gets fresh objects here, so EventType and EventStatus are not null unless
        /// a caller assigns null.
        /// </summary>
        public EventTypeDto EventType { get; set; } = new EventTypeDto();
        public string EventName { get; set; } = string.Empty;

        public EventStatusDto EventStatus { get; set; } = new EventStatusDto();

        /// <summary>
        /// These collections have no initialiser, so a new instance holds null rather than an empty
        /// list.
        /// </summary>
        public List<EventEntityDto>? EventEntities { get; set; }
        public int? EntityAddressId { get; set; }
        public List<EventAdornmentEditDto>? Adornments { get; set; }
        public List<int>? EventOrderIds { get; set; }

        public string? Notes { get; set; }
        public string? Memo { get; set; }

        public SourceDto? Source { get; set; }

        /// <summary>
        /// The state booleans are independent, and nothing here checks them against each other.
        /// </summary>
        public bool IsComplete { get; set; }
        public bool IsLocked { get; set; }
        public bool IsCancelled { get; set; }

        public bool IsTentative { get; set; }
        public bool IsConfirmed { get; set; }
        public PriorityDto? Priority { get; set; }
    }
}
