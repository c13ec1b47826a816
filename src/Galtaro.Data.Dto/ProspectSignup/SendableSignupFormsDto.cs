using System;
using System.Collections.Generic;

namespace Galtaro.Data.Dto.ProspectSignup
{
    /// <summary>
    /// Answers "may this tenant text a sign-in link?" — whether the messaging number
    /// allows later messages, the tenant's enabled forms and a pre-filled body.
    /// </summary>
    public class SendableSignupFormsDto
    {
        public bool CanText { get; set; }

        /// <summary>
        /// Tenant's enabled forms, in default-first then signup order.
        /// </summary>
        public List<SendableSignupFormDto> Forms { get; set; } = new();

        /// <summary>
        /// Body pre-filled into the message box, with the tenant's business name,
        /// default form slug and opt-out notice already substituted.
        /// </summary>
        public string DefaultTextBody { get; set; } = string.Empty;
    }

    /// <summary>
    /// One enabled signup page a sales user may text.
    /// </summary>
    public class SendableSignupFormDto
    {
        public string Id { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
    }

    /// <summary>
    /// Sales user's request to text one signup link to a contact.
    /// </summary>
    public class SendSignupLinkTextRequestDto
    {
        /// <summary>
        /// Lead entity the new contact should be filed under.
        /// </summary>
        public int EntityId { get; set; }

        /// <summary>
        /// Contact to text. Its mobile number is the only recipient.
        /// </summary>
        public int ContactId { get; set; }

        /// <summary>
        /// Tenant form slug to issue the link for.
        /// </summary>
        public string FormId { get; set; } = string.Empty;

        /// <summary>
        /// Optional replacement body. Must keep the {link} placeholder.
        /// </summary>
        public string Body { get; set; }
    }

    /// <summary>
    /// Outcome of texting a signup link.
    /// </summary>
    public class SendSignupLinkResultDto
    {
        public bool Sent { get; set; }
        public string Message { get; set; }

        /// <summary>
        /// Absolute signup URL included in the text.
        /// </summary>
        public string Url { get; set; }

        public DateTime? ExpiresTimeUtc { get; set; }
    }

    /// <summary>
    /// Plain customer labels for the standard template fields.
    /// </summary>
    public static class SignupFieldLabels
    {
        public static string Standard(SignupFieldEnum field)
        {
            return field switch
            {
                SignupFieldEnum.Name => "First and last name",
                SignupFieldEnum.MobilePhone => "Mobile phone",
                SignupFieldEnum.TextConsent => "I agree to receive text messages",
                SignupFieldEnum.Email => "Email",
                SignupFieldEnum.Address => "Service address",
                SignupFieldEnum.HowHeard => "How did you hear about us?",
                SignupFieldEnum.Interest => "What are you interested in?",
                SignupFieldEnum.BestTimeToReach => "Best time to reach you",
                SignupFieldEnum.Notes => "Notes or comments",
                _ => field.ToString()
            };
        }

        /// <summary>
        /// The business name is concatenated as given. A null name leaves the sentence reading
        /// "from  about" with a double space.
        /// </summary>
        public static string StandardTextConsent(string businessName)
        {
            return "I agree to receive text messages from " + businessName
                + " about my service. Message and data rates may apply. Reply STOP to opt out.";
        }
    }
}
