/*
 * Builds a supervision dashboard in code: it fetches a per-queue summary and a paged list of held
 * items from the tenant API and turns them into rows. RefreshAsync loads the dashboard, rebuilds
 * one expander per queue through BuildQueueRows, then loads the current claims page. The pager's
 * callback reloads only the claims. Release and reassign call the API, ask the shared store to
 * refresh, and then rerun RefreshAsync. The current page lives in _claimsPage and is mirrored into
 * the pager, and the admin flag read once at construction decides whether reassign buttons appear
 * and whether the user list is fetched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Uno.Extensions.Navigation.UI;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Components.Primitives;
using Galtaro.Data.Dto.ActionQueues;
using Galtaro.Data.Dto.Security;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.ActionQueues;
using Galtaro.Shell.Services.Permissions;

namespace Galtaro.Shell.Presentation.ActionQueues;

/// <summary>
/// Tenant action-queue supervision. Everyone sees the queues they're
/// subscribed to and can release a held item; an admin additionally sees
/// every active queue and can re-assign a held item on the spot.
/// </summary>
public sealed partial class ActionQueueDashboardControl : UserControl
{
    private readonly IGaltaroClient _client;
    private readonly IActionQueueStore _store;
    private readonly bool _isAdmin;
    /// <summary>
    /// One-based claims page. The pager callback and LoadClaimsAsync both write it, and
    /// LoadClaimsAsync pushes it back into the pager.
    /// </summary>
    private int _claimsPage = 1;
    private const int ClaimsPageSize = 25;
    /// <summary>
    /// Active users sorted by name, fetched at most once. Null means not loaded yet, and an empty
    /// list can mean the fetch failed; it is only assigned while null, so it is never reloaded
    /// afterwards.
    /// </summary>
    private List<UserSummaryDto>? _users;

    public ActionQueueDashboardControl()
    {
        this.InitializeComponent();

        // Prefers the provider attached to the navigation region and falls back to the global
        // locator. The client and store are required and throw if missing, but the permission
        // service is optional.
        var services = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;
        _client = services.GetRequiredService<IGaltaroClient>();
        _store = services.GetRequiredService<IActionQueueStore>();
        // A missing permission service gives null, which does not equal true, so the view falls
        // back to the non-admin scope.
        _isAdmin = services.GetService<IPermissionService>()?.IsAdmin == true;
        ScopeText.Text = _isAdmin
            ? "Every active queue (Admin view)."
            : "Your subscribed queues.";

        // Only refetch on an actual page change.
        ClaimsPager.RegisterPropertyChangedCallback(
            PagingControl.CurrentPageProperty,
            async (_, _) =>
            {
                // LoadClaimsAsync also sets CurrentPage, which fires this callback again. Because
                // _claimsPage already matches at that point, this comparison prevents a second
                // fetch.
                if (ClaimsPager.CurrentPage != _claimsPage)
                {
                    // Clamps to page 1 in case the pager reports 0.
                    _claimsPage = Math.Max(1, (int)ClaimsPager.CurrentPage);
                    try
                    {
                        // Failures are caught here because nothing awaits this async lambda.
                        await LoadClaimsAsync();
                    }
                    catch (Exception ex)
                    {
                        ErrorBar.Message = ex.Message;
                        ErrorBar.IsOpen = true;
                    }
                }
            });
    }

    /// <summary>
    /// RefreshAsync catches its own exceptions, so nothing escapes this async void handler.
    /// </summary>
    private async void Refresh_Click(object sender, RoutedEventArgs e) =>
        await RefreshAsync();

    public async Task RefreshAsync()
    {
        Spinner.IsActive = true;
        // Hides the previous error first, so a stale message does not stay open after a successful
        // reload.
        ErrorBar.IsOpen = false;
        try
        {
            var dash = await _client.GaltaroTenant.ActionQueues.GetDashboardAsync();
            // Queue rows are rebuilt before the claims load. If the claims call then fails, the
            // new queue rows stay and the catch below shows the claims error.
            BuildQueueRows(dash);
            await LoadClaimsAsync();
        }
        catch (Exception ex)
        {
            ErrorBar.Message = ex.Message;
            ErrorBar.IsOpen = true;
        }
        finally
        {
            Spinner.IsActive = false;
        }
    }

    private void BuildQueueRows(ActionQueueDashboardDto dash)
    {
        QueueRows.Children.Clear();
        // An empty dashboard gets a single placeholder line instead of expanders.
        if (dash.Queues.Count == 0)
        {
            QueueRows.Children.Add(new TextBlock
            {
                Text = "No queues to show.",
                Style = Res<Style>("GaltaroSubtleTextStyle"),
            });
            return;
        }

        foreach (var q in dash.Queues)
        {
            // Counter strip + mix summary per queue.
            var grid = new Microsoft.UI.Xaml.Controls.Grid { ColumnSpacing = 12 };
            grid.ColumnDefinitions.Add(
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            // Four fixed 72-pixel columns follow the star-sized name column; Counter places the
            // four counters in columns 1 to 4.
            for (var c = 0; c < 4; c++)
            {
                grid.ColumnDefinitions.Add(
                    new ColumnDefinition { Width = new GridLength(72) });
            }

            var name = new StackPanel();
            name.Children.Add(new TextBlock
            {
                Text = q.Name,
                FontWeight = FontWeights.SemiBold,
                TextTrimming = TextTrimming.CharacterEllipsis,
            });
            // A queue error takes the caption slot in place of the distribution-mode label.
            name.Children.Add(new TextBlock
            {
                Text = q.Error
                    ?? (q.DistributionMode == ActionQueueDistributionModeEnum.RoundRobin
                        ? "Round-robin"
                        : "Assigned list"),
                Style = Res<Style>("GaltaroCaptionTextStyle"),
                TextTrimming = TextTrimming.CharacterEllipsis,
            });
            grid.Children.Add(name);
            // Only the waiting count becomes a dash when the queue reports an error; held, snoozed
            // and finished still show their numbers.
            grid.Children.Add(Counter("Waiting", q.Error is null ? q.Waiting.ToString() : "—", 1));
            grid.Children.Add(Counter("Held", q.Held.ToString(), 2));
            grid.Children.Add(Counter("Snoozed", q.Snoozed.ToString(), 3));
            grid.Children.Add(Counter("Finished", q.Finished.ToString(), 4));

            var detail = new Microsoft.UI.Xaml.Controls.Grid
            {
                ColumnSpacing = 24,
                Padding = new Thickness(8, 4, 8, 8),
            };
            detail.ColumnDefinitions.Add(
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            detail.ColumnDefinitions.Add(
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            // Both breakdowns share the detail grid, with finishers in the left column and
            // outcomes in the right.
            detail.Children.Add(Breakdown(
                "Finished by",
                q.FinishedByUser.Select(u => (u.UserName, u.Count)).ToList(),
                0));
            detail.Children.Add(Breakdown(
                "Outcomes",
                q.Outcomes.Select(o => (o.Outcome, o.Count)).ToList(),
                1));

            var expander = new Expander
            {
                Header = grid,
                Content = detail,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Stretch,
            };

            ExpanderClipFix.SetIsEnabled(expander, true);

            QueueRows.Children.Add(expander);
        }
    }

    /// <summary>
    /// Stacks a large right-aligned value above its caption label and tags the panel with the grid
    /// column the caller gives.
    /// </summary>
    private static StackPanel Counter(string label, string value, int column)
    {
        var panel = new StackPanel { HorizontalAlignment = HorizontalAlignment.Right };
        panel.Children.Add(new TextBlock
        {
            Text = value,
            FontSize = 18,
            FontWeight = FontWeights.SemiBold,
            HorizontalAlignment = HorizontalAlignment.Right,
        });
        panel.Children.Add(new TextBlock
        {
            Text = label,
            Style = Res<Style>("GaltaroCaptionTextStyle"),
            HorizontalAlignment = HorizontalAlignment.Right,
        });
        Microsoft.UI.Xaml.Controls.Grid.SetColumn(panel, column);
        return panel;
    }

    private static StackPanel Breakdown(
        string title,
        List<(string Label, int Count)> rows,
        int column)
    {
        var panel = new StackPanel { Spacing = 2 };
        panel.Children.Add(new TextBlock
        {
            Text = title,
            Style = Res<Style>("GaltaroListSectionHeaderTextStyle"),
        });
        // When there are no rows, the placeholder is added and the loop below adds nothing.
        if (rows.Count == 0)
        {
            panel.Children.Add(new TextBlock
            {
                Text = "None yet.",
                Style = Res<Style>("GaltaroSubtleTextStyle"),
            });
        }
        foreach (var (label, count) in rows)
        {
            // Each line has a star-sized label, trimmed with an ellipsis, and an auto-sized count,
            // so counts stay visible on narrow widths.
            var line = new Microsoft.UI.Xaml.Controls.Grid { ColumnSpacing = 8 };
            line.ColumnDefinitions.Add(
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            line.ColumnDefinitions.Add(
                new ColumnDefinition { Width = GridLength.Auto });
            var label1 = new TextBlock
            {
                Text = label,
                TextTrimming = TextTrimming.CharacterEllipsis,
            };
            var count1 = new TextBlock { Text = count.ToString(), FontWeight = FontWeights.SemiBold };
            Microsoft.UI.Xaml.Controls.Grid.SetColumn(count1, 1);
            line.Children.Add(label1);
            line.Children.Add(count1);
            panel.Children.Add(line);
        }
        Microsoft.UI.Xaml.Controls.Grid.SetColumn(panel, column);
        return panel;
    }

    private async Task LoadClaimsAsync()
    {
        var page = await _client.GaltaroTenant.ActionQueues.GetClaimsAsync(_claimsPage, ClaimsPageSize);
        // When a page past the first comes back empty, for example because items were released and
        // the list shrank, it jumps to the last page that still exists and fetches again.
        if (page.Items.Count == 0 && _claimsPage > 1)
        {
            // Ceiling division. A TotalCount of 51 with page size 25 gives (51 + 24) / 25 = 3; a
            // TotalCount of 0 gives 0, which is clamped to 1.
            _claimsPage = Math.Max(1, (page.TotalCount + ClaimsPageSize - 1) / ClaimsPageSize);
            page = await _client.GaltaroTenant.ActionQueues.GetClaimsAsync(_claimsPage, ClaimsPageSize);
        }
        ClaimRows.Children.Clear();
        // The empty note shows only when nothing at all is held, and the pager shows only when
        // there is more than one page.
        ClaimsEmpty.Visibility = page.TotalCount == 0 ? Visibility.Visible : Visibility.Collapsed;
        ClaimsPager.Visibility = page.TotalCount > ClaimsPageSize
            ? Visibility.Visible
            : Visibility.Collapsed;
        ClaimsPager.TotalItemCount = (uint)page.TotalCount;
        ClaimsPager.PageSize = ClaimsPageSize;
        // Writes the pager only when it differs, so the page-change callback does not trigger a
        // redundant load.
        if (ClaimsPager.CurrentPage != _claimsPage)
        {
            ClaimsPager.CurrentPage = (uint)_claimsPage;
        }

        // Re-assign candidates (admins only, and only once there's something
        // to assign): active users, ordered by name.
        if (_isAdmin && page.Items.Count > 0 && _users is null)
        {
            try
            {
                var users = await _client.GaltaroTenant.User.ListAsync();
                _users = users
                    .Where(u => u.IsActive)
                    .OrderBy(u => u.EntityName)
                    .ToList();
            }
            catch
            {
                // A failed user fetch is swallowed and the empty list stays cached, so the
                // reassign dialog offers no one until the control is recreated.
                _users = new List<UserSummaryDto>();
            }
        }

        foreach (var claim in page.Items)
        {
            var row = new Microsoft.UI.Xaml.Controls.Grid
            {
                ColumnSpacing = 8,
                Padding = new Thickness(8, 4, 8, 4),
            };
            row.ColumnDefinitions.Add(
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var text = new StackPanel();
            text.Children.Add(new TextBlock
            {
                Text = claim.Title,
                FontWeight = FontWeights.SemiBold,
                TextTrimming = TextTrimming.CharacterEllipsis,
            });
            text.Children.Add(new TextBlock
            {
                Text = $"{claim.QueueName} · held by {claim.UserName} since " +
                       $"{claim.ClaimedTime.ToLocalTime():g}",
                Style = Res<Style>("GaltaroCaptionTextStyle"),
                TextTrimming = TextTrimming.CharacterEllipsis,
            });
            row.Children.Add(text);

            var release = new Button { Content = "Release", VerticalAlignment = VerticalAlignment.Center };
            // Each button's lambda captures its own claim from this iteration.
            release.Click += async (_, _) => await ReleaseAsync(claim);
            Microsoft.UI.Xaml.Controls.Grid.SetColumn(release, 1);
            row.Children.Add(release);

            // The third column stays empty for non-admins.
            if (_isAdmin)
            {
                var reassign = new Button { Content = "Reassign", VerticalAlignment = VerticalAlignment.Center };
                reassign.Click += async (_, _) => await ReassignAsync(claim);
                Microsoft.UI.Xaml.Controls.Grid.SetColumn(reassign, 2);
                row.Children.Add(reassign);
            }

            ClaimRows.Children.Add(new Border
            {
                Style = Res<Style>("GaltaroListRowBorderStyle"),
                Child = row,
            });
        }
    }

    private async Task ReleaseAsync(ActionQueueClaimDto claim)
    {
        try
        {
            await _client.GaltaroTenant.ActionQueues.ReleaseAsync(claim.QueueId, claim.SourceId);
            // Asks the shared store to refresh before this control redraws itself.
            _store.RequestRefresh();
            // RefreshAsync reports its own errors, so this catch sees only failures from the
            // release call.
            await RefreshAsync();
        }
        catch (Exception ex)
        {
            ErrorBar.Message = ex.Message;
            ErrorBar.IsOpen = true;
        }
    }

    private async Task ReassignAsync(ActionQueueClaimDto claim)
    {
        // Candidates come from the cached list, which is empty if it was never loaded or failed to
        // load.
        var combo = new ComboBox
        {
            Header = "Hand to",
            ItemsSource = _users ?? new List<UserSummaryDto>(),
            DisplayMemberPath = nameof(UserSummaryDto.EntityName),
            HorizontalAlignment = HorizontalAlignment.Stretch,
            Style = Res<Style>("GaltaroFieldComboBoxStyle"),
        };
        var dialog = new ContentDialog
        {
            Title = $"Reassign “{claim.Title}”",
            Content = combo,
            PrimaryButtonText = "Reassign",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary,
            IsPrimaryButtonEnabled = false,
            XamlRoot = this.XamlRoot,
        };

        // Keeps the primary button disabled until the selected user is someone other than the
        // current holder, so an item cannot be handed to the person already holding it.
        combo.SelectionChanged += (_, _) =>
            dialog.IsPrimaryButtonEnabled = combo.SelectedItem is UserSummaryDto u && u.Id != claim.UserId;

        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);

        // Cancelling, or confirming with nothing selected, leaves the claim untouched.
        if (await dialog.ShowAsync() != ContentDialogResult.Primary
            || combo.SelectedItem is not UserSummaryDto target)
        {
            return;
        }
        try
        {
            // On success it mirrors release: the shared store is asked to refresh, then this
            // control reloads.
            await _client.GaltaroTenant.ActionQueues.ReassignAsync(claim.QueueId, claim.SourceId, target.Id);
            _store.RequestRefresh();
            await RefreshAsync();
        }
        catch (Exception ex)
        {
            ErrorBar.Message = ex.Message;
            ErrorBar.IsOpen = true;
        }
    }

    /// <summary>
    /// Looks up an application-level resource by key and casts it to T with a direct cast.
    /// </summary>
    private static T Res<T>(string key) => (T)Application.Current.Resources[key];
}
