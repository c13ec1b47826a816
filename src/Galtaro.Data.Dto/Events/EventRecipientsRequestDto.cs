/*
 * Holds the event IDs of a request, starting as an empty list rather than null.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.Events
{
    public class EventRecipientsRequestDto
    {
        public List<int> EventIds { get; set; } = new();
    }
}
