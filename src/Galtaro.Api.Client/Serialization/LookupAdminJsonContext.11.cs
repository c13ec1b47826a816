/*
 * Source-generated System.Text.Json context that gives compile-time serialization metadata for the
 * admin lookup and maintenance DTOs, so the API client can read and write them without runtime
 * reflection. Each attribute registers one root type, and most DTOs are registered both alone and
 * as List<T>. That way a single record and a whole lookup table can each be handled through their
 * own generated type info. Callers pass that type info from the context's Default instance to
 * JsonSerializer instead of relying on reflection-based options.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Maintenance;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Payments;
using Galtaro.Data.Dto.Shared;
using Galtaro.Data.Dto.Taxes;

namespace Galtaro.Api.Client.Serialization;

// The options apply to every registered type. CamelCase changes only the first letter of each
// property name, so a property such as TaxAuthorityId is written and read as "taxAuthorityId".
// Default generation mode emits both metadata and fast-path serialization code. Only the listed
// roots get a typed property on the context, though types reached through their properties are
// generated as well. A List of a type registered only alone, such as
// EmployeeCommissionAssignmentDto or EntitySkillAssignmentDto, has no entry of its own. The Events
// DTOs are written fully qualified because their namespace is not imported above.
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, GenerationMode = JsonSourceGenerationMode.Default)]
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
[JsonSerializable(typeof(Galtaro.Data.Dto.Events.EventColorAssignmentDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Events.EventColorAssignmentDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Events.EventTypeColorApplyResultDto))]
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
public partial class LookupAdminJsonContext : JsonSerializerContext;
