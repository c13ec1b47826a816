using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation.UI;
using Galtaro.Shell.Models.Messaging;
using Galtaro.Shell.Services.Messaging;

namespace Galtaro.Shell.Presentation.Messaging;

/// <summary>
/// The messaging screen ("messaging" in the control registry): the channels with their
/// conversations (<see cref="ConversationListControl"/>) and the open conversation
/// (<see cref="MessageListViewModel"/>), over <see cref="MessagingViewModel"/>.
/// </summary>
public sealed partial class MessagingControl : UserControl
{
    private readonly MessagingViewModel _vm;
    private readonly ConversationListViewModel _conversations;
    private readonly IMessagingService _messagingService;

    public MessagingControl()
    {
        InitializeComponent();

        // The region's service provider is used when there is one; otherwise the global
        // ServiceLocator is used.
        var services = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;
        _vm = services.GetRequiredService<MessagingViewModel>();
        _conversations = services.GetRequiredService<ConversationListViewModel>();
        _messagingService = services.GetRequiredService<IMessagingService>();

        DataContext = _vm;
        ThreadPanel.DataContext = services.GetRequiredService<MessageListViewModel>();
        // The conversation list is given MasterDetail.ShowDetail to call.
        ConversationsHost.Content = new ConversationListControl(_conversations, MasterDetail.ShowDetail);

        Loaded += OnLoaded;
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribing first means the unfiltered requery runs only on the first load, not on
        // every later Loaded.
        Loaded -= OnLoaded;
        // The conversations of every channel until one is picked.
        await _messagingService.ConversationsRequeryAsync();
    }

    private async void ChannelsList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // A cleared selection or a non-channel item returns early and keeps the previous channel.
        if (ChannelsList.SelectedItem is not ChannelViewModel channel)
        {
            return;
        }

        // The channel is stored in the service and the list model before the requery, so the
        // requery runs for the new channel.
        await _messagingService.SelectedChannel.SetAsync(channel.Id);
        await _conversations.Model.SetChannelIdAsync(channel.Id);
        await _messagingService.ConversationsRequeryAsync(channel.Id);
    }
}
