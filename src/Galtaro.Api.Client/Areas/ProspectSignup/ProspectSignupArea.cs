using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.ProspectSignup;

namespace Galtaro.Api.Client.Areas.ProspectSignup
{
    /// <summary>
    /// Managed client for the Prospect Sign-Up controller.
    /// </summary>
    public class ProspectSignupArea : GaltaroTenantAreaBase
    {
        /// <summary>
        /// Routes for this area sit under "prospect-signup"; every call below may yield null, as
        /// the nullable return types allow.
        /// </summary>
        public ProspectSignupArea(IAuthenticatedWebClient client)
            : base(client, "prospect-signup")
        {
        }

        /// <summary>Admin: the feature settings for the tenant's own form.</summary>
        public async Task<ProspectSignupAdminSettingsDto?> GetSettingsAsync()
        {
            return await GetAsync<ProspectSignupAdminSettingsDto?>("settings");
        }

        /// <summary>
        /// Admin: the option lists for the settings comboboxes.
        /// </summary>
        public async Task<ProspectSignupAdminOptionsDto?> GetOptionsAsync()
        {
            return await GetAsync<ProspectSignupAdminOptionsDto?>("options");
        }

        /// <summary>Admin: save the feature settings; returns the saved document.</summary>
        public async Task<ProspectSignupAdminSettingsDto?> SaveSettingsAsync(
            ProspectSignupAdminSettingsDto settings)
        {
            // PUT replaces the whole settings document, so fields left out of the DTO are sent as
            // their defaults rather than kept.
            return await PutAsync<ProspectSignupAdminSettingsDto?>("settings", settings);
        }

        #region Personal links

        /// <summary>The sendable signup forms.</summary>
        public async Task<SendableSignupFormsDto?> GetSendableFormsAsync()
        {
            return await GetAsync<SendableSignupFormsDto?>("personal-links/forms");
        }

        /// <summary>Create a personal invite link for a record.</summary>
        public async Task<PersonalSignupLinkDto?> CreatePersonalLinkAsync(string formId, int entityId)
        {
            // The form id and record id travel in the body; only the shared-link route below puts
            // a form id into the path.
            return await PostAsync<PersonalSignupLinkDto?>("personal-links",
                new CreatePersonalSignupLinkRequestDto { FormId = formId, EntityId = entityId });
        }

        /// <summary>
        /// Create a personal invite link and text it to the record.
        /// </summary>
        public async Task<SendSignupLinkResultDto?> TextPersonalLinkAsync(SendSignupLinkTextRequestDto request)
        {
            // This creates a link and sends the text in one call, so a retry may create and send a
            // second link.
            return await PostAsync<SendSignupLinkResultDto?>("personal-links/text", request);
        }
        #endregion

        #region Submission review

        /// <summary>Admin: pending signups awaiting review.</summary>
        public async Task<List<SignupSubmissionDto>?> GetPendingSubmissionsAsync()
        {
            return await GetAsync<List<SignupSubmissionDto>?>("review");
        }

        /// <summary>Apply a submission onto the chosen Company or Individual.</summary>
        public async Task<SignupSubmissionResultDto?> ApplySubmissionAsync(int submissionId, int entityId)
        {
            // The target record goes in the body, while the submission id is in the path.
            return await PostAsync<SignupSubmissionResultDto?>($"review/{submissionId}/apply",
                new ApplySignupSubmissionRequestDto { EntityId = entityId });
        }

        /// <summary>Create a brand-new record from a submission.</summary>
        public async Task<SignupSubmissionResultDto?> CreateFromSubmissionAsync(int submissionId)
        {
            return await PostAsync<SignupSubmissionResultDto?>($"review/{submissionId}/create");
        }

        /// <summary>Discard a pending submission.</summary>
        public async Task<SignupSubmissionResultDto?> DiscardSubmissionAsync(int submissionId)
        {
            return await PostAsync<SignupSubmissionResultDto?>($"review/{submissionId}/discard");
        }

        /// <summary>
        /// Generate (or regenerate) the shared link for a form and return the refreshed settings.
        /// </summary>
        public async Task<ProspectSignupAdminSettingsDto?> RegenerateSharedLinkAsync(string formId)
        {
            // The form id is escaped because it is a free string placed in the path; a '/' or '?'
            // in it would otherwise change the route.
            return await PostAsync<ProspectSignupAdminSettingsDto?>(
                $"forms/{Uri.EscapeDataString(formId)}/shared-link/regenerate");
        }
        #endregion
    }
}
