/*
 * Pairs the signup form settings with shared link URLs keyed by string.
 */
namespace Galtaro.Data.Dto.ProspectSignup;

public class ProspectSignupAdminSettingsDto
{
	public ProspectSignupCapabilityPayloadDto Settings { get; set; } = new();
	public Dictionary<string, string> SharedLinkUrls { get; set; } = [];
}
