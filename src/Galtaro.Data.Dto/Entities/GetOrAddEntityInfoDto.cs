/*
 * Flat set of name, address, phone and email fields under a CompanyId, plus Source and Promotion
 * text. Every string starts empty rather than null.
 */
namespace Galtaro.Data.Dto.Entities;

public class GetOrAddEntityInfoDto {
	public int CompanyId { get; set; }
	public string FirstName { get; set; } = string.Empty;
	public string LastName { get; set; } = string.Empty;
	public string Address { get; set; } = string.Empty;
	public string SubStreet { get; set; } = string.Empty;
	public string City { get; set; } = string.Empty;
	public string State { get; set; } = string.Empty;
	public string Zip { get; set; } = string.Empty;
	public string PhoneNumber { get; set; } = string.Empty;
	public string Mobile { get; set; } = string.Empty;
	public string EmailAddress { get; set; } = string.Empty;
	public string Source { get; set; } = string.Empty;
	public string Promotion { get; set; } = string.Empty;
	/// <summary>
	/// Nullable, so besides true and false it can hold no value at all.
	/// </summary>
	public bool? ContactMe { get; set; }
}
