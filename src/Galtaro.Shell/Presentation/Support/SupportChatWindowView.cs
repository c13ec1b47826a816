using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Support;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Theming;

namespace Galtaro.Shell.Presentation.Support;

// The chat window's content: the shared SupportConversationView in an agent or guest
// context, with a flash border the window can show to draw attention. Built in code.
public sealed class SupportChatWindowView : UserControl
{
	private readonly SupportConversationView _conversation;
	private readonly Border _attention;
	private readonly IUiAppThemeService? _theme;

	public SupportChatWindowView(SupportChatWindowModel model, bool agentContext)
	{
		DataContext = model;

		_conversation = new SupportConversationView { IsAgentContext = agentContext };

		// The attention border draws above the conversation and swallows no clicks.
		_attention = new Border
		{
			BorderThickness = new Thickness(3),
			IsHitTestVisible = false,
			Visibility = Visibility.Collapsed,
		};

		var root = new Grid();
		// The border is added after the conversation, so it draws on top in the same cell.
		root.Children.Add(_conversation);
		root.Children.Add(_attention);
		Content = root;

		// Pin this root to the app theme and re-read app brushes on theme changes.
		_theme = ServiceLocator.GetService<IUiAppThemeService>();
		// This callback runs on each theme change, so every theme-dependent value must be set
		// inside it rather than once here.
		ThemeResourceLookup.Track(this, () =>
		{
			if (_theme is not null)
			{
				RequestedTheme = _theme.CurrentElementTheme;
			}

			root.Background = ThemeResourceLookup.GetBrush(this, "GaltaroSurfaceBrush");
			_attention.BorderBrush = ThemeResourceLookup.GetBrush(this, "SystemFillColorSuccessBrush");
		});
	}

	/// <summary>The flash border's visibility.</summary>
	public bool NeedsAttention
	{
		get => _attention.Visibility == Visibility.Visible;
		// Collapsed rather than transparent, so the hidden border takes no layout space.
		set => _attention.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
	}

	public void ShowTicket(SupportTicketDto ticket) => _conversation.ShowTicket(ticket);

	public void RefreshHeader(SupportTicketDto ticket) => _conversation.RefreshHeader(ticket);
}
