/*
 * Provides compile-time JSON metadata for the admin lookup and maintenance DTOs, so
 * System.Text.Json can serialize and deserialize them without runtime reflection. The source
 * generator fills in this partial class with a JsonTypeInfo for each registered type and for the
 * types its properties reach. Callers pass the generated members, such as the Default instance's
 * properties, to JsonSerializer. Each DTO that travels as a collection is registered both as
 * List<T> and as T, while a few appear only as single objects. Examples are
 * EventTypeColorApplyResultDto, EntitySkillAssignmentDto and OrderTypeMaintenanceOptionsDto.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.Shared;
using Galtaro.Data.Dto.Maintenance;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Payments;
using Galtaro.Data.Dto.Taxes;

namespace Galtaro.Api.Client.Serialization;

// These options apply only when serializing through this context's generated instances. They do
// not change settings passed in a separate JsonSerializerOptions. CamelCase turns a property such
// as PostalCode into the JSON key "postalCode", and deserialization matches on those camel-cased
// keys. WriteIndented false keeps the output on one line with no extra whitespace. Default mode
// lets the generator emit both metadata and fast-path serialization code. A root type that is not
// listed here gets no generated property, and asking this context for its metadata by type yields
// null. Each new DTO, or a List<T> of it, must therefore be added as its own attribute.
[JsonSourceGenerationOptions(
	PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
	WriteIndented = false,
	GenerationMode = JsonSourceGenerationMode.Default)]
[JsonSerializable(typeof(List<EventColorAssignmentDto>))]
[JsonSerializable(typeof(List<BatteryShippingTierAdminDto>))]
[JsonSerializable(typeof(List<CountyAdminDto>))]
[JsonSerializable(typeof(List<DescribedLookupDto>))]
[JsonSerializable(typeof(List<EntitySkillDto>))]
[JsonSerializable(typeof(List<EntityTagAdminDto>))]
[JsonSerializable(typeof(List<EventFlexibilityAdminDto>))]
[JsonSerializable(typeof(List<EventItemAdminDto>))]
[JsonSerializable(typeof(List<EventPlanAdminDto>))]
[JsonSerializable(typeof(List<EventPlanItemAdminDto>))]
[JsonSerializable(typeof(List<EventRoleAdminDto>))]
[JsonSerializable(typeof(List<EventRoleOrderRoleAdminDto>))]
[JsonSerializable(typeof(List<EventStatusGroupAdminDto>))]
[JsonSerializable(typeof(List<OrderTermAdminDto>))]
[JsonSerializable(typeof(List<PostalCodeAdminDto>))]
[JsonSerializable(typeof(List<PostalCodeLocationAdminDto>))]
[JsonSerializable(typeof(List<PriceMultiplierAdminDto>))]
[JsonSerializable(typeof(List<ProductFilterAdminDto>))]
[JsonSerializable(typeof(List<RelationshipTypeAdminDto>))]
[JsonSerializable(typeof(List<ScheduleGroupAdminDto>))]
[JsonSerializable(typeof(List<ScheduleGroupPostalCodeDto>))]
[JsonSerializable(typeof(List<SkillDto>))]
[JsonSerializable(typeof(List<SourceAdminDto>))]
[JsonSerializable(typeof(List<CommissionDto>))]
[JsonSerializable(typeof(List<CommissionTypeDto>))]
[JsonSerializable(typeof(List<EmployeeCommissionDto>))]
[JsonSerializable(typeof(List<EntityValueSourceDto>))]
[JsonSerializable(typeof(List<OrderRoleAdminDto>))]
[JsonSerializable(typeof(List<OrderTypeRoleAssignmentDto>))]
[JsonSerializable(typeof(List<ReturnReasonDto>))]
[JsonSerializable(typeof(List<PaymentMethodAdminDto>))]
[JsonSerializable(typeof(List<NamedLookupDto>))]
[JsonSerializable(typeof(List<TaxAuthorityDto>))]
[JsonSerializable(typeof(EventColorAssignmentDto))]
[JsonSerializable(typeof(EventTypeColorApplyResultDto))]
[JsonSerializable(typeof(BatteryShippingTierAdminDto))]
[JsonSerializable(typeof(CountyAdminDto))]
[JsonSerializable(typeof(DescribedLookupDto))]
[JsonSerializable(typeof(EntitySkillAssignmentDto))]
[JsonSerializable(typeof(EntitySkillDto))]
[JsonSerializable(typeof(EntityTagAdminDto))]
[JsonSerializable(typeof(EventFlexibilityAdminDto))]
[JsonSerializable(typeof(EventItemAdminDto))]
[JsonSerializable(typeof(EventPlanAdminDto))]
[JsonSerializable(typeof(EventPlanItemAdminDto))]
[JsonSerializable(typeof(EventRoleAdminDto))]
[JsonSerializable(typeof(EventRoleOrderRoleAdminDto))]
[JsonSerializable(typeof(EventStatusGroupAdminDto))]
[JsonSerializable(typeof(OrderTermAdminDto))]
[JsonSerializable(typeof(PostalCodeAdminDto))]
[JsonSerializable(typeof(PostalCodeLocationAdminDto))]
[JsonSerializable(typeof(PriceMultiplierAdminDto))]
[JsonSerializable(typeof(ProductFilterAdminDto))]
[JsonSerializable(typeof(RelationshipTypeAdminDto))]
[JsonSerializable(typeof(ScheduleGroupAdminDto))]
[JsonSerializable(typeof(ScheduleGroupPostalCodeDto))]
[JsonSerializable(typeof(SkillDto))]
[JsonSerializable(typeof(SourceAdminDto))]
[JsonSerializable(typeof(CommissionDto))]
[JsonSerializable(typeof(CommissionTypeDto))]
[JsonSerializable(typeof(EmployeeCommissionAssignmentDto))]
[JsonSerializable(typeof(EmployeeCommissionDto))]
[JsonSerializable(typeof(EntityValueSourceDto))]
[JsonSerializable(typeof(OrderRoleAdminDto))]
[JsonSerializable(typeof(OrderTypeMaintenanceDto))]
[JsonSerializable(typeof(OrderTypeMaintenanceOptionsDto))]
[JsonSerializable(typeof(OrderTypeRoleAssignmentDto))]
[JsonSerializable(typeof(ReturnReasonDto))]
[JsonSerializable(typeof(PaymentMethodAdminDto))]
[JsonSerializable(typeof(NamedLookupDto))]
[JsonSerializable(typeof(TaxAuthorityDto))]
public partial class LookupAdminJsonContext : JsonSerializerContext;
