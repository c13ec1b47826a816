/*
 * Shapes used to set up a battery plan: ProcessDto bundles an entity's name, address, contacts and
 * pets; ConfigureBatteryPlanDto carries the choices made for one plan;
 * ConfigureBatteryPlanOptionsDto supplies the lookup lists and defaults a form starts from;
 * ContinuationOfBatteryPlanDto describes an earlier plan that a new one may continue.
 */
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Shared;

namespace Galtaro.Data.Dto.PetContainment;

/// <summary>
/// Record with init-only properties; each collection and the address start as new empty instances.
/// </summary>
public sealed record ProcessDto
{
    public int EntityId { get; init; }
    public string Name { get; init; } = string.Empty;
    public EntityAddressDto Address { get; init; } = new EntityAddressDto();
    public List<EntityContactDto> Contacts { get; init; } = new List<EntityContactDto>();
    public List<PetLiteDto> Pets { get; init; } = new List<PetLiteDto>();
}

public class ConfigureBatteryPlanDto
{
    public int DeliveryMethodId { get; set; }
    public int RenewalTypeId { get; set; }

    /// <summary>The pet being protected.</summary>
    public PetLiteDto? Pet { get; set; }
    public int ContinuationOfId { get; set; }
    public SendMethodDto? SendMethod { get; set; }
    public bool GiveFirstNow { get; set; }
    public bool SetFirstToReminderSent { get; set; }
    /// <summary>
    /// DateTime rather than DateOnly, unlike the continuation dates, so a time part may be present.
    /// </summary>
    public DateTime? StartDate { get; set; }
}

public class ConfigureBatteryPlanOptionsDto
{
    public List<NamedLookupDto> DeliveryMethods { get; set; } = [];
    /// <summary>
    /// Both default ids fall back to 1 when not assigned.
    /// </summary>
    public int DefaultDeliveryMethodId { get; set; } = 1;
    public int DefaultRenewTypeId { get; set; } = 1;
    public List<SendMethodDto> SendMethods { get; set; } = [];
    public int DefaultSendMethodId { get; set; }
    public bool DefaultGiveFirstBattery { get; set; }
    public DateTime? DefaultStartDate { get; set; }
    /// <summary>
    /// Nullable, unlike DeliveryMethods and SendMethods, which start as empty lists.
    /// </summary>
    public List<ContinuationOfBatteryPlanDto>? ContinuationOf { get; set; }
    public ContinuationOfBatteryPlanDto? ContinuedPlan { get; set; }

    /// <summary>
    /// The active battery-plan pets offered by the Pet picker. Lite rows; the submit path
    /// re-hydrates each by id (like ProductDetailDto) before configuring the plan.
    /// </summary>
    public List<PetLiteDto>? Pets { get; set; }
}

public class ContinuationOfBatteryPlanDto
{
    public int OrderItemId { get; set; }
    public int PetId { get; set; }
    public string PetName { get; set; } = string.Empty;
    public DateOnly StartDate { get; set; }
    public DateOnly EndDate { get; set; }
    public string SKU { get; set; } = string.Empty;
    public int ShipmentFrequencyMonths { get; set; }
    public DateOnly SuggestedStartDate { get; set; }
}
