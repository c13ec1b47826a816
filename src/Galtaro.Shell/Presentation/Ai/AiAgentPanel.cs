using System.Text.Json;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Galtaro.Shell.Presentation.Shared;

namespace Galtaro.Shell.Presentation.Ai;

/// <summary>
///     Floating AI chat panel with a menu button and text suggestions above the composer.
/// </summary>
public sealed partial class AiAgentPanel : UserControl
{
  private static readonly string[] Personalities = ["friendly", "reassuring", "straight", "condescending"];
  /// <summary>
  /// Puts the panel into its blocked state. Nothing shown here clears _blocked or restores the
  /// controls it hides and disables.
  /// </summary>
  private void ShowAccessBlocked(string title, string message, bool example)
   {
    _blocked = true;
    // example mode offers a "see how this works" tour; other gates just tell the user why it's off
    SeeHowButton.Visibility = example ? Visibility.Visible : Visibility.Collapsed;
    AccessTitle.Text = title;
    AccessMessage.Text = message;
    AccessNotice.Visibility = Visibility.Visible;
    HeaderBar.Visibility = Visibility.Collapsed;  // hide the agent controls (the menu) too, not just the composer
    PromptBox.IsEnabled = false;
    SendButton.IsEnabled = false;
  }

  // item template of the chat list: a bubble plus a "thinking" status line
  private DataTemplate CreateChatItemTemplate() => Uno.UI.Helpers.MarkupHelper.CreateDataTemplate(this, (_, _) =>
  {
    // The bubble and the status line share one cell of the grid. Only one of them is expected to
    // show for a given item, through their bound visibilities.
    var root = new Grid { Margin = new Thickness(0, 0, 0, 6) };

    var bubble = new ChatBubbleControl();
    bubble.SetBinding(VisibilityProperty, new Binding { Path = new PropertyPath("BubbleVisibility") });
    bubble.SetBinding(ChatBubbleControl.ItemProperty, new Binding { Path = new PropertyPath("Bubble") });
    bubble.SetBinding(ChatBubbleControl.FarInsetProperty, new Binding { Path = new PropertyPath("FarInset") });
    // Each templated bubble subscribes here, so every realized item routes replay requests to this
    // panel.
    bubble.ReplayRequested += ChatBubble_ReplayRequested;
    root.Children.Add(bubble);

    // The left margin of 46 indents the thinking line past the bubble's leading edge, so it lines
    // up under the avatar column rather than the panel edge.
    var status = new StackPanel
    {
      Orientation = Orientation.Horizontal,
      Spacing = 8,
      Margin = new Thickness(46, 6, 0, 6)
    };
    status.SetBinding(VisibilityProperty, new Binding { Path = new PropertyPath("StatusVisibility") });
    AutomationProperties.SetAutomationId(status, "AiThinkingStatus");

    status.Children.Add(new ProgressRing
    {
      Width = 14,
      Height = 14,
      IsActive = true,
      Foreground = new SolidColorBrush(Windows.UI.Color.FromArgb(255, 217, 119, 87)),
      VerticalAlignment = VerticalAlignment.Center
    });

    var statusText = new TextBlock { VerticalAlignment = VerticalAlignment.Center };
    statusText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("Text") });
    // Uses the theme's secondary text brush when the app resources define one. Otherwise the
    // default foreground stays, so a missing key cannot throw.
    if (Application.Current.Resources.TryGetValue("TextFillColorSecondaryBrush", out var secondary) && secondary is Brush brush)
    {
      statusText.Foreground = brush;
    }
    status.Children.Add(statusText);

    root.Children.Add(status);
    return root;
  });
}
