/*
 * A signup submission summary with UTC timestamp, status, form name, answer lines and matches,
 * plus a request carrying only an entity id.
 */
namespace Galtaro.Data.Dto.ProspectSignup;

public class SignupSubmissionDto
{
	public int Id { get; set; }
	public DateTime SubmittedTimeUtc { get; set; }
	public SignupSubmissionStatus Status { get; set; }
	public string FormName { get; set; } = string.Empty;
	public string Name { get; set; } = string.Empty;
	public List<SignupAnswerLineDto> Lines { get; set; } = [];
	public List<SignupMatchDto> Matches { get; set; } = [];
}

public class ApplySignupSubmissionRequestDto
{
	public int EntityId { get; set; }
}
