/*
 * Immutable record linking an entity to an event plan from a start date, with value-based record
 * equality.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Galtaro.Data.Dto.Entities
{
    public sealed record CustomerEventPlanDto
    {
        [Required]
        public int Id { get; init; }

        [Required]
        public int EntityId { get; init; }

        [Required]
        public int EventPlanId { get; init; }

        [Required]
        public DateTime StartDate { get; init; }

        /// <summary>
        /// OrderId and EventId have no Required attribute and are 0 when not set.
        /// </summary>
        public int OrderId { get; init; }

        public int EventId { get; init; }
    }
}
