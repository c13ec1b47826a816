/*
 * Holds one signup form's settings as plain properties. Every list starts empty rather than null,
 * and Fields and CustomQuestions hold SignupFieldSettingDto and SignupCustomQuestionDto entries.
 */
namespace Galtaro.Data.Dto.ProspectSignup;

/// <summary>
/// One signup form of a tenant: its texts, links, fields and custom questions.
/// </summary>
public class SignupFormDto
{
    /// <summary>
    /// A string id that defaults to empty, unlike the int ids of most other DTOs here.
    /// </summary>
    public string Id { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public bool IsActive { get; set; }
    public string? Heading { get; set; }
    public string? IntroText { get; set; }
    public string? ThankYouText { get; set; }
    public string? TextConsentWording { get; set; }
    public int PersonalLinkExpiryDays { get; set; }
    public bool SharedLinkEnabled { get; set; }
    public List<int> HowHeardPromotionIds { get; set; } = new();
    public List<int> TagIds { get; set; } = new();
    public int CompanyId { get; set; }
    public List<string> NotifyEmails { get; set; } = new();
    /// <summary>
    /// Nothing here enforces one entry per SignupFieldEnum value; the list may hold any subset, in
    /// any order.
    /// </summary>
    public List<SignupFieldSettingDto> Fields { get; set; } = new();
    public List<SignupCustomQuestionDto> CustomQuestions { get; set; } = new();
}
