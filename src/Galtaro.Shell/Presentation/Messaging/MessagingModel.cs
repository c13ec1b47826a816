/*
 * Presentation model for a messaging screen that holds bindable states for filter flags, search
 * text, loading flags and pane layout, and turns the messaging service's channel feed into a list
 * of channel view models. ApplyFilters gathers the current filter states into one filter object on
 * the service, then asks it to requery conversations for the selected channel.
 */
using System;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Windows.Media.Capture;
using Windows.Storage.Pickers;
using Windows.Storage;
using Microsoft.Extensions.Logging;
using System.Collections.Immutable;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Shell.Models.Messaging;

namespace Galtaro.Shell.Presentation.Messaging
{
	public partial record MessagingModel
	{
		private readonly Services.Messaging.IMessagingService _messagingService;

		public MessagingModel(
			Services.Messaging.IMessagingService messagingService
		)
		{
			_messagingService = messagingService;
		}

		public IState<bool> IsBusy => State<bool>.Value(this, () => true);
		public IState<bool> IsNavLoading => State<bool>.Value(this, () => true);
		public IState<bool> OnlyMine => State<bool>.Value(this, () => false);
		public IState<bool> Unread => State<bool>.Value(this, () => false);
		public IState<string> SearchText => State<string>.Value(this, () => string.Empty);

		public async ValueTask ApplyFilters() {
			// The filter is assigned before the requery, so the requery sees these values.
			_messagingService.MessageFilter = new MessageFilterDto(
				await OnlyMine,
				await Unread,
				await SearchText ?? string.Empty);
			var selChannelId = await _messagingService.SelectedChannel;
			// A selected channel id of 0 counts as no selection and is passed as null.
			await _messagingService.ConversationsRequeryAsync(selChannelId is 0 ? null : selChannelId);
		}
		public IState<double> ExpanderContentHeight => State<double>.Value(this, () => 200d);

		public IFeed<ImmutableList<ChannelViewModel>> ChannelViewModels => _messagingService
			.Channels.SelectAsync(async (channels, ct) =>
			{
				// The selection is read each time the channel feed emits, so IsExpanded matches
				// the selection at that moment.
				var selectedChannelId = await _messagingService.SelectedChannel;
				return channels.Select(ch =>
					new ChannelViewModel(ch)
					{
						IsExpanded = ch.Id == selectedChannelId
					}
				)
				.ToImmutableList();
			});

		public IListState<ChannelViewModel> Channels => ListState.FromFeed(this,
			ChannelViewModels.AsListFeed());
		public IState<bool> IsChannelsPaneOpen => State<bool>.Value(this,()=>true);
		public async ValueTask ToggleChannelsPaneOpen() {
			var isChannelsPaneOpen = await IsChannelsPaneOpen;
			// Reads then writes the negated value, so true becomes false and false becomes true.
			await IsChannelsPaneOpen.SetAsync(!isChannelsPaneOpen);
		}
	}
}
