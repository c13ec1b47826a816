/*
 * Gives System.Text.Json compile-time serialization metadata for the lookup and admin DTOs that
 * this client sends and receives. The System.Text.Json source generator reads each
 * JsonSerializable attribute and fills in this partial class with type info. Callers reach that
 * info as properties on LookupAdminJsonContext.Default, or by passing the context to
 * JsonSerializer calls. Most DTOs are registered both alone and as List<T>, since a top-level list
 * payload needs its own entry. A few appear only singly, such as EmployeeCommissionAssignmentDto,
 * EventTypeColorApplyResultDto and EntitySkillAssignmentDto, so this context covers only single
 * objects of those. Types reached through the properties of registered DTOs get metadata as well.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.Maintenance;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Payments;
using Galtaro.Data.Dto.Shared;
using Galtaro.Data.Dto.Taxes;

namespace Galtaro.Api.Client.Serialization
{
    // These options apply to every type in this context. CamelCase turns a property named
    // TaxAuthorityId into the JSON name taxAuthorityId when writing, and expects that name when
    // reading. Matching on read stays case-sensitive because no case-insensitive option is set
    // here. WriteIndented = false writes each payload on one line with no extra whitespace. To
    // send or receive a new DTO, or a list of one, through this context, add a matching
    // JsonSerializable attribute below.
    [JsonSourceGenerationOptions(
        PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
        WriteIndented = false)]
    [JsonSerializable(typeof(NamedLookupDto))]
    [JsonSerializable(typeof(List<NamedLookupDto>))]
    [JsonSerializable(typeof(DescribedLookupDto))]
    [JsonSerializable(typeof(List<DescribedLookupDto>))]
    [JsonSerializable(typeof(TaxAuthorityDto))]
    [JsonSerializable(typeof(List<TaxAuthorityDto>))]
    [JsonSerializable(typeof(ReturnReasonDto))]
    [JsonSerializable(typeof(List<ReturnReasonDto>))]
    [JsonSerializable(typeof(CommissionTypeDto))]
    [JsonSerializable(typeof(List<CommissionTypeDto>))]
    [JsonSerializable(typeof(CommissionDto))]
    [JsonSerializable(typeof(List<CommissionDto>))]
    [JsonSerializable(typeof(EmployeeCommissionDto))]
    [JsonSerializable(typeof(List<EmployeeCommissionDto>))]
    [JsonSerializable(typeof(EmployeeCommissionAssignmentDto))]
    [JsonSerializable(typeof(OrderRoleAdminDto))]
    [JsonSerializable(typeof(List<OrderRoleAdminDto>))]
    [JsonSerializable(typeof(EventColorAssignmentDto))]
    [JsonSerializable(typeof(List<EventColorAssignmentDto>))]
    [JsonSerializable(typeof(EventTypeColorApplyResultDto))]
    [JsonSerializable(typeof(OrderTypeMaintenanceDto))]
    [JsonSerializable(typeof(OrderTypeMaintenanceOptionsDto))]
    [JsonSerializable(typeof(OrderTypeRoleAssignmentDto))]
    [JsonSerializable(typeof(List<OrderTypeRoleAssignmentDto>))]
    [JsonSerializable(typeof(EntityValueSourceDto))]
    [JsonSerializable(typeof(List<EntityValueSourceDto>))]
    [JsonSerializable(typeof(CountyAdminDto))]
    [JsonSerializable(typeof(List<CountyAdminDto>))]
    [JsonSerializable(typeof(RelationshipTypeAdminDto))]
    [JsonSerializable(typeof(List<RelationshipTypeAdminDto>))]
    [JsonSerializable(typeof(EntityTagAdminDto))]
    [JsonSerializable(typeof(List<EntityTagAdminDto>))]
    [JsonSerializable(typeof(BatteryShippingTierAdminDto))]
    [JsonSerializable(typeof(List<BatteryShippingTierAdminDto>))]
    [JsonSerializable(typeof(SourceAdminDto))]
    [JsonSerializable(typeof(List<SourceAdminDto>))]
    [JsonSerializable(typeof(EventRoleAdminDto))]
    [JsonSerializable(typeof(List<EventRoleAdminDto>))]
    [JsonSerializable(typeof(EventRoleOrderRoleAdminDto))]
    [JsonSerializable(typeof(List<EventRoleOrderRoleAdminDto>))]
    [JsonSerializable(typeof(EventStatusGroupAdminDto))]
    [JsonSerializable(typeof(List<EventStatusGroupAdminDto>))]
    [JsonSerializable(typeof(EventFlexibilityAdminDto))]
    [JsonSerializable(typeof(List<EventFlexibilityAdminDto>))]
    [JsonSerializable(typeof(OrderTermAdminDto))]
    [JsonSerializable(typeof(List<OrderTermAdminDto>))]
    [JsonSerializable(typeof(PriceMultiplierAdminDto))]
    [JsonSerializable(typeof(List<PriceMultiplierAdminDto>))]
    [JsonSerializable(typeof(ProductFilterAdminDto))]
    [JsonSerializable(typeof(List<ProductFilterAdminDto>))]
    [JsonSerializable(typeof(PostalCodeAdminDto))]
    [JsonSerializable(typeof(List<PostalCodeAdminDto>))]
    [JsonSerializable(typeof(PostalCodeLocationAdminDto))]
    [JsonSerializable(typeof(List<PostalCodeLocationAdminDto>))]
    [JsonSerializable(typeof(ScheduleGroupAdminDto))]
    [JsonSerializable(typeof(List<ScheduleGroupAdminDto>))]
    [JsonSerializable(typeof(ScheduleGroupPostalCodeDto))]
    [JsonSerializable(typeof(List<ScheduleGroupPostalCodeDto>))]
    [JsonSerializable(typeof(EventItemAdminDto))]
    [JsonSerializable(typeof(List<EventItemAdminDto>))]
    [JsonSerializable(typeof(EventPlanAdminDto))]
    [JsonSerializable(typeof(List<EventPlanAdminDto>))]
    [JsonSerializable(typeof(EventPlanItemAdminDto))]
    [JsonSerializable(typeof(List<EventPlanItemAdminDto>))]
    [JsonSerializable(typeof(PaymentMethodAdminDto))]
    [JsonSerializable(typeof(List<PaymentMethodAdminDto>))]
    [JsonSerializable(typeof(SkillDto))]
    [JsonSerializable(typeof(List<SkillDto>))]
    [JsonSerializable(typeof(EntitySkillDto))]
    [JsonSerializable(typeof(List<EntitySkillDto>))]
    [JsonSerializable(typeof(EntitySkillAssignmentDto))]
    public partial class LookupAdminJsonContext : JsonSerializerContext
    {
    }
}
