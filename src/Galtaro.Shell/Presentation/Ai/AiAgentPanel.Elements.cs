using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Windows.System;
using Galtaro.Shell.Services.Ai;

namespace Galtaro.Shell.Presentation.Ai;

/// <summary>
/// The named parts that the code-built view (AiAgentPanel.xaml_*.g.cs) assigns, and the handlers it
/// wires for the prompt, the drop and buy-credits buttons and a chat bubble's replay.
/// </summary>
public sealed partial class AiAgentPanel : UserControl
{
    private Border PreviewBanner;
    private StackPanel HeaderBar;
    private Button TourButton;
    private MenuFlyoutSubItem PersonalityMenu;
    private ToggleMenuFlyoutItem SuggestRepliesToggle;
    private MenuFlyoutItem BuyCreditsItem;
    private Button MenuButton;
    private Button CloseExampleButton;
    private Border ExampleBanner;
    private Button ClosePanelButton;
    private ItemsControl ChatList;
    private ScrollViewer ChatScroll;
    private TextBlock ChecklistTitle;
    private ItemsControl ChecklistList;
    private Border ChecklistSection;
    private ItemsControl SuggestionList;
    private ScrollViewer SuggestionsScroll;
    private TextBox PromptBox;
    private Button SendButton;
    private TextBlock StatusText;
    private Button DropButton;
    private TextBlock UsageText;
    private TextBlock AccessTitle;
    private TextBlock AccessMessage;
    private Button SeeHowButton;
    private Border AccessNotice;

    private async void SendButton_Click(object sender, RoutedEventArgs e) => await SendPromptAsync();

    /// <summary>Enter sends what is in the prompt.</summary>
    private async void PromptBox_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key != VirtualKey.Enter)
        {
            return;
        }

        e.Handled = true;
        await SendPromptAsync();
    }

    /// <summary>Sends the prompt's text as the user's line, unless the panel is blocked or a turn is running.</summary>
    private async Task SendPromptAsync()
    {
        var text = PromptBox.Text?.Trim();
        if (_blocked || string.IsNullOrEmpty(text) || _session is not { IsBusy: false, IsClosed: false } session)
        {
            return;
        }

        PromptBox.Text = string.Empty;
        session.Suggestions.Clear();
        session.Personality = _personality;
        await session.SendAsync(text);
    }

    /// <summary>Cuts the running stream, so the session reconnects.</summary>
    private void DropButton_Click(object sender, RoutedEventArgs e) => _session?.DropConnection();

    private void BuyCreditsItem_Click(object sender, RoutedEventArgs e) => onBuyCredits();

    /// <summary>A line's replay button asks the shell to show that step's screen again.</summary>
    private void ChatBubble_ReplayRequested(object? sender, EventArgs e)
    {
        if ((sender as FrameworkElement)?.DataContext is AiChatLine { Step: { } step })
        {
            ShowMeAgainRequested?.Invoke(step);
        }
    }
}
