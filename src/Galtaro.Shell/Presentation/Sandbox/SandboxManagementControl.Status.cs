// Renders a sandbox status onto the page (the status load, extend and job
// poll call it): the status line, which actions apply, and the countdown to the expiry.
using Microsoft.UI.Xaml;
using Galtaro.Data.Dto.Sandbox;

namespace Galtaro.Shell.Presentation.Sandbox;

public sealed partial class SandboxManagementControl
{
    private void ApplySandboxStatus(SandboxStatusDto status)
    {
        var isUp = status.Exists && status.Status == SandboxStatusEnum.Up;
        SandboxStatusText.Text = !string.IsNullOrWhiteSpace(status.StatusMessage)
            ? status.StatusMessage
            : status.Exists ? status.Status.ToString() : "No sandbox";
        SandboxBusyRing.IsActive = false;

        // A sandbox that exists is extended or deleted; a new one is created only when there is none.
        SandboxProvisionButton.IsEnabled = !status.Exists;
        SandboxExtendButton.IsEnabled = isUp;
        SandboxDeleteButton.IsEnabled = status.Exists;

        _expiresAtUtc = isUp ? status.ExpiresAtUtc : null;
        if (_expiresAtUtc is not null)
        {
            SandboxCountdownPanel.Visibility = Visibility.Visible;
            UpdateCountdownText();
            _countdownTimer?.Start();
        }
        else
        {
            SandboxCountdownPanel.Visibility = Visibility.Collapsed;
            _countdownTimer?.Stop();
        }
    }
}
