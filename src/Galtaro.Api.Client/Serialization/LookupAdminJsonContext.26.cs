/*
 * Declares a System.Text.Json source-generated serialization context for the lookup and
 * maintenance admin DTOs used by the API client. Each JsonSerializable attribute makes the
 * generator emit serialization metadata for that type at compile time, so callers can pass this
 * context to JsonSerializer instead of relying on runtime reflection. Types reachable through the
 * listed types' properties are also covered by the generator. The class body stays empty because
 * the generator supplies the rest of the partial class.
 */
#nullable disable

using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Maintenance;
using Galtaro.Data.Dto.Payments;
using Galtaro.Data.Dto.Shared;
using Galtaro.Data.Dto.Taxes;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Events;

namespace Galtaro.Api.Client.Serialization;

// The camelCase policy changes only the JSON names: a property such as TaxAuthorityId is written
// and read as "taxAuthorityId". Most DTOs are registered twice, once alone and once as List<T>, so
// that both single-item and list payloads resolve through this context.
// EmployeeCommissionAssignmentDto, EventTypeColorApplyResultDto, OrderTypeMaintenanceDto,
// OrderTypeMaintenanceOptionsDto and EntitySkillAssignmentDto are registered only as single
// objects, so this context has no metadata for a List of any of them. PaymentMethodAdminDto is
// written with its full namespace, which binds it to the Payments type whatever the imported
// namespaces contain. A new DTO must be added here before the client can serialize it through this
// context.
[JsonSourceGenerationOptions(
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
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
[JsonSerializable(typeof(Galtaro.Data.Dto.Payments.PaymentMethodAdminDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Payments.PaymentMethodAdminDto>))]
[JsonSerializable(typeof(SkillDto))]
[JsonSerializable(typeof(List<SkillDto>))]
[JsonSerializable(typeof(EntitySkillDto))]
[JsonSerializable(typeof(List<EntitySkillDto>))]
[JsonSerializable(typeof(EntitySkillAssignmentDto))]
public partial class LookupAdminJsonContext : JsonSerializerContext
{
}
