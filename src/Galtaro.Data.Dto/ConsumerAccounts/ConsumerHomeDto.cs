/*
 * Carries the consumer home view: name, company and tenant, optional email and phone, an open
 * balance with its BalanceCompanyId, a pet-containment flag, and lists of plans and pets.
 * ConsumerActionLinkDto holds a single path string.
 */
using System;
using System.Collections.Generic;

namespace Galtaro.Data.Dto.ConsumerAccounts
{
    public class ConsumerHomeDto
    {
        public int EntityId { get; set; }
        public string ConsumerName { get; set; } = string.Empty;
        public string CompanyName { get; set; } = string.Empty;
        public string TenantName { get; set; } = string.Empty;
        public string? Email { get; set; }
        public string? Phone { get; set; }
        public decimal OpenBalance { get; set; }
        public int BalanceCompanyId { get; set; }
        public bool HasPetContainment { get; set; }

        /// <summary>
        /// Both lists start empty, so a consumer with no plans or pets serializes as empty arrays,
        /// not null.
        /// </summary>
        public List<ConsumerHomePlanDto> Plans { get; set; } = new();
        public List<ConsumerHomePetDto> Pets { get; set; } = new();
    }

    public class ConsumerHomePlanDto
    {
        public int PlanId { get; set; }
        public string PetName { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public DateOnly StartDate { get; set; }
        public DateOnly EndDate { get; set; }
        /// <summary>
        /// Expiry is a stored flag; this type does not compute it from EndDate.
        /// </summary>
        public bool IsExpired { get; set; }
    }

    public class ConsumerHomePetDto
    {
        public int PetId { get; set; }
        public string Name { get; set; } = string.Empty;
        public string? Breed { get; set; }
    }

    public class ConsumerActionLinkDto
    {
        public string Path { get; set; } = string.Empty;
    }
}
