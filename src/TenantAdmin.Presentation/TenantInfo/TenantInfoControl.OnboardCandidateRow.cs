/*
 * Wraps an onboarding candidate as a list row whose display name is fixed at construction, with a
 * settable selection flag and a labelled file-as text shown only when the candidate has one.
 */
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.TenantAdmin;
using Galtaro.Shell.Services.CustomControl;

namespace TenantAdmin.Presentation.TenantInfo;

public sealed partial class TenantInfoControl : UserControl, IClosableControl
{
    // ---------------------------------------------------------------
    // Onboarding candidate row
    // ---------------------------------------------------------------

    private sealed class OnboardCandidateRow
    {
        public OnboardCandidateRow(GlobalUserCandidateDto candidate)
        {
            Candidate = candidate;
            // Computed once here, so later edits to the candidate's fields do not change the row's
            // name.
            DisplayName = TenantInfoControl.DisplayNameFor(candidate);
        }

        public GlobalUserCandidateDto Candidate { get; }

        public string DisplayName { get; }

        public bool IsSelected { get; set; }

        public bool HasTenantFileAs => !string.IsNullOrWhiteSpace(Candidate.TenantFileAs);

        public string TenantFileAsDisplay
        {
            get
            {
                // Whitespace-only values count as absent, so "  " gives an empty string, not a
                // bare label.
                if (!HasTenantFileAs)
                {
                    return string.Empty;
                }
                return "In Uno as: " + Candidate.TenantFileAs;
            }
        }
    }
}
