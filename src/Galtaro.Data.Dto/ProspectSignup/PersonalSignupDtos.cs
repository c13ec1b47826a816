/*
 * Request naming an entity and form, and the resulting link URL with its UTC expiry.
 */
namespace Galtaro.Data.Dto.ProspectSignup;

public class CreatePersonalSignupLinkRequestDto
{
	public int EntityId { get; set; }
	public string FormId { get; set; } = string.Empty;
}

public class PersonalSignupLinkDto
{
	public string Url { get; set; } = string.Empty;
	public DateTime ExpiresTimeUtc { get; set; }
}
