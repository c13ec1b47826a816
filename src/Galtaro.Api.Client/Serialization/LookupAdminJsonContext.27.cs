/*
 * Supplies System.Text.Json with build-time serialization metadata for the lookup and maintenance
 * admin DTOs that the API client sends and receives. Each registered type gets a generated
 * JsonTypeInfo on this context, and callers pass it to JsonSerializer in place of reflection-based
 * metadata. Naming is set once for the whole context, so every registered DTO writes a C# property
 * such as TaxRate as "taxRate" in JSON.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.Maintenance;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Payments;
using Galtaro.Data.Dto.Shared;
using Galtaro.Data.Dto.Taxes;

namespace Galtaro.Api.Client.Serialization;

// The source generator fills in the rest of this partial class from these attributes. It produces
// metadata for the listed types and for the types their properties reach, and this context finds
// no metadata for any other type. Most DTOs are listed both alone and as List<T>, so a single
// record or a whole lookup table can be read. EmployeeCommissionAssignmentDto,
// EventTypeColorApplyResultDto, OrderTypeMaintenanceDto, OrderTypeMaintenanceOptionsDto and
// EntitySkillAssignmentDto appear only alone, so a list of any of them needs its own List entry
// here. Renaming a DTO property changes its camel-case JSON name, so the server side must change
// with it.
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
public partial class LookupAdminJsonContext : JsonSerializerContext;
