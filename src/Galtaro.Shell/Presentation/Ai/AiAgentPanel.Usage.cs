/*
 * Builds the panel's usage bar and access notice in code, and handles the session-list and
 * buy-credits actions. Tapping the usage bar calls openSessions in Usage mode, which loads the
 * sessions (and usage figures in that mode) and shows AiSessionsDialog. It then replays or resumes
 * the chosen session through _sessions. onBuyCredits fetches a purchase link and opens it in the
 * system browser. Load failures in either flow are reported in StatusText rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Windows.System;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Ai;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Ai;
using Uri = System.Uri;

namespace Galtaro.Shell.Presentation.Ai;

public sealed partial class AiAgentPanel : UserControl
{
    Border createUsageBar()
    {
        var usageIcon = new FontIcon
        {
            FontFamily = (FontFamily)Application.Current.Resources["SymbolThemeFontFamily"],
        };

        UsageText = new TextBlock
        {
            Style = (Style)Application.Current.Resources["GaltaroCaptionTextStyle"],
        };
        // Column 1 is the star-sized column, so the text fills the space left after the auto-sized
        // icon in column 0.
        Grid.SetColumn(UsageText, 1);
        AutomationProperties.SetAutomationId(UsageText, "AiUsageText");

        var usageBar = new Border
        {
            BorderBrush = (Brush)Application.Current.Resources["DividerStrokeColorDefaultBrush"],
            Child = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition(),
                },
                Children = { usageIcon, UsageText },
            },
        };
        // Places the bar in row 6 of the parent grid that receives it.
        Grid.SetRow(usageBar, 6);
        ToolTipService.SetToolTip(usageBar, "See this month's sessions and their credits");
        // The task is discarded so the tap handler returns at once while the dialog flow runs.
        usageBar.Tapped += (_, _) => _ = openSessions(AiSessionsDialog.Mode.Usage);

        return usageBar;
    }

    Border createAccessNotice()
    {
        var accessIcon = new FontIcon
        {
            FontFamily = (FontFamily)Application.Current.Resources["SymbolThemeFontFamily"],
        };

        AccessTitle = new TextBlock();
        AutomationProperties.SetAutomationId(AccessTitle, "AiAccessTitle");

        AccessMessage = new TextBlock();
        AutomationProperties.SetAutomationId(AccessMessage, "AiAccessMessage");

        SeeHowButton = new Button
        {
            Style = (Style)Application.Current.Resources["AccentButtonStyle"],
        };
        AutomationProperties.SetAutomationId(SeeHowButton, "AiSeeHowItWorksButton");
        SeeHowButton.Click += SeeHow_Click;

        AccessNotice = new Border
        {
            Background = (Brush)Application.Current.Resources["ApplicationPageBackgroundThemeBrush"],
            Child = new StackPanel
            {
                Children = { accessIcon, AccessTitle, AccessMessage, SeeHowButton },
            },
        };
        Grid.SetRow(AccessNotice, 1);
        // Spans rows 1 through 6, the same range the usage bar's row 6 falls in.
        Grid.SetRowSpan(AccessNotice, 6);
        AutomationProperties.SetAutomationId(AccessNotice, "AiAccessNotice");

        return AccessNotice;
    }

    async Task openSessions(AiSessionsDialog.Mode mode)
    {
        // Without a session manager the chosen session could not be replayed or resumed, so the
        // dialog is not shown at all.
        if (_sessions is null)
            return;

        var aiClient = ServiceLocator.GetService<IGaltaroClient>();
        // A busy current session blocks switching, so the list stays closed until it is idle.
        if (aiClient is null || _session?.IsBusy == true)
            return;

        List<AiSessionSummaryDto> sessions;
        AiPanelUsageDto? usage = null;
        try
        {
            sessions = await aiClient.GaltaroTenant.Ai.GetSessionsAsync();
            // Usage figures are fetched only in Usage mode; in other modes the dialog receives
            // null.
            if (mode == AiSessionsDialog.Mode.Usage)
                usage = await aiClient.GaltaroTenant.Ai.GetPanelUsageAsync(null);
        }
        catch (Exception)
        {
            // A failure in either request ends the flow with no dialog shown.
            StatusText.Text = "The session list could not be loaded.";
            return;
        }

        // The current session id is passed so the dialog knows which session is open now.
        var dialog = new AiSessionsDialog(mode, sessions, usage, _session?.SessionId)
        {
            XamlRoot = XamlRoot,
        };
        await dialog.ShowAsync();
        var chosen = dialog.Chosen;
        // Null means the dialog closed without a selection.
        if (chosen is null)
            return;

        if (dialog.ChosenAction == AiSessionsDialog.Action.Replay)
        {
            await _sessions.ReplayAsync(chosen.Value);
            return;
        }

        var loaded = await _sessions.ResumeAsync(chosen.Value);

        // ResumeAsync returns null when the session cannot be loaded, and that is reported here.
        if (loaded is null)
            StatusText.Text = "That session could not be opened.";
    }

    async void onBuyCredits()
    {
        var client = ServiceLocator.GetService<IGaltaroClient>();
        if (client is null)
            return;

        try
        {
            var buyLink = await client.GaltaroTenant.Ai.GetBuyLinkAsync();
            // A link that does not parse as an absolute URI is skipped with no message.
            if (Uri.TryCreate(buyLink, UriKind.Absolute, out var uri))
                await Launcher.LaunchUriAsync(uri);
        }
        catch (Exception)
        {
            // Any failure, whether fetching the link or launching it, shows this message.
            StatusText.Text = "Buying credits isn't set up for your company yet. Northwind support can add credits.";
        }
    }
}
