/*
 * Wraps the signup form list, which starts empty rather than null.
 */
namespace Galtaro.Data.Dto.ProspectSignup;

public class ProspectSignupCapabilityPayloadDto
{
	public List<SignupFormDto> Forms { get; set; } = [];
}
