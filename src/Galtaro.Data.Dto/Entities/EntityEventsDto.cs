/*
 * Pairs a total event count with a list of event records, and that list starts null until
 * assigned.
 */
using System.Collections.Generic;
using Galtaro.Data.Dto.Events;

namespace Galtaro.Data.Dto.Entities
{
    public class EntityEventsDto
    {
        public int EventCount { get; set; }
        public List<EventInformationDto> Events { get; set; }
    }
}
