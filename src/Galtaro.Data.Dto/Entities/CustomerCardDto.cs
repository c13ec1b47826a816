/*
 * Immutable customer-card record whose init-only properties carry DataAnnotations attributes, so
 * validation and display code can read the rules from the type.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Galtaro.Data.Dto.Entities
{
    public sealed record CustomerCardDto
    {
        [Required]
        public int Id { get; init; }

        /// <summary>
        /// Required rejects null, empty and whitespace-only strings here, because AllowEmptyStrings
        /// is left false.
        /// </summary>
        [Required]
        public string? Name { get; init; }

        public string? ParentName { get; init; }

        /// <summary>
        /// DataType.Date only marks the value as a date for display and editing; it adds no range
        /// check.
        /// </summary>
        [DataType(DataType.Date)]
        public DateOnly? Since { get; init; }

        public string? Territory { get; init; }

        public string? AccountingId { get; init; }

        public bool ClearAccountingLink { get; init; }

        [Required]
        public int TaxCodeId { get; init; }

        [Required]
        public string? TaxCodeName { get; init; }

        public decimal Balance { get; init; }

        [DataType(DataType.Date)]
        public DateOnly? ExpiredBatteryPlanEndDate { get; init; }
    }
}
