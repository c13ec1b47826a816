/*
 * Builds a chat-style assistant panel in code and wires its header, prompt row, cancel button and
 * suggestion/tour triggers to handlers, keeping per-panel state such as the cancellation source,
 * the streaming message body and the auto-scroll flag. RebuildPanel resets the visual tree and
 * message state and, once per instance, reads the saved avatar personality on a background thread
 * before marshalling menu checks, notices and the avatar assignment check back through the
 * dispatcher. A non-null _cts blocks new sends, and Escape or the drop button cancel it. Sign-in
 * is checked before sending and before running a navigation tour.
 */
using AGUI.Abstractions;
using Microsoft.UI.Input;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Uno.Extensions.Navigation;
using Windows.ApplicationModel.DataTransfer;
using Windows.System;
using Windows.UI.Core;
using Galtaro.Features.Authentication;
using Galtaro.Shell.Contracts.Ai;

namespace Galtaro.Shell.Presentation.Ai;

public sealed partial class AiAgentPanel : UserControl
{
	public static event EventHandler<bool> AvailabilityChanged;

	private readonly IAiAgentBridgeClient _client;
	private readonly IAiAgentSettings _settings;
	private readonly NavigationLayout _layout;
	private StackPanel _messages;
	private ScrollViewer _scroll;
	private bool _autoFollow;
	private TextBox _prompt;
	private Button _sendButton;
	private Button _stopButton;
	/// <summary>
	/// Reset to DateTime.MinValue each time FollowIfEnabled runs.
	/// </summary>
	private DateTime _lastPaggedAt = DateTime.MinValue;
	private bool _streamingPatActive;
	private bool _personalityLoaded;
	private bool _cancelButtonFilters;
	private int _screenshotSlots;
	/// <summary>
	/// Incremented atomically for each Send that finds no active request, and the new value is
	/// handed to SendAsync.
	/// </summary>
	private int _sendGeneration;
	/// <summary>
	/// True only while DisposeStreamingMessages runs; a finally block clears it even if a Dispose
	/// call throws.
	/// </summary>
	private bool _disposingMessages;
	/// <summary>
	/// While this is non-null, Send does nothing; Escape and the drop button cancel it.
	/// </summary>
	private CancellationTokenSource _cts;
	private TextBlock _streamingBody;
	private StringBuilder _streamingText;
	private HashSet<int> _activeConstructionTokens = new();
	private Dictionary<int, string> _localConstructionNames = new();
	private Dictionary<string, string> _stepLabels = StepLabels.Default;

	private Border PreviewBanner;
	private Button TourButton;
	private MenuFlyoutSubItem PersonalityMenu;

	public static bool AnyInstanceActive { get; set; }

	/// <summary>
	/// Registering with handledEventsToo lets Escape reach OnPanelKeyDown even when a child such as
	/// the prompt box has already marked the key handled.
	/// </summary>
	public AiAgentPanel(IAiAgentBridgeClient client, IAiAgentSettings settings, NavigationLayout layout)
	{
		_client = client;
		_settings = settings;
		_layout = layout;
		AiAgentTheme.AgentName = settings?.Name;
		if (OperatingSystem.IsAndroid())
		{
			Background = AiAgentTheme.Brush(23, 32, 42);
		}
		AddHandler(UIElement.KeyDownEvent, new KeyEventHandler(OnPanelKeyDown), handledEventsToo: true);
	}

	/// <summary>
	/// Leaves _client, _settings and _layout null, so members that read them need the other
	/// constructor.
	/// </summary>
	public AiAgentPanel()
	{
	}

