/*
 * Holds the settings for a LeadPerfection integration: four login strings for that service, and
 * integer ids that tie imported data to local records such as a company, entity tags, contact
 * types, custom fields, an event type and event roles. Ids that are never set stay 0.
 */
namespace Galtaro.Data.Dto.LeadPerfection;

public class LeadPerfectionCapabilityPayloadDto
{
	public string AppKey { get; set; } = string.Empty;
	public string UserName { get; set; } = string.Empty;
	public string Password { get; set; } = string.Empty;
	public string ClientId { get; set; } = string.Empty;
	public int CompanyId { get; set; }
	public int CustomerEntityTagId { get; set; }
	public int EmployeeEntityTagId { get; set; }
	public int PromotionId { get; set; }
	public int PhoneNumberContactTypeId { get; set; }
	public int MobileContactTypeId { get; set; }
	public int EmailContactTypeId { get; set; }
	public int SourceCustomFieldId { get; set; }
	public int EventTypeId { get; set; }
	public int SetterEventRoleId { get; set; }
	public int PromoterEventRoleId { get; set; }
	public int LeadPefectionCustomFieldId { get; set; }
}
