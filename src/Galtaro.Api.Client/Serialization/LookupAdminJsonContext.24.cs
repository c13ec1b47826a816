/*
 * Declares a compile-time System.Text.Json serialization context for the lookup and administration
 * DTOs from the shared, tax, order, event, maintenance and payment namespaces. The source
 * generator reads the attributes on this class and emits the type metadata, so callers pass this
 * context, or its generated Default instance, to JsonSerializer instead of relying on runtime
 * reflection. A DTO missing from the attribute list gets no metadata from this context.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Shared;
using Galtaro.Data.Dto.Taxes;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.Maintenance;
using Galtaro.Data.Dto.Payments;

namespace Galtaro.Api.Client.Serialization;

// The camel-case policy means a property named TaxAuthorityId would be read and written as
// taxAuthorityId. Most DTOs are registered twice, alone and as List<T>, because a list needs its
// own generated entry. EmployeeCommissionAssignmentDto, EventTypeColorApplyResultDto,
// OrderTypeMaintenanceDto, OrderTypeMaintenanceOptionsDto and EntitySkillAssignmentDto appear only
// singly, so a list of any of them has no entry here until a List<T> attribute is added. The class
// must stay partial with an empty body, since the generator supplies its members, including one
// typed property per registered type.
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
[JsonSerializable(typeof(NamedLookupDto))]
[JsonSerializable(typeof(List<NamedLookupDto>))]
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
[JsonSerializable(typeof(DescribedLookupDto))]
[JsonSerializable(typeof(List<DescribedLookupDto>))]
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
