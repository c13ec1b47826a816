/*
 * Lets a user enter a Google Maps API key and project ID, preview the key in masked form, test the
 * setup through the server and save it. The constructor fills both boxes from Sdk.Settings and
 * refreshes the preview, and OnFieldChanged repeats that refresh on every edit. Test_Click sends
 * the trimmed values to Sdk.TestGoogleApiSetup, shows the verdict in SummaryBar and rebuilds
 * ResultsPanel with check rows. SetTesting marks the control busy and reapplies theme colors
 * through ApplySurfaces. Replace_Click saves through Sdk.SetGoogleApiKey, and Close_Click raises
 * the cancel request and then CloseRequested.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Windows.System;
using Galtaro.Shell.Extensions;
using Galtaro.Shell.Server;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Settings
{
    public sealed partial class GoogleMapsKeyControl : UserControl, IClosableControl
    {
        public GoogleMapsKeyControl()
        {
            this.InitializeComponent();
            // Null settings become empty text, so the Trim calls in later handlers always have a
            // string to work on.
            ApiKeyBox.Text = Sdk.Settings.GoogleMapsApiKey ?? string.Empty;
            ProjectBox.Text = Sdk.Settings.GoogleApiProjectId ?? string.Empty;
            // Runs after both boxes are filled, so the masked key and the hint match the loaded
            // values.
            UpdateChecklistStatuses();
        }

        private void OnFieldChanged(object sender, TextChangedEventArgs e) => UpdateChecklistStatuses();

        /// <summary>
        /// Trims both values so surrounding whitespace never shows in the mask or counts as a set
        /// project ID.
        /// </summary>
        private void UpdateChecklistStatuses()
        {
            string apiKey = ApiKeyBox.Text.Trim();
            string projectId = ProjectBox.Text.Trim();

            MaskedKeyBox.Text = MaskKey(apiKey);
            ProjectHint.Text = string.IsNullOrEmpty(projectId)
                ? "Not set yet - paste your project ID above."
                : $"Currently on project: {projectId}";
        }

        private static string MaskKey(string key)
        {
            if (string.IsNullOrEmpty(key)) return "(not set)";
            // Keys of 10 characters or fewer are shown whole. A longer key keeps its first and
            // last five characters, so "abcdefghijklm" becomes "abcde...ijklm".
            return key.Length <= 10 ? key : $"{key[..5]}...{key[^5..]}";
        }

        private async void Test_Click(object sender, RoutedEventArgs e)
        {
            string apiKey = ApiKeyBox.Text.Trim();
            string projectId = ProjectBox.Text.Trim();
            // Both fields are required. If either is empty, ErrorBar opens and no server call is
            // made.
            if (string.IsNullOrEmpty(apiKey) || string.IsNullOrEmpty(projectId))
            {
                ErrorBar.IsOpen = true;
                return;
            }

            ErrorBar.IsOpen = false;
            // Disables TestButton before the await so a second click can't start an overlapping
            // test. The finally block turns it back on even when the call throws.
            SetTesting(true);

            try
            {
                var result = await Sdk.TestGoogleApiSetup(apiKey, projectId);
                ErrorBar.IsOpen = false;
                SummaryBar.IsOpen = true;
                SummaryBar.Title = result.Verdict;
                SummaryBar.Message = result.VerdictDetail;
                // Success is chosen only when the verdict equals this exact text. Any other
                // verdict, including null, gets Warning.
                SummaryBar.Severity = result.Verdict == "Your maps will load."
                    ? InfoBarSeverity.Success
                    : InfoBarSeverity.Warning;

                // A row stays pending until the server reports at least one state.
                var states = result.Results?.Select(a => a.State).ToList();
                // Check returns null when Results is null or empty, which marks both rows as
                // pending.
                bool? Check(Func<List<string>, bool> check) =>
                    states != null && states.Count != 0 ? check(states) : null;

                // If the states are "Ok" and "BillingOff", the billing row is false (✗) and the
                // referrer row is true (✓).
                var rows = new (string Line, bool? Healthy)[]
                {
                    (result.BillingLine, Check(s => !s.Contains("BillingOff"))),
                    (result.ReferrerLine, Check(s => !s.Contains("Restricted") && !s.Contains("KeyInvalid"))),
                };

                // Clears the old rows first, so repeated tests replace them instead of appending.
                ResultsPanel.Children.Clear();
                foreach (var row in rows)
                {
                    // Pending rows (null) are skipped entirely rather than drawn with a mark.
                    if (row.Healthy is not bool healthy) continue;
                    var bullet = new TextBlock();
                    SetStatus(bullet, row.Line, healthy);
                    ResultsPanel.Children.Add(new StackPanel
                    {
                        Orientation = Orientation.Horizontal,
                        Spacing = 8,
                        Children = { bullet, new TextBlock { Text = row.Line, TextWrapping = TextWrapping.Wrap } }
                    });
                }
            }
            catch
            {
                // Any exception from the call or from building the rows ends up here. SummaryBar
                // keeps whatever it last showed.
                ErrorBar.IsOpen = true;
            }
            finally
            {
                SetTesting(false);
            }
        }

        /// <summary>
        /// The color is chosen from ActualTheme at the time of the call, so a later theme change
        /// does not repaint existing bullets.
        /// </summary>
        private void SetStatus(TextBlock bullet, string line, bool healthy)
        {
            bullet.Text = healthy ? "✓" : "✗";
            bullet.Foreground = healthy
                ? new SolidColorBrush(ActualTheme == ElementTheme.Dark ? ColorHelper.FromArgb(255, 0x5F, 0xC9, 0x7B) : ColorHelper.FromArgb(255, 0x0a, 0x7a, 0x34))
                : new SolidColorBrush(ActualTheme == ElementTheme.Dark ? ColorHelper.FromArgb(255, 0xF0, 0x6F, 0x6F) : ColorHelper.FromArgb(255, 0xB0, 0x28, 0x28));
        }

        private void SetTesting(bool testing)
        {
            TestSpinner.IsActive = testing;
            TestingText.Visibility = testing ? Visibility.Visible : Visibility.Collapsed;
            TestButton.IsEnabled = !testing;
            // ApplySurfaces ends by disabling TestButton again while the spinner is active, so
            // restyling cannot undo the busy state.
            ApplySurfaces();
        }

        private async void Replace_Click(object sender, RoutedEventArgs e)
        {
            string apiKey = ApiKeyBox.Text.Trim();
            string projectId = ProjectBox.Text.Trim();
            // Unlike Test_Click, missing input returns without showing ErrorBar.
            if (string.IsNullOrEmpty(apiKey) || string.IsNullOrEmpty(projectId)) return;

            ErrorBar.IsOpen = false;

            try
            {
                var result = await Sdk.SetGoogleApiKey(apiKey, projectId);
                // When Saved is false, ErrorBar opens and the control stays open.
                if (result.Saved)
                {
                    OnSaveRequested(this, EventArgs.Empty);
                }
                else
                {
                    ErrorBar.IsOpen = true;
                }
            }
            catch
            {
                ErrorBar.IsOpen = true;
            }
        }

        private void Console_Click(object sender, RoutedEventArgs e)
        {
            string projectId = ProjectBox.Text.Trim();
            // Without a project ID nothing is launched. The launch task is discarded, so a failed
            // launch is not reported.
            if (string.IsNullOrEmpty(projectId)) return;

            _ = Launcher.LaunchUriAsync(
                new Uri($"https://console.cloud.google.com/apis/dashboard?project={projectId}"));
        }

        private void ApplySurfaces()
        {
            // While SetupArticleLink is null, none of the brushes below are set.
            if (SetupArticleLink is null) return;
            bool dark = ActualTheme == ElementTheme.Dark;

            ApiKeyHeader.Foreground = ResourceExtensions.GetForegroundColor();

            // In-app help articles use the secondary text color of the current theme.
            var linkBrush = ResourceExtensions.GetSecondaryTextColor();
            SetupArticleLink.Foreground = linkBrush;
            ChecklistArticleLink.Foreground = linkBrush;

            // ConsoleButton is a secondary button face: surface fill + divider border.
            Apply(ConsoleButton, dark ? "#40FFFFFF" : "#14000000", dark ? "#14FFFFFF" : "#0F000000");

            // ReplaceButton is the soft-danger destructive: tinted fill + tint border, destructive-red text.
            Apply(ReplaceButton, dark ? "#1AF06B6B" : "#12D92D20", dark ? "#33F06B6B" : "#24D92D20",
                dark ? "#FFF06B6B" : "#FFB02828");
            Apply(TestButton, dark ? "#1AF06B6B" : "#12D92D20", dark ? "#33F06B6B" : "#24D92D20",
                dark ? "#FFF06B6B" : "#FFB02828");

            // Apply never changes IsEnabled, but this guard keeps TestButton disabled during a
            // test when the surfaces are reapplied.
            if (!TestSpinner.IsActive) return;
            TestButton.IsEnabled = false;
        }

        /// <summary>
        /// Color strings are parsed by BinaryExtensions.ParseColor. When fg is omitted, the theme
        /// foreground from ResourceExtensions is used.
        /// </summary>
        private void Apply(Button button, string fill, string border, string? fg = null)
        {
            button.Background = new SolidColorBrush(BinaryExtensions.ParseColor(fill));
            button.BorderBrush = new SolidColorBrush(BinaryExtensions.ParseColor(border));
            button.Foreground = fg is null
                ? ResourceExtensions.GetForegroundColor()
                : new SolidColorBrush(BinaryExtensions.ParseColor(fg));
        }

        public event EventHandler<EventArgs>? CloseRequested;

        /// <summary>
        /// The cancel request is raised before CloseRequested. The null-conditional call makes
        /// having no subscriber harmless.
        /// </summary>
        public void Close_Click(object sender, RoutedEventArgs e)
        {
            OnCancelRequested(this, EventArgs.Empty);
            CloseRequested?.Invoke(this, EventArgs.Empty);
        }
    }
}
