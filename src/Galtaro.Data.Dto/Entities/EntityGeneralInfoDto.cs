/*
 * Gathers an entity's general information into one immutable record: the core entity data, lists
 * of related items and optional customer, vendor and employee cards. Unless an initializer sets
 * them otherwise, the lists start as empty arrays and EntityDto as a new instance, so readers can
 * enumerate without null checks. Record equality compares the list properties by reference, not by
 * their contents.
 */
using System;
using System.Collections.Generic;
namespace Galtaro.Data.Dto.Entities
{
    public sealed record EntityGeneralInfoDto
    {
        public EntityDto EntityDto { get; init; } = new EntityDto();
        /// <summary>
        /// Array.Empty returns a shared zero-length array, so lists that are never set cost no
        /// allocation.
        /// </summary>
        public IReadOnlyList<EntityCompanyDto> CompanyDtos { get; init; } = Array.Empty<EntityCompanyDto>();
        public IReadOnlyList<EntityTagEntityDto> TagDtos { get; init; } = Array.Empty<EntityTagEntityDto>();
        public IReadOnlyList<EntityAddressDto> AddressDtos { get; init; } = Array.Empty<EntityAddressDto>();
        public IReadOnlyList<EntityPersonDto> PersonDtos { get; init; } = Array.Empty<EntityPersonDto>();
        public IReadOnlyList<EntityContactDto> ContactDtos { get; init; } = Array.Empty<EntityContactDto>();
        public IReadOnlyList<EntityGroupEntityDto> GroupDtos { get; init; } = Array.Empty<EntityGroupEntityDto>();
        public IReadOnlyList<CustomerEventPlanDto> EventPlanDtos { get; init; } = Array.Empty<CustomerEventPlanDto>();
        public IReadOnlyList<CustomerPromotionDto> PromotionDtos { get; init; } = Array.Empty<CustomerPromotionDto>();
        public IReadOnlyList<CustomerPaymentAccountDto> PaymentAccountDtos { get; init; } = Array.Empty<CustomerPaymentAccountDto>();
        /// <summary>
        /// The three card properties have no default and stay null when not set.
        /// </summary>
        public CustomerCardDto? CustomerCardDto { get; init; }
        public VendorCardDto? VendorCardDto { get; init; }
        public EmployeeCardDto? EmployeeCardDto { get; init; }
        public IReadOnlyList<EntityRelationshipDto> RelationshipDtos { get; init; } = Array.Empty<EntityRelationshipDto>();
    }
}
