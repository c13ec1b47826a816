/*
 * Shows a toggle button above a collapsed message list, and fetches a support ticket's messages
 * the first time the list is expanded for that ticket. Each click flips `_expanded` and refreshes
 * the toggle. Only an expand with a positive, not-yet-cached `TicketId` calls the API client taken
 * from `ServiceLocator`. The result is sorted oldest first and rendered as bordered message
 * blocks. `_loadGeneration` lets a late result from a reset or superseded load be dropped, and
 * `_loadedFor` makes re-expanding an already loaded ticket only show the cached rows.
 */
using System.Collections.Immutable;
using System.Linq;
using Microsoft.Extensions.Logging;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Windows.UI.Text;
using Galtaro.Data.Dto.Support;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Entity.Timeline
{
    /// <summary>
    /// A collapsible conversation thread shown inside a Support-chat Timeline
    /// row: a subtle "Show conversation" toggle that reveals the linked support
    /// ticket's messages beneath the header. The message list is fetched lazily
    /// on the first expand via the Support endpoints and cached per ticket.
    /// </summary>
    public sealed class SupportChatThreadExpander : StackPanel
    {
        /// <summary>
        /// Every change of the value runs `Reset`, including a change to null, so a recycled row
        /// collapses and loses its cached messages before it shows another ticket.
        /// </summary>
        public static readonly DependencyProperty TicketIdProperty =
            DependencyProperty.Register(nameof(TicketId), typeof(int?), typeof(SupportChatThreadExpander),
                new PropertyMetadata(null, (d, _) => ((SupportChatThreadExpander)d).Reset()));

        /// <summary>Bindable id of the ticket to preview; null hides nothing but loads nothing.</summary>
        public int? TicketId
        {
            get => (int?)GetValue(TicketIdProperty);
            set => SetValue(TicketIdProperty, value);
        }

        private readonly Button _toggle;
        private readonly TextBlock _toggleText;
        private readonly FontIcon _toggleChevron;
        private readonly StackPanel _messages;
        private bool _expanded;
        /// <summary>
        /// Zero works as "nothing cached" because the click handler never loads an id of zero or
        /// below.
        /// </summary>
        private int _loadedFor;        // ticket id whose thread is cached; 0 = none
        /// <summary>
        /// A load remembers the value it set, and after awaiting it compares that value with this
        /// field to tell whether it is still current.
        /// </summary>
        private int _loadGeneration;   // bumped on reset/expand so a stale load is dropped

        public SupportChatThreadExpander()
        {
            Spacing = 6;

            _toggleText = new TextBlock
            {
                Text = "Show conversation",
                FontSize = Font("GaltaroFontSizeBody", 12),
                Foreground = Brush("AccentTextFillColorPrimaryBrush"),
                VerticalAlignment = VerticalAlignment.Center
            };
            _toggleChevron = new FontIcon
            {
                Glyph = "\uE70D", // ChevronDown
                FontSize = 10,
                Foreground = Brush("AccentTextFillColorPrimaryBrush"),
                VerticalAlignment = VerticalAlignment.Center
            };
            var label = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
            label.Children.Add(_toggleText);
            label.Children.Add(_toggleChevron);

            _toggle = new Button
            {
                Content = label,
                Padding = new Thickness(0, 2, 4, 2),
                MinWidth = 0,
                Background = new SolidColorBrush(Colors.Transparent),
                BorderThickness = new Thickness(0),
                HorizontalAlignment = HorizontalAlignment.Left
            };
            AutomationProperties.SetAutomationId(_toggle, "SupportChatThreadToggle");
            _toggle.Click += OnToggleClick;

            _messages = new StackPanel
            {
                Spacing = 8,
                Visibility = Visibility.Collapsed,
                Margin = new Thickness(0, 2, 0, 0)
            };
            AutomationProperties.SetAutomationId(_messages, "SupportChatThreadMessages");

            Children.Add(_toggle);
            Children.Add(_messages);
        }

        /// <summary>Fresh state for a bound row; also used when the row is recycled for another ticket.</summary>
        private void Reset()
        {
            // The generation is bumped before anything else so that a fetch still in flight sees a
            // mismatch and discards its result. For example, a load started at generation 3 finds
            // 4 after a reset and returns without touching `_messages`.
            _loadGeneration++;
            _expanded = false;
            _loadedFor = 0;
            _messages.Children.Clear();
            UpdateToggle();
        }

        /// <summary>
        /// Because this is an `async void` event handler, every failure after the await is caught
        /// below instead of escaping to the caller.
        /// </summary>
        private async void OnToggleClick(object sender, RoutedEventArgs e)
        {
            _expanded = !_expanded;
            UpdateToggle();

            var ticketId = TicketId ?? 0;
            // Collapsing, having no positive id, or re-expanding an already loaded ticket only
            // flips visibility. A second expand while a fetch is still running passes this check,
            // because `_loadedFor` is set only on success.
            if (!_expanded || ticketId <= 0 || _loadedFor == ticketId)
            {
                return;
            }

            // Starting a new load supersedes any earlier one still running for this row, so only
            // the latest response is rendered.
            var generation = ++_loadGeneration;
            _messages.Children.Clear();
            _messages.Children.Add(Note("Loading…"));
            try
            {
                // A missing client throws here and lands in the catch below, which shows the error
                // note rather than leaving "Loading…" on screen.
                var client = ServiceLocator.GetService<Api.Client.Infrastructure.IGaltaroClient>()
                             ?? throw new System.InvalidOperationException("No API client.");
                var all = await client.GaltaroTenant.Support.GetTicketMessagesAsync(ticketId);
                if (generation != _loadGeneration)
                {
                    return; // the row was recycled for another ticket mid-load
                }
                _messages.Children.Clear();
                // A null response is treated as an empty list. `OrderBy` sorts ascending by
                // `CreateTime`, so the oldest message appears at the top.
                var messages = (all ?? ImmutableList<SupportTicketMessageDto>.Empty)
                               .OrderBy(m => m.CreateTime)
                               .ToList();
                // On an empty list only the note is shown, because the loop below adds nothing.
                if (messages.Count == 0)
                {
                    _messages.Children.Add(Note("No messages."));
                }
                foreach (var m in messages)
                {
                    _messages.Children.Add(BuildMessage(m));
                }
                // The cache marker is set only after a successful render, so a failed load is
                // retried on the next expand.
                _loadedFor = ticketId;
            }
            catch (System.Exception ex)
            {
                // A failure that belongs to a superseded load is dropped without logging, so it
                // cannot overwrite the newer load's content.
                if (generation != _loadGeneration)
                {
                    return;
                }
                // Logging is skipped when no logger is registered.
                ServiceLocator.GetService<ILogger<SupportChatThreadExpander>>()
                    ?.LogWarning(ex, "Loading support ticket {Id} messages for the Timeline failed.", ticketId);
                _messages.Children.Clear();
                _messages.Children.Add(Note("Couldn't load the conversation."));
            }
        }

        /// <summary>
        /// Keeps the label text, the chevron glyph and the list visibility consistent with
        /// `_expanded`. Both `Reset` and each click call it.
        /// </summary>
        private void UpdateToggle()
        {
            _toggleText.Text = _expanded ? "Hide conversation" : "Show conversation";
            _toggleChevron.Glyph = _expanded ? "\uE70E" : "\uE70D"; // ChevronUp ⇄ ChevronDown
            _messages.Visibility = _expanded ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>One message line: sender · local time, with the body beneath.
        /// Staff replies get the accent left edge; system messages are tinted
        /// tertiary and italic so they read apart at a glance.</summary>
        private static FrameworkElement BuildMessage(SupportTicketMessageDto m)
        {
            // Only `System` senders lose their name. `Agent` senders are the ones styled as staff.
            var isSystem = m.SenderKind == Data.Dto.Support.SupportSenderKindEnum.System;
            var isStaff = m.SenderKind == Data.Dto.Support.SupportSenderKindEnum.Agent;
            var sender = isSystem
                ? "System"
                : (string.IsNullOrWhiteSpace(m.SenderDisplayName) ? "Unknown" : m.SenderDisplayName);

            // The time is converted to local time and then formatted with the general short
            // date/time pattern of the current culture.
            var header = new TextBlock
            {
                Text = $"{sender}  ·  {m.CreateTime.ToLocalTime():g}",
                FontSize = Font("GaltaroFontSizeSubtle", 11),
                Foreground = Brush(isStaff ? "AccentTextFillColorPrimaryBrush" : "TextFillColorSecondaryBrush")
            };

            var body = new TextBlock
            {
                Text = m.Body ?? string.Empty,
                FontSize = Font("GaltaroFontSizeBody", 12),
                TextWrapping = TextWrapping.WrapWholeWords,
                IsTextSelectionEnabled = true,
                Foreground = Brush(isSystem ? "TextFillColorTertiaryBrush" : "TextFillColorPrimaryBrush")
            };
            if (isSystem)
            {
                body.FontStyle = FontStyle.Italic;
            }

            var stack = new StackPanel { Spacing = 1 };
            stack.Children.Add(header);
            // The body block is always built but is added only when `Body` is non-empty. A body
            // made only of whitespace is still shown.
            if (!string.IsNullOrEmpty(m.Body))
            {
                stack.Children.Add(body);
            }
            var attachments = m.Attachments;
            // Attachments appear as one wrapped line listing their display names separated by
            // commas.
            if (attachments != null && attachments.Count > 0)
            {
                stack.Children.Add(new TextBlock
                {
                    Text = "📎 " + string.Join(", ", attachments.Select(f => f.DisplayName)),
                    FontSize = Font("GaltaroFontSizeSubtle", 11),
                    Foreground = Brush("TextFillColorSecondaryBrush"),
                    TextWrapping = TextWrapping.WrapWholeWords
                });
            }

            // The 2-pixel left edge uses the accent brush for `Agent` senders and the divider
            // brush for all other senders.
            return new Border
            {
                BorderThickness = new Thickness(2, 0, 0, 0),
                BorderBrush = Brush(isStaff ? "AccentFillColorDefaultBrush" : "DividerStrokeColorDefaultBrush"),
                Padding = new Thickness(8, 0, 0, 0),
                Child = stack
            };
        }

        /// <summary>
        /// Placeholder text for the loading, empty and error states. It is cleared whenever the
        /// list is rebuilt.
        /// </summary>
        private static TextBlock Note(string text) => new()
        {
            Text = text,
            FontSize = Font("GaltaroFontSizeBody", 12),
            FontStyle = FontStyle.Italic,
            Foreground = Brush("TextFillColorTertiaryBrush")
        };

        /// <summary>Theme brush by resource key, with a plain gray fallback.</summary>
        private static Brush Brush(string key)
            => Application.Current.Resources.TryGetValue(key, out var v) && v is Brush b
                ? b
                : new SolidColorBrush(Colors.Gray);

        /// <summary>Font-size resource by key, with a fallback.</summary>
        private static double Font(string key, double fallback)
            => Application.Current.Resources.TryGetValue(key, out var v) && v is double d ? d : fallback;
    }
}