	/// <summary>
	/// Builds the whole tree in code; the header, prompt row and drop row go into rows 0, 4 and 5,
	/// and any style whose resource key is missing leaves the default look.
	/// </summary>
	private void InitializeComponent()
	{
		FontIcon bannerIcon = new FontIcon();
		SetResource(bannerIcon, FontIcon.FontFamilyProperty, "SymbolThemeFontFamily");
		TextBlock bannerText = new TextBlock();
		Grid.SetColumn(bannerText, 1);
		SetResource(bannerText, FrameworkElement.StyleProperty, "GaltaroCaptionTextStyle");
		Grid bannerGrid = new Grid();
		bannerGrid.Children.Add(bannerIcon);
		bannerGrid.Children.Add(bannerText);
		PreviewBanner = new Border
		{
			Child = bannerGrid
		};
		Grid.SetColumnSpan(PreviewBanner, 2);
		SetResource(PreviewBanner, Border.BorderBrushProperty, "SystemFillColorCautionBrush");
		SetResource(PreviewBanner, Border.BackgroundProperty, "SystemFillColorCautionBackgroundBrush");
		AutomationProperties.SetAutomationId(PreviewBanner, "AiPreviewBanner");
		ToolTipService.SetToolTip(PreviewBanner, "Xander is a preview feature. It is still being improved, so how it looks and works may change. Tell Data Access support what you think from Help.");

		FontIcon tourIcon = new FontIcon();
		SetResource(tourIcon, FontIcon.FontFamilyProperty, "SymbolThemeFontFamily");
		TourButton = new Button
		{
			Content = tourIcon
		};
		AutomationProperties.SetAutomationId(TourButton, "AiTourButton");
		SetResource(TourButton, FrameworkElement.StyleProperty, "SubtleButtonStyle");

		RadioMenuFlyoutItem personality0 = new RadioMenuFlyoutItem();
		personality0.Click += RadioMenuFlyoutItem_Click;
		RadioMenuFlyoutItem personality1 = new RadioMenuFlyoutItem();
		personality1.Click += RadioMenuFlyoutItem_Click_1;
		RadioMenuFlyoutItem personality2 = new RadioMenuFlyoutItem();
		personality2.Click += RadioMenuFlyoutItem_Click_2;
		RadioMenuFlyoutItem personality3 = new RadioMenuFlyoutItem();
		personality3.Click += RadioMenuFlyoutItem_Click_3;
		PersonalityMenu = new MenuFlyoutSubItem();
		PersonalityMenu.Items.Add(personality0);
		PersonalityMenu.Items.Add(personality1);
		PersonalityMenu.Items.Add(personality2);
		PersonalityMenu.Items.Add(personality3);
		MenuFlyout menu = new MenuFlyout();
		menu.Items.Add(PersonalityMenu);
		Button menuButton = new Button
		{
			Flyout = menu
		};

		StackPanel headerActions = new StackPanel();
		headerActions.Children.Add(TourButton);
		headerActions.Children.Add(menuButton);
		Grid header = new Grid();
		Grid.SetRow(header, 0);
		header.Children.Add(PreviewBanner);
		header.Children.Add(headerActions);

		ScrollViewer chatScroll = new ScrollViewer();
		chatScroll.SizeChanged += ChatScroll_SizeChanged;

		TextBox promptBox = new TextBox();
		promptBox.KeyDown += PromptBox_KeyDown;
		Button sendButton = new Button();
		sendButton.Click += SendButton_Click;
		Grid promptRow = new Grid();
		Grid.SetRow(promptRow, 4);
		promptRow.Children.Add(promptBox);
		promptRow.Children.Add(sendButton);

		Button dropButton = new Button();
		dropButton.Click += DropButton_Click;
		Grid dropRow = new Grid();
		Grid.SetRow(dropRow, 5);
		dropRow.Children.Add(dropButton);

		Border usage = new Border();
		usage.Tapped += Usage_Tapped;

		Button seeHowButton = new Button();
		seeHowButton.Click += SeeHow_Click;
		StackPanel seeHowPanel = new StackPanel();
		seeHowPanel.Children.Add(seeHowButton);
		Border seeHow = new Border
		{
			Child = seeHowPanel
		};

		Grid root = new Grid();
		root.Children.Add(header);
		root.Children.Add(chatScroll);
		root.Children.Add(promptRow);
		root.Children.Add(dropRow);
		root.Children.Add(usage);
		root.Children.Add(seeHow);
		Content = root;
	}

