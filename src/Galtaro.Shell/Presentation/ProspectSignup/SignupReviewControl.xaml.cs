/*
 * Reviews pending prospect signups: it fetches them through the tenant client into a list, builds
 * a detail pane in code for the selected one, and lets the user apply it to a matched contact,
 * create a new contact from it, or discard it. LoadAsync rebuilds the list and picks a selection,
 * and Populate fills the pane and sets _current, which every action reads. Each action goes
 * through RunAsync, which uses _busy to ignore overlapping clicks and reloads the list afterwards.
 * Apply and discard each ask for confirmation first.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Uno.Extensions.Navigation.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.ProspectSignup;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.ProspectSignup;

// A signup a prospect filled in on one of your shared signup links.
// Signups that matched a contact land here, and none of them has been applied
// to anything: applying one is this person's call.

public sealed partial class SignupReviewControl : UserControl, Services.CustomControl.IClosableControl
{
    /// <summary>
    /// List item wrapping one submission DTO. Title falls back to "(no name)" for a null or blank
    /// name. The subtitle's count reads "1 match" for one and "0 matches" or "3 matches" otherwise.
    /// </summary>
    private sealed class Node(SignupSubmissionDto submission)
    {
        public SignupSubmissionDto Submission { get; } = submission;
        public string Title => !string.IsNullOrWhiteSpace(Submission.Name) ? Submission.Name : "(no name)";
        public string Subtitle =>
            $"{Submission.FormName}, {Submission.SubmittedTimeUtc.ToLocalTime():MMM d h:mm tt}, " +
            (Submission.Matches.Count == 1 ? "1 match" : $"{Submission.Matches.Count} matches");
    }

    private readonly Galtaro.Api.Client.Infrastructure.IGaltaroClient _client;
    private readonly ObservableCollection<Node> _nodes = new();

    public event System.EventHandler? CloseRequested;

    /// <summary>
    /// The node shown in the detail pane. It is null when the list is empty, and the action
    /// handlers then return without doing anything.
    /// </summary>
    private Node? _current;
    /// <summary>
    /// Set only by RunAsync, so a second action started while one is running is ignored.
    /// </summary>
    private bool _busy;

    public SignupReviewControl()
    {
        InitializeComponent();
        // Uses the navigation region's provider when there is one and otherwise the global
        // locator. GetRequiredService throws if the client isn't registered.
        _client = (Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider!)
            .GetRequiredService<Galtaro.Api.Client.Infrastructure.IGaltaroClient>();
        MasterDetail.CloseRequested += (_, _) => CloseRequested?.Invoke(this, EventArgs.Empty);
        SubmissionList.ItemsSource = _nodes;
        Loaded += OnLoaded;
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribes first so the initial load runs once, even if the control is loaded again.
        Loaded -= OnLoaded;
        await LoadAsync();
    }

    /// <summary>
    /// Passes the shown submission's Id so the same one stays selected after the refresh, if it is
    /// still pending.
    /// </summary>
    private async void Refresh_Click(object sender, RoutedEventArgs e) =>
        await LoadAsync(_current?.Submission.Id);

    /// <summary>
    /// A null result from the fetch counts as an empty list. The selection is the node whose Id
    /// equals keepSelectionId, or else the first node: with no Id given, or with Id 7 no longer
    /// returned, the first node is selected.
    /// </summary>
    private async System.Threading.Tasks.Task LoadAsync(int? keepSelectionId = null)
    {
        ListSpinner.IsActive = true;
        ErrorBar.IsOpen = false;
        try
        {
            var subs = await _client.GaltaroTenant.ProspectSignup.GetPendingSubmissionsAsync()
                       ?? new();
            _nodes.Clear();
            foreach (var s in subs)
                _nodes.Add(new Node(s));
            EmptyText.Visibility = _nodes.Count == 0 ? Visibility.Visible : Visibility.Collapsed;

            var keep = _nodes.FirstOrDefault(n => n.Submission.Id == keepSelectionId)
                       ?? _nodes.FirstOrDefault();
            if (keep is null)
                ShowNothing();
            else
            {
                // Selecting the node in the list and filling the pane keep the two in step.
                SubmissionList.SelectedItem = keep;
                Populate(keep);
            }
        }
        catch (Exception ex)
        {
            // If the fetch throws, the previous nodes are still in the list and the message is
            // shown.
            ShowError(ex.Message);
        }
        finally
        {
            // Turns the spinner off on success and on failure.
            ListSpinner.IsActive = false;
        }
    }

    private void SubmissionList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // The ReferenceEquals check skips rebuilding a pane that already shows this node. A
        // cleared selection is ignored, so the pane keeps its last content.
        if (SubmissionList.SelectedItem is Node n && !ReferenceEquals(n, _current))
            Populate(n);
    }

    private void ShowNothing()
    {
        // Clearing _current makes the apply, create and discard handlers no-ops until something is
        // populated.
        _current = null;
        DetailPanel.Visibility = Visibility.Collapsed;
        MasterDetail.ShowDetail(false);
        MasterDetail.SetHasSelection(false);
    }

    /// <summary>
    /// Rebuilds the whole pane for the node. Each host is cleared before rows are added, so
    /// switching selection doesn't stack rows.
    /// </summary>
    private void Populate(Node node)
    {
        _current = node;
        var sub = node.Submission;
        HeadingText.Text = $"{node.Title} filled in \"{sub.FormName}\"";
        SubmittedText.Text =
            $"Sent {sub.SubmittedTimeUtc.ToLocalTime():dddd, MMMM d 'at' h:mm tt} from the form's shared link.";

        // What they filled in, one question-and-answer row per line.
        LinesHost.Children.Clear();
        foreach (var l in sub.Lines)
        {
            var row = new Grid { ColumnSpacing = 12 };
            // Labels get a fixed 180-wide column, and answers take the remaining width.
            row.ColumnDefinitions.Add(new() { Width = new GridLength(180) });
            row.ColumnDefinitions.Add(new() { Width = new GridLength(1, GridUnitType.Star) });
            var label = new TextBlock
            {
                Text = l.Label,
                Opacity = 0.7,
                TextWrapping = TextWrapping.Wrap,
            };
            var value = new TextBlock
            {
                Text = l.Value,
                TextWrapping = TextWrapping.Wrap,
                IsTextSelectionEnabled = true,
            };
            Grid.SetColumn(value, 1);
            row.Children.Add(label);
            row.Children.Add(value);
            LinesHost.Children.Add(row);
        }

        MatchesHost.Children.Clear();
        // With no matches there are no apply buttons, so the note points to create or discard
        // instead.
        if (sub.Matches.Count == 0)
        {
            MatchesHost.Children.Add(new TextBlock
            {
                Text = "The contacts it matched have since changed or been made inactive. " +
                       "Create a new contact or discard it.",
                TextWrapping = TextWrapping.Wrap,
                Opacity = 0.8,
            });
        }

        foreach (var match in sub.Matches)
        {
            var label = new StackPanel { Spacing = 2 };
            label.Children.Add(new TextBlock
            {
                Text = match.Name,
                FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
                TextWrapping = TextWrapping.Wrap,
            });
            label.Children.Add(new TextBlock
            {
                Text = match.Reason,
                Opacity = 0.8,
                TextWrapping = TextWrapping.Wrap,
            });
            if (!string.IsNullOrWhiteSpace(match.Contacts))
            {
                label.Children.Add(new TextBlock
                {
                    Text = match.Contacts,
                    Opacity = 0.7,
                    FontSize = 12,
                    TextWrapping = TextWrapping.Wrap,
                });
            }

            var apply = new Button
            {
                Content = "Apply to this contact",
                VerticalAlignment = VerticalAlignment.Center,
            };
            // Each button captures its own match. ApplyAsync reads _current when it is clicked.
            apply.Click += async (_, _) => await ApplyAsync(match);

            var row = new Grid { ColumnSpacing = 12, Padding = new Thickness(12) };
            row.ColumnDefinitions.Add(new() { Width = new GridLength(1, GridUnitType.Star) });
            row.ColumnDefinitions.Add(new() { Width = GridLength.Auto });
            Grid.SetColumn(apply, 1);
            row.Children.Add(label);
            row.Children.Add(apply);

            MatchesHost.Children.Add(new Border
            {
                Child = row,
                CornerRadius = new CornerRadius(4),
                BorderThickness = new Thickness(1),
                BorderBrush = Application.Current.Resources
                    .TryGetValue("CardStrokeColorDefaultBrush", out var stroke)
                    ? stroke as Microsoft.UI.Xaml.Media.Brush
                    : null,
            });
        }

        DetailPanel.Visibility = Visibility.Visible;
        MasterDetail.ShowDetail(true);
        MasterDetail.SetHasSelection(true);
    }

    /// <summary>
    /// Sends the shown submission's Id and the chosen match's EntityId, but only after the user
    /// confirms.
    /// </summary>
    private async System.Threading.Tasks.Task ApplyAsync(SignupMatchDto match)
    {
        if (_current is null)
            return;
        if (!await ConfirmAsync("Apply to this contact?",
                $"{match.Name}'s name, mobile, email, address and answers will be updated from this signup, " +
                "and it's added to their notes.", "Apply"))
            return;
        // The lambda reads _current when RunAsync invokes it, which is after the dialog's await.
        await RunAsync(() => _client.GaltaroTenant.ProspectSignup.ApplySubmissionAsync(
                _current.Submission.Id, match.EntityId), $"Saved on {match.Name}.");
    }

    /// <summary>
    /// Creating a new contact runs without a confirmation dialog.
    /// </summary>
    private async void Create_Click(object sender, RoutedEventArgs e)
    {
        if (_current is null)
            return;
        await RunAsync(() => _client.GaltaroTenant.ProspectSignup.CreateFromSubmissionAsync(
            _current.Submission.Id), $"Created a new contact for {_current.Title}.");
    }

    private async void Discard_Click(object sender, RoutedEventArgs e)
    {
        if (_current is null)
            return;
        if (!await ConfirmAsync("Discard this signup?",
                "Nothing is saved, and it can't be brought back.", "Discard"))
            return;
        await RunAsync(() => _client.GaltaroTenant.ProspectSignup.DiscardSubmissionAsync(
            _current.Submission.Id), "Signup discarded.");
    }

    /// <summary>
    /// Runs one server action and always reloads the list afterwards. The success status is shown
    /// before the reload because LoadAsync doesn't touch StatusBar. The error is shown after the
    /// reload because LoadAsync closes ErrorBar at its start. A null result shows the generic
    /// message, and Done false with Message "x" shows "x".
    /// </summary>
    private async System.Threading.Tasks.Task RunAsync(
        Func<System.Threading.Tasks.Task<SignupSubmissionResultDto>> action, string success)
    {
        if (_busy)
            return;
        _busy = true;
        MasterDetail.SetBusy(true);
        ErrorBar.IsOpen = false;
        StatusBar.IsOpen = false;
        try
        {
            var result = await action();
            if (result is { Done: true })
                ShowStatus(success);
            await LoadAsync();
            if (result is not { Done: true })
                ShowError(result?.Message ?? "That didn't work. Refresh and try again.");
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }
        finally
        {
            // Cleared in finally so a thrown action doesn't leave every later action ignored.
            _busy = false;
            MasterDetail.SetBusy(false);
        }
    }

    /// <summary>
    /// Returns true only when the primary button is chosen. Cancel, dismissal or any exception
    /// while showing the dialog counts as no. The app's dialog style is applied when that resource
    /// exists.
    /// </summary>
    private async System.Threading.Tasks.Task<bool> ConfirmAsync(
        string title, string content, string primary)
    {
        try
        {
            var dialog = new ContentDialog
            {
                Title = title,
                Content = content,
                PrimaryButtonText = primary,
                CloseButtonText = "Cancel",
                DefaultButton = ContentDialogButton.Primary,
                XamlRoot = XamlRoot,
            };
            if (Application.Current.Resources.TryGetValue("DefaultContentDialogStyle", out var s) && s is Style style)
                dialog.Style = style;
            return await dialog.ShowAsync() == ContentDialogResult.Primary;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Only opens the bar. It is closed again by LoadAsync or RunAsync at their start.
    /// </summary>
    private void ShowError(string message)
    {
        ErrorBar.Message = message;
        ErrorBar.IsOpen = true;
    }

    /// <summary>
    /// Only opens the bar. RunAsync closes it before each new action.
    /// </summary>
    private void ShowStatus(string message)
    {
        StatusBar.Message = message;
        StatusBar.IsOpen = true;
    }
}
