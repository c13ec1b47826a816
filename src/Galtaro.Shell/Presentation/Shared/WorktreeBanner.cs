/*
 * Shows a right-aligned label with the configured worktree name once the control first loads. The
 * constructor starts it collapsed and not focusable, then subscribes a one-time Loaded handler.
 * That handler reads the name through the service locator's IConfiguration, builds a coloured
 * Border around a trimmed TextBlock as the control's Content, and makes the control visible. If
 * lookup yields nothing, the banner stays collapsed with no content.
 */
#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace Galtaro.Shell.Presentation.Shared
{
    /// <summary>
    /// Displays a small right-aligned banner naming the git worktree the shell was launched from,
    /// read from the 'WorktreeName' configuration key. Stays collapsed when the key is empty,
    /// so normal (non-worktree) launches show nothing.
    /// </summary>
    public sealed class WorktreeBanner : global::Microsoft.UI.Xaml.Controls.ContentControl
    {
        public WorktreeBanner()
        {
            HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Right;
            HorizontalContentAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Right;
            IsTabStop = false;
            Visibility = global::Microsoft.UI.Xaml.Visibility.Collapsed;
            Loaded += OnLoaded;
        }

        private void OnLoaded(object? sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            // Loaded can fire again when the control re-enters the visual tree, so unsubscribing
            // here ensures the content is built at most once.
            Loaded -= OnLoaded;

            string? worktreeName = ResolveWorktreeName();
            // A whitespace-only value counts the same as a missing one.
            if (string.IsNullOrWhiteSpace(worktreeName))
            {
                // Normal (non-worktree) launch: leave Visibility=Collapsed and show nothing.
                return;
            }

            Content = new global::Microsoft.UI.Xaml.Controls.Border
            {
                Background = new global::Microsoft.UI.Xaml.Media.SolidColorBrush(
                    global::Windows.UI.Color.FromArgb(255, 59, 42, 90)),
                Padding = new global::Microsoft.UI.Xaml.Thickness(8, 3, 8, 3),
                Child = new global::Microsoft.UI.Xaml.Controls.TextBlock
                {
                    // CharacterEllipsis cuts a long name short when the banner is narrow, instead
                    // of letting it overflow.
                    Text = $"worktree: {worktreeName}",
                    Foreground = new global::Microsoft.UI.Xaml.Media.SolidColorBrush(
                        global::Windows.UI.Color.FromArgb(255, 233, 221, 255)),
                    FontSize = 12,
                    FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold,
                    TextTrimming = global::Microsoft.UI.Xaml.TextTrimming.CharacterEllipsis
                }
            };
            Visibility = global::Microsoft.UI.Xaml.Visibility.Visible;
        }

        /// <summary>
        /// Returns null when there is no service provider, no registered IConfiguration, or no
        /// WorktreeName key.
        /// </summary>
        private static string? ResolveWorktreeName()
        {
            try
            {
                global::Microsoft.Extensions.Configuration.IConfiguration? configuration = Services.ServiceLocator.ServiceProvider?.GetService(typeof(global::Microsoft.Extensions.Configuration.IConfiguration)) as global::Microsoft.Extensions.Configuration.IConfiguration;
                return configuration?["WorktreeName"];
            }
            catch
            {
                // Any exception thrown during lookup is swallowed, so the banner just stays
                // hidden.
                return null;
            }
        }
    }
}