	/// <summary>
	/// When there is no current Application or the key is absent, the property is left unchanged
	/// instead of throwing.
	/// </summary>
	private static void SetResource(DependencyObject target, DependencyProperty property, string key)
	{
		if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out object value))
		{
			target.SetValue(property, value);
		}
	}

	/// <summary>
	/// Does nothing on Android; otherwise it reports the XamlRoot to TourRuntime only when the
	/// panel is attached, then rebuilds.
	/// </summary>
	public void ShowAvailable()
	{
		if (!OperatingSystem.IsAndroid())
		{
			XamlRoot xamlRoot = base.XamlRoot;
			if (xamlRoot != null)
			{
				TourRuntime.ReportXamlRoot(xamlRoot);
			}
			RebuildPanel();
		}
	}

	private void RebuildPanel()
	{
		AnyInstanceActive = true;
		Content = null;
		// Must run before Children.Clear, because it walks _messages.Children to find streaming
		// views to dispose.
		DisposeStreamingMessages();
		_messages?.Children.Clear();
		_messages = null;
		_prompt = null;
		_sendButton = null;
		_stopButton = null;
		_scroll = null;
		bool isAndroid = OperatingSystem.IsAndroid();
		_autoFollow = true;
		// The personality is loaded at most once per instance, and not at all while
		// DebugForceTourForAvatar is non-zero.
		if (!_personalityLoaded && TourRuntime.DebugForceTourForAvatar == 0)
		{
			_personalityLoaded = true;
			// Captured now because the delegates run later, after AnyInstanceActive has been set
			// back to false.
			bool instanceActive = AnyInstanceActive;
			// Settings are read on the thread pool; every UI change goes back through
			// DispatcherQueue.TryEnqueue.
			Task.Run(delegate
			{
				int? activeAvatarPersonality = _settings.ActiveAvatarPersonality;
				if (activeAvatarPersonality != null)
				{
					// A stored value of 2 sets Avatar.Active to (Avatar)2 and checks the matching
					// menu item.
					int personality = _settings.ActiveAvatarPersonality ?? 0;
					Avatar.Active = (Avatar)personality;
					DispatcherQueue.TryEnqueue(delegate
					{
						if (PersonalityMenu != null)
						{
							ApplyPersonalityChecks(personality);
						}
						AvatarPickers.NotifyChanged();
						if (TourRuntime.AvatarTourPending && instanceActive)
						{
							DispatcherQueue.TryEnqueue(delegate
							{
								Types.Notice notice = new Types.Notice();
								// The +1 turns the zero-based avatar index into a display number,
								// so index 1 reads as "Avatar 2".
								notice.Details = (((int)Avatar.Active == (int)TourRuntime.RequestedAvatar) ? ("This is " + _settings.Name + ". Avatar tours are available from the context menu.") : (_settings.Name + " matches Avatar " + ((int)Avatar.Active + 1) + ". Avatar tours stay off until you turn Copilot on and request them."));
								notice.DetailsVisibility = TourRuntime.RequestedTourId != "AvatarTour";
								notice.StartText = "Next";
								notice.StopText = "Got it";
								string title = "You are the right avatar for " + ((TourRuntime.Capability == null) ? "this tour" : TourRuntime.Capability.Name);
								string header = ((TourRuntime.RequestedTourId == "AvatarTour") ? "Choose your avatar" : "Right avatar, right tour");
								// The ContentDialog is used only when AvatarGuide cannot show the
								// notice itself.
								if (!AvatarGuide.TryShowNotice(header, title, notice))
								{
									ContentDialog contentDialog = CreateDialog(isAndroid);
									contentDialog.Title = title;
									TextBlock details = new TextBlock
									{
										Text = notice.Details,
										TextWrapping = TextWrapping.Wrap,
										Style = AiAgentTheme.ContentTextStyle(),
										Foreground = AiAgentTheme.Brush(223, 236, 228)
									};
									AutomationProperties.SetHeadingLevel(details, AutomationHeadingLevel.Level3);
									AutomationProperties.SetName(details, title);
									contentDialog.Content = details;
									contentDialog.SecondaryButtonText = "Got it";
									DismissButton(contentDialog);
									_ = contentDialog.ShowAsync();
								}
							});
						}
						// This runs before the nested notice delegate, which was only queued.
						TourRuntime.CheckAvatarAssignment(Avatar.Active);
					});
				}
			});
		}
		AnyInstanceActive = false;
	}

	private void OnPanelKeyDown(object sender, KeyRoutedEventArgs e)
	{
		// Acts only while a request can still be cancelled, so an Escape with nothing to cancel
		// passes on.
		if (e.Key == VirtualKey.Escape && _cts != null && !_cts.IsCancellationRequested)
		{
			e.Handled = true;
			_cts.Cancel();
		}
	}

	private void PromptBox_KeyDown(object sender, KeyRoutedEventArgs e)
	{
		// Shift+Enter is not intercepted, so only a plain Enter sends.
		bool shiftDown = InputKeyboardSource.GetKeyStateForCurrentThread(VirtualKey.Shift).HasFlag(CoreVirtualKeyStates.Down);
		if (e.Key == VirtualKey.Enter && !shiftDown)
		{
			e.Handled = true;
			Send(cancelButtonPressed: false);
		}
	}

	private void SendButton_Click(object sender, RoutedEventArgs e)
	{
		Send(cancelButtonPressed: true);
	}

	private void DropButton_Click(object sender, RoutedEventArgs e)
	{
		if (_cts != null)
		{
			_cts.Cancel();
		}
	}

	private void Usage_Tapped(object sender, TappedRoutedEventArgs e)
	{
		// The tapped element's Tag holds the phrase; Select(length, 0) puts the caret after the
		// inserted text.
		string phrase = (sender as FrameworkElement)?.Tag as string;
		e.Handled = true;
		if (_prompt != null && !string.IsNullOrEmpty(phrase))
		{
			_prompt.Text = phrase;
			_prompt.Focus(FocusState.Programmatic);
			_prompt.Select(_prompt.Text.Length, 0);
		}
	}

	private async void SeeHow_Click(object sender, RoutedEventArgs e)
	{
		// The Tag is "id|description". For "Intro|Shows basics", "Intro" is looked up; if nothing
		// is found, the fallback uses the whole tag for Id, Title and Headline and "Shows basics"
		// as Description. Without '|', Description is empty.
		string tag = ((sender as FrameworkElement)?.Tag as string) ?? "";
		int separator = tag.IndexOf('|');
		NavigationTask tour = await NavigationTask.Get(separator < 0 ? tag : tag.Substring(0, separator)) ?? new NavigationTask
		{
			Id = tag,
			Title = tag,
			Headline = tag,
			Description = ((separator >= 0) ? tag.Substring(separator + 1) : string.Empty)
		};
		await RunNavigationTask(tour);
	}

	private void ChatScroll_SizeChanged(object sender, SizeChangedEventArgs e)
	{
		RefreshLayout();
	}

	private void Send(bool cancelButtonPressed)
	{
		if (_cts == null)
		{
			// The counter advances before the text is checked, so a blank prompt still uses up a
			// generation number.
			int sendGeneration = Interlocked.Increment(ref _sendGeneration);
			string text = _prompt?.Text?.Trim() ?? string.Empty;
			if (text.Length != 0)
			{
				_ = SendAsync(text, sendGeneration, cancelButtonPressed);
			}
		}
	}

	private async Task SendAsync(string text, int generation, bool cancelButtonPressed)
	{
		if (!await EnsureAuthenticatedAsync())
		{
			// The second argument is true everywhere except Android.
			Toast.Show("Sign in to Data Access first. The assistant uses your Copilot sign-in.", !OperatingSystem.IsAndroid());
		}
	}

	/// <summary>
	/// Returns null, meaning no restriction, unless the active tour tool is page-scoped and a page
	/// id exists. For example, "Orders.TourPage" yields ["RequestPresentations", "ShowOrdersDemo"],
	/// and RequestedPageId takes precedence over ActiveTourPageId.
	/// </summary>
	private List<string> BuildAllowedToolNames()
	{
		if (!IsPageScopedTool(TourRuntime.ActiveTourToolName))
		{
			return null;
		}
		string text = TourRuntime.RequestedPageId ?? TourRuntime.ActiveTourPageId;
		if (!string.IsNullOrWhiteSpace(text))
		{
			return new List<string>
			{
				"RequestPresentations",
				ToolName(text)
			};
		}
		return null;
	}

	/// <summary>
	/// Returns the first entry ending in "TourPage", or null if there is none.
	/// </summary>
	private static string RestrictionDetail(List<string> restriction)
	{
		for (int i = 0; i < restriction.Count; i++)
		{
			if (restriction[i].EndsWithOrdinalSafe("TourPage"))
			{
				return restriction[i];
			}
		}
		return null;
	}

	private async Task RunNavigationTask(NavigationTask tour)
	{
		if (await EnsureAuthenticatedAsync())
		{
			TourRuntime.PreferAgent();
			// The callbacks close the host, ask how to continue, open links, and save a preference
			// snapshot on the thread pool.
			await TourRuntime.RunApprovedAsync(_layout, tour, _settings.Name, delegate
			{
				CloseHost();
			}, delegate(IReadOnlyList<string> options)
			{
				Image anchor = AiAgentTheme.BuildTourImage(AiAgentTheme.AvatarImagePath((int?)Avatar.Active), new Thickness(0, 0, 10, 0));
				Types.Question question = new Types.Question
				{
					Options = ((options.Count == 0) ? new List<string>
					{
						"Continue"
					} : options),
					ConfirmationText = "Continue",
					ShowCancelButton = true,
					CheckboxesVisible = false
				};
				return AvatarGuide.TryShowQuestion(anchor, "How should we continue?", question);
			}, delegate(string link)
			{
				OpenLink(link, this);
			}, delegate
			{
				Task.Run(async delegate
				{
					await _settings.UpdateAsync(TourRuntime.SnapshotPreferences());
				});
			}, null);
		}
	}

	private async Task<bool> EnsureAuthenticatedAsync()
	{
		return await AuthDialogs.EnsureAuthenticatedAsync(Auth.Sender);
	}

	private static string ToolName(string pageId)
	{
		// ".TourPage" is removed case-insensitively wherever it occurs in the id.
		return "Show" + pageId.Replace(".TourPage", null, StringComparison.OrdinalIgnoreCase) + "Demo";
	}

	private void DisposeStreamingMessages()
	{
		_disposingMessages = true;
		try
		{
			if (_streamingBody != null)
			{
				TourHighlights.Unregister(_streamingBody);
				_streamingBody = null;
			}
			if (_messages == null)
			{
				// The early return still passes through finally, so the flag is always reset.
				return;
			}
			foreach (UIElement child in _messages.Children)
			{
				// Only Border children whose Tag is a StreamingMessages are disposed.
				if (child is Border { Tag: var tag } && tag is StreamingMessages streamingMessages)
				{
					streamingMessages.Dispose();
				}
			}
		}
		finally
		{
			_disposingMessages = false;
		}
	}

	private void AddMessage(AiAgentRole role, string text)
	{
		// Skipped on Android and for System messages; otherwise _messages must already exist.
		if (!OperatingSystem.IsAndroid() && role != AiAgentRole.System)
		{
			RefreshLayout();
			bool wasEmpty = _messages.Children.Count == 0;
			AddDivider();
			BuildMessageView(role, text);
			// The first message triggers a second reflow, after it has been added.
			if (wasEmpty)
			{
				RefreshLayout();
			}
			FollowIfEnabled(delay: false);
		}
	}

	private void FollowIfEnabled(bool delay)
	{
		_lastPaggedAt = DateTime.MinValue;
		if (_autoFollow)
		{
			ScrollMessagesToEnd(delay);
		}
	}

	private void RefreshLayout()
	{
		if (_scroll != null && _messages != null)
		{
			double actualWidth = _scroll.ActualWidth;
			// A 400-wide viewer gives assistant messages a width of 376.
			double contentWidth = actualWidth - 24.0;
			foreach (UIElement child in _messages.Children)
			{
				if (child is Border { Tag: var tag } && tag is AssistantMessageView assistantMessageView)
				{
					assistantMessageView.Reflow(contentWidth);
				}
			}
		}
	}
}
