using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using Galtaro.Data.Dto.Ai;
namespace Galtaro.Shell.Presentation.Ai;
public sealed partial class AiSessionsDialog : ContentDialog
{
    /// <summary>How the list is framed. One implementation, two faces.</summary>
    public enum Mode
    {
        /// <summary>Your own conversations. The user resumes or replays one.</summary>
        History,

        /// <summary>This month's sessions with Xander and the credits each one used.</summary>
        Usage,
    }

    /// <summary>What the user asked to do with the chosen session.</summary>
    public enum Action
    {
        Resume,
        Replay,
    }

    /// <summary>Which session the user picked; null when they closed the dialog.</summary>
    public Guid? Chosen { get; private set; }

    /// <summary>What they asked to do with it.</summary>
    public Action ChosenAction { get; private set; }

    public AiSessionsDialog(Mode mode, List<AiSessionSummaryDto> sessions, AiPanelUsageDto usage, Guid? current)
    {
        InitializeComponent();

        var mineOnly = mode == Mode.History;
        Title = mode == Mode.History ? "Your sessions with Xander" : "AI usage this month";

        // Usage mode keeps every user's sessions; only History filters to the user's own. The
        // empty message follows whichever list is shown.
        var shown = mineOnly ? sessions.Where(s => s.IsMine).ToList() : sessions;
        SessionList.ItemsSource = shown.Select(s => new Row(s, mode, current)).ToList();
        EmptyText.Visibility = shown.Count == 0 ? Visibility.Visible : Visibility.Collapsed;

        SummaryText.Text = mode == Mode.History
            ? "Resume picks a conversation up where you left off. Replay plays it back without using credits."
            : usage is { HasPlan: true }
                ? $"{usage.CreditsUsed:N0} of {usage.CreditsTotal:N0} credits used this month ({usage.CreditsRemaining:N0} left), across all AI features. Sessions below are this month's conversations with Xander."
                : "This month's conversations with Xander and the credits each used.";
    }

    private void Resume_Click(object sender, RoutedEventArgs e) => Choose(sender, Action.Resume);

    private void Replay_Click(object sender, RoutedEventArgs e) => Choose(sender, Action.Replay);

    private void Choose(object sender, Action action)
    {
        // Both buttons carry the row's Id in Tag; a sender without a Guid tag leaves Chosen null,
        // so the caller sees the same result as a plain close.
        if ((sender as FrameworkElement)?.Tag is not Guid id)
        {
            return;
        }
        Chosen = id;
        ChosenAction = action;
        // Hide closes the dialog with the chosen session recorded; Chosen is set before it so the
        // caller reads it after the dialog returns.
        Hide();
    }

    /// <summary>One conversation in the list, already worked out for display.</summary>
    public sealed class Row
    {
        public Row(AiSessionSummaryDto s, Mode mode, Guid? current)
        {
            Id = s.Id;
            Title = s.Title ?? (s.IsMine ? "Untitled conversation" : "Another user's session");
            // Dims the title when it is a placeholder, so readers can tell it from a real one.
            TitleOpacity = s.Title == null ? 0.7 : 1;

            const string dot = " · ";
            string?[] parts =
            {
                s.UserName,
                s.LastActivityTime.ToLocalTime().ToString("MMM d, h:mm tt"),
                $"{s.Credits:N0} credit{(s.Credits == 1 ? "" : "s")}",
                s.IsMine ? $"{s.Runs} exchange{(s.Runs == 1 ? "" : "s")}" : null,
                s.Id == current ? "open now" : null,
            };
            // Empty and null parts drop out, so a colleague's row has no exchange count and the
            // separator never doubles or trails.
            Detail = string.Join(dot, parts.Where(p => !string.IsNullOrEmpty(p)));

            // Colleagues' sessions are read-only.
            ActionsVisibility = mode == Mode.History && s.IsMine ? Visibility.Visible : Visibility.Collapsed;
            // The open session can still be replayed but not resumed, since it is already the live
            // conversation.
            CanResume = s.Id != current;
        }

        public Guid Id { get; }
        public string Title { get; }
        public double TitleOpacity { get; }
        public string Detail { get; }
        public Visibility ActionsVisibility { get; }
        public bool CanResume { get; }
    }
}
