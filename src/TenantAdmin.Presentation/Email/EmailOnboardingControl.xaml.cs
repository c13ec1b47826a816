/*
 * Shows and edits one tenant's email onboarding: the legacy accounts that could be imported, and
 * the mail channels it already has. RefreshAsync resolves the API client and the current-entity
 * service, reads the entity id, and loads the onboarding state through RunAsync. Each button
 * handler also goes through RunAsync. Every server call returns the whole onboarding DTO, and
 * Render rebuilds both lists from it. The shared _busy flag lets only one call run at a time. An
 * entity change that arrives during a call sets _reloadPending, and a fresh refresh starts once
 * that call finishes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Messaging.Email;
using Galtaro.Data.Dto.TenantAdmin;
using Galtaro.Shell.Services;

namespace TenantAdmin.Presentation.Email
{
    public sealed partial class EmailOnboardingControl : UserControl
    {
        /// <summary>
        /// Resolved on the first refresh that finds a provider, then kept for later calls because
        /// of the ??= assignments.
        /// </summary>
        private IGaltaroClient? _client;
        private ICurrentEntityService? _currentEntity;
        /// <summary>
        /// Entity id read at the last refresh; every button call sends it, so the rows always act
        /// on the tenant they were loaded for.
        /// </summary>
        private int _entityId;
        /// <summary>
        /// Becomes true once a refresh reaches RunAsync with a valid entity, even when that call
        /// failed or was skipped as busy.
        /// </summary>
        private bool _loaded;
        private bool _busy;
        /// <summary>
        /// Records an entity change that came in while a call was running, so RunAsync's finally
        /// block can reload afterwards.
        /// </summary>
        private bool _reloadPending;

        public EmailOnboardingControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Loads the current tenant's email setup.
        /// </summary>
        public async Task EnsureLoadedAsync()
        {
            // Unlike OnEntityChangedAsync, a request made while busy is dropped here and no reload
            // is queued.
            if (this._busy)
            {
                return;
            }

            await this.RefreshAsync();
        }

        /// <summary>
        /// Reloads for the newly chosen tenant once the page has been loaded.
        /// </summary>
        public async Task OnEntityChangedAsync()
        {
            // Changes before the first load are ignored, since EnsureLoadedAsync will read
            // whichever entity is current at that point.
            if (!this._loaded)
            {
                return;
            }

            if (this._busy)
            {
                this._reloadPending = true;
                return;
            }

            await this.RefreshAsync();
        }

        private async Task RefreshAsync()
        {
            // Uses the navigation region's provider first and falls back to the global locator. If
            // neither gives the services, the method returns quietly and _loaded stays false.
            var provider = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;
            this._client ??= provider?.GetService<IGaltaroClient>();
            this._currentEntity ??= provider?.GetService<ICurrentEntityService>();
            if (this._client is null || this._currentEntity is null)
            {
                return;
            }

            var current = await this._currentEntity.CurrentEntity;
            this._entityId = current?.Id ?? 0;
            // With no entity selected (id 0), nothing loads and _loaded stays false, so later
            // entity changes are ignored until EnsureLoadedAsync succeeds.
            if (this._entityId <= 0)
            {
                return;
            }

            await this.RunAsync(() => this._client.GaltaroTenant.TenantAdmin.GetEmailOnboardingByEntityAsync(this._entityId));
            // RunAsync catches its own errors, so this line runs after a failed load too.
            this._loaded = true;
        }

        private async void ImportButton_Click(object sender, RoutedEventArgs e)
        {
            // Render stores a List<LegacyRow> as the list's source, and the rows' settable
            // IsSelected holds the ticks. Only rows that are both importable and ticked are sent.
            var picked = (this.LegacyList.ItemsSource as List<LegacyRow> ?? new List<LegacyRow>())
                .Where(r => r.CanImport && r.IsSelected)
                .Select(r => r.Address)
                .ToList();
            if (picked.Count == 0)
            {
                this.ShowError("Tick at least one account to bring over.");
                return;
            }

            // The null-forgiving client relies on Render having run, which only happens after the
            // client was resolved.
            await this.RunAsync(() => this._client!.GaltaroTenant.TenantAdmin.ImportEmailAccountsByEntityAsync(this._entityId, picked));
        }

        private async void TestButton_Click(object sender, RoutedEventArgs e)
        {
            // The channel id comes from the sender's Tag. A missing tag or one that is not an int
            // makes the click do nothing.
            if (sender is not FrameworkElement { Tag: int channelId })
            {
                return;
            }

            await this.RunAsync(() => this._client!.GaltaroTenant.TenantAdmin.TestEmailChannelByEntityAsync(this._entityId, channelId));
        }

        private async void UseButton_Click(object sender, RoutedEventArgs e)
        {
            if (sender is not FrameworkElement { Tag: int channelId })
            {
                return;
            }

            await this.RunAsync(() => this._client!.GaltaroTenant.TenantAdmin.UseEmailChannelForCustomerMailByEntityAsync(this._entityId, channelId));
        }

        /// <summary>
        /// Send only keeps the mailbox out of a person's inbox handling: mail still
        /// goes out from the address, replies arrive in their own mailbox instead of
        /// Messaging.
        /// </summary>
        private async void SendOnlyBox_Click(object sender, RoutedEventArgs e)
        {
            if (sender is not CheckBox { Tag: int channelId } box)
            {
                return;
            }

            // An indeterminate (null) check state counts as false.
            var wanted = box.IsChecked == true;
            await this.RunAsync(() => this._client!.GaltaroTenant.TenantAdmin.SetEmailChannelSendOnlyByEntityAsync(this._entityId, channelId, wanted));
        }

        /// <summary>
        /// While a call is running, new calls are dropped rather than queued, so clicks made during
        /// a load have no effect.
        /// </summary>
        private async Task RunAsync(Func<Task<TenantEmailOnboardingDto>> call)
        {
            if (this._busy || this._client is null)
            {
                return;
            }

            this._busy = true;
            this.LoadingRing.IsActive = true;
            this.ImportButton.IsEnabled = false;
            this.ErrorText.Visibility = Visibility.Collapsed;
            try
            {
                var state = await call();
                this.Render(state);
                this.ContentScroller.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                // The content stays visible on failure, so the previous rows remain on screen
                // beside the error text.
                this.ContentScroller.Visibility = Visibility.Visible;
                this.ShowError(ex.Message);
            }
            finally
            {
                this.LoadingRing.IsActive = false;
                this.ImportButton.IsEnabled = true;
                this._busy = false;
                if (this._reloadPending)
                {
                    this._reloadPending = false;
                    // The reload is started without awaiting it. It reads the current entity
                    // again, so it loads the tenant chosen most recently.
                    _ = this.RefreshAsync();
                }
            }
        }

        private void ShowError(string message)
        {
            this.ErrorText.Text = message;
            this.ErrorText.Visibility = Visibility.Visible;
        }

        private void Render(TenantEmailOnboardingDto state)
        {
            // The channel is matched by id. If no channel has CustomerMailChannelId, the status
            // says no mailbox carries customer mail.
            var customerMail = state.Channels.FirstOrDefault(c => c.Id == state.CustomerMailChannelId);
            this.CustomerMailStatus.Text = customerMail is null
                ? "No mailbox carries this tenant's customer mail yet."
                : $"Customer mail goes out from {customerMail.Address}.";

            var legacy = state.LegacyAccounts
                .GroupBy(a => a.Address, StringComparer.OrdinalIgnoreCase)
                .Select(g => LegacyRow.From(g.ToList()))
                .ToList();
            this.LegacyList.ItemsSource = legacy;
            this.NoLegacyText.Visibility = legacy.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
            // The import button is hidden when no row can be imported.
            this.ImportButton.Visibility = legacy.Any(r => r.CanImport) ? Visibility.Visible : Visibility.Collapsed;

            var channels = state.Channels
                .Select(c => ChannelRow.From(c, c.Id == state.CustomerMailChannelId))
                .ToList();
            this.ChannelList.ItemsSource = channels;
            this.NoChannelsText.Visibility = channels.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// One row per legacy address. Legacy keeps a separate record for each scope
        /// it has an account in, so the same address can show up several times; those
        /// records are shown together as one row.
        /// </summary>
        public sealed class LegacyRow
        {
            public string Address { get; init; } = string.Empty;
            public string Detail { get; init; } = string.Empty;
            public string Note { get; init; } = string.Empty;
            public bool CanImport { get; init; }
            public bool IsSelected { get; set; }

            public static LegacyRow From(IReadOnlyList<LegacyEmailImportItemDto> sameAddress)
            {
                // The row takes its host, address and outcome from the first record that would
                // import, or else from the group's first record. GroupBy never yields an empty
                // group, so index 0 exists.
                var first = sameAddress.FirstOrDefault(x => x.Outcome.StartsWith("would import", StringComparison.OrdinalIgnoreCase))
                    ?? sameAddress[0];
                var importable = first.Outcome.StartsWith("would import", StringComparison.OrdinalIgnoreCase);
                // Each record's scope becomes a label, and duplicate labels are removed. Two
                // "User" records without owner emails therefore appear once, as "A user's own
                // account".
                var scopes = string.Join(", ", sameAddress
                    .Select(x => x.Scope switch
                    {
                        "User" => !string.IsNullOrEmpty(x.OwnerEmail) ? $"{x.OwnerEmail}'s own account" : "A user's own account",
                        "Company default" => $"Company {x.CompanyId} default",
                        { } other => other,
                        null => "Legacy account",
                    })
                    .Distinct());
                var microsoft365 = first.Host.Contains("office365", StringComparison.OrdinalIgnoreCase)
                    || first.Host.Contains("outlook", StringComparison.OrdinalIgnoreCase);

                return new LegacyRow
                {
                    Address = string.IsNullOrWhiteSpace(first.Address) ? "(no address)" : first.Address,
                    Detail = string.IsNullOrWhiteSpace(first.Host) ? scopes : $"{scopes} · {first.Host}",
                    Note = importable
                        ? microsoft365
                            ? "Office 365: Microsoft no longer accepts the password, so the tenant must sign in with Microsoft after it comes over."
                            : "Ready to bring over."
                        : NoteFor(first.Outcome),
                    CanImport = importable,
                    IsSelected = importable && sameAddress.Any(x => x.Scope != "User"),
                };
            }

            /// <summary>
            /// Checks the outcome text in a fixed order, and the first match wins. Unrecognised
            /// outcomes are shown as they are.
            /// </summary>
            private static string NoteFor(string outcome)
            {
                if (outcome.Contains("already exists", StringComparison.OrdinalIgnoreCase))
                {
                    return "Already brought over.";
                }

                if (outcome.Contains("flagged invalid", StringComparison.OrdinalIgnoreCase))
                {
                    return "Marked not working in Legacy; not brought over.";
                }

                if (outcome.Contains("no usable email address", StringComparison.OrdinalIgnoreCase))
                {
                    return "No email address in Legacy; can't be brought over.";
                }

                if (outcome.Contains("unreadable", StringComparison.OrdinalIgnoreCase))
                {
                    return "Legacy settings can't be read.";
                }

                return outcome;
            }
        }

        /// <summary>
        /// Display row for one mail channel, built from its DTO and from whether it currently
        /// carries customer mail.
        /// </summary>
        public sealed class ChannelRow
        {
            public int Id { get; init; }
            public string Address { get; init; } = string.Empty;
            public string Detail { get; init; } = string.Empty;
            public string Health { get; init; } = string.Empty;
            public Visibility CustomerMailBadge { get; init; }
            public bool CanUseForCustomerMail { get; init; }
            public bool SendOnly { get; init; }
            public Visibility SendOnlyChoice { get; init; }

            public static ChannelRow From(EmailChannelDto c, bool isCustomerMail)
            {
                // A shared channel shows "Shared". A personal channel shows its owner's name, or
                // "A user" when the name is null.
                var who = c.IsShared ? "Shared" : $"{c.OwnerUserName ?? "A user"}'s own";
                var automated = c.AllowAutomatedMail ? "automated mail on" : "automated mail off";
                var intro = automated + (c.SendOnly ? " · send only" : string.Empty);
                // Health values without a case of their own show the server's message, or "Not
                // tested yet." when there is none.
                var health = c.HealthStatus switch
                {
                    EmailChannelHealthEnum.Pass => "Signed in OK.",
                    EmailChannelHealthEnum.Unknown => "Not tested yet.",
                    EmailChannelHealthEnum.Fail => $"Sign-in failed{Suffix(c.HealthMessage)}",
                    EmailChannelHealthEnum.Error => $"Error{Suffix(c.HealthMessage)}",
                    _ => c.HealthMessage ?? "Not tested yet.",
                };
                return new ChannelRow
                {
                    Id = c.Id,
                    Address = c.Address,
                    Detail = $"{who} · {intro}",
                    Health = health,
                    CustomerMailBadge = isCustomerMail ? Visibility.Visible : Visibility.Collapsed,
                    CanUseForCustomerMail = !isCustomerMail
                        && c.HealthStatus == EmailChannelHealthEnum.Pass
                        && c.Stream != EmailStreamEnum.Galtaro,
                    SendOnly = c.SendOnly,
                    SendOnlyChoice = c.ProviderType is EmailProviderEnum.OutlookOAuth or EmailProviderEnum.GoogleOAuth or EmailProviderEnum.GraphMailbox
                        ? Visibility.Collapsed
                        : Visibility.Visible,
                };
            }

            /// <summary>
            /// Finishes a health line: "Sign-in failed." with no message, or "Sign-in failed:
            /// timeout" when the message is "timeout".
            /// </summary>
            private static string Suffix(string? message) => string.IsNullOrWhiteSpace(message) ? "." : $": {message}";
        }
    }
}
