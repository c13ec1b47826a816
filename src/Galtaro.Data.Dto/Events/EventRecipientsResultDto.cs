/*
 * Holds a per-event subject row and a result that gathers those rows, SearchRecipientDto
 * recipients, two counters and a Truncated flag.
 */
using System;
using System.Collections.Generic;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Data.Dto.Events
{
    public class EventRecipientSubjectDto
    {
        public int EventId { get; set; }
        public string EventTypeName { get; set; } = string.Empty;
        /// <summary>
        /// Unlike EventInformationDto, start and end are full DateTime values here.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string ContactFileAs { get; set; } = string.Empty;
        public string? EmployeeName { get; set; }
        public int ContactEntityId { get; set; }
    }

    public class EventRecipientsResultDto
    {
        /// <summary>
        /// Both lists start empty rather than null, so a new result can be filled with Add
        /// directly.
        /// </summary>
        public List<EventRecipientSubjectDto> Subjects { get; set; } = new();
        public List<SearchRecipientDto> Recipients { get; set; } = new();
        public int EventsWithoutContact { get; set; }
        public int CancelledEvents { get; set; }
        public bool Truncated { get; set; }
    }
}
