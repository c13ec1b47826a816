/*
 * Describes a public signup page: a link status and a business name, then an optional form
 * definition and optional prefill values. The form definition carries a heading, optional intro
 * text, fields, consent wording, how-heard choices and questions.
 */
namespace Galtaro.Data.Dto.ProspectSignup;

public class PublicSignupPageDto
{
	public PublicSignupLinkStatus Status { get; set; }
	public string BusinessName { get; set; } = string.Empty;
	/// <summary>
	/// Nullable, so a page can carry a status and business name without any form.
	/// </summary>
	public PublicSignupFormDto? Form { get; set; }
	public PublicSignupValuesDto? Prefill { get; set; }
}

public class PublicSignupFormDto
{
	public string Heading { get; set; } = string.Empty;
	public string? IntroText { get; set; }
	public List<PublicSignupFieldDto> Fields { get; set; } = [];
	public string TextConsentWording { get; set; } = string.Empty;
	public List<PublicSignupChoiceDto> HowHeardChoices { get; set; } = [];
	public List<PublicSignupQuestionDto> Questions { get; set; } = [];
}

public class PublicSignupChoiceDto
{
	public int Id { get; set; }
	public string Name { get; set; } = string.Empty;
}

public class PublicSignupValuesDto
{
	public string? FirstName { get; set; }
	public string? LastName { get; set; }
	public string? MobilePhone { get; set; }
	public bool TextConsent { get; set; }
	public string? Email { get; set; }
	public string? Street { get; set; }
	public string? SubStreet { get; set; }
	public string? City { get; set; }
	public string? State { get; set; }
	public string? PostalCode { get; set; }
	/// <summary>
	/// A non-nullable int, so when no value is set it is 0 rather than null.
	/// </summary>
	public int HowHeardPromotionId { get; set; }
	public string? Interest { get; set; }
	public string? BestTimeToReach { get; set; }
	public string? Notes { get; set; }
	public string? Website { get; set; }
	public string? CaptchaToken { get; set; }
	/// <summary>
	/// Answers keyed by string, starting empty rather than null.
	/// </summary>
	public Dictionary<string, string> Answers { get; set; } = [];
}
