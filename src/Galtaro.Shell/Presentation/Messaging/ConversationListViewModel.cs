using System.Collections.Immutable;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Core;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Shell.Services.LocalStorage;
using Galtaro.Shell.Services.Messaging;

namespace Galtaro.Shell.Presentation.Messaging;

/// <summary>
/// The bindable view model of <see cref="ConversationListModel"/> ([ReactiveBindable]), in the shape of the
/// generated view models next to it: one bindable property per feed or state the conversation list binds.
/// </summary>
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(ConversationListModel))]
public class ConversationListViewModel : BindableViewModelBase
{
    private readonly Bindable<bool> _isBusy;
    private readonly Bindable<int> _channelId;
    /// <summary>
    /// The paging values are unsigned, so they can never be negative.
    /// </summary>
    private readonly Bindable<uint> _currentPage;
    private readonly Bindable<uint> _pageSize;
    private readonly Bindable<uint> _totalCount;

    public ConversationListViewModel(IMessagingService messagingService, IUiPreferenceService uiPrefs)
        : this(new ConversationListModel(messagingService, uiPrefs))
    {
    }

    protected ConversationListViewModel(ConversationListModel model)
    {
        // The bindables and the list state below are created in the model's source context, which
        // is set on this view model first.
        var scope = SourceContext.GetOrCreate(model);
        SourceContext.Set(this, scope);
        RegisterDisposable(model);
        Model = model;
        model.__reactiveBindableViewModel = this;

        // Each name string must match the bound property of the same name below.
        _isBusy = new Bindable<bool>(Property("IsBusy", model.IsBusy));
        _channelId = new Bindable<int>(Property("ChannelId", model.ChannelId));
        _currentPage = new Bindable<uint>(Property("CurrentPage", model.CurrentPage));
        _pageSize = new Bindable<uint>(Property("PageSize", model.PageSize));
        _totalCount = new Bindable<uint>(Property("TotalCount", model.TotalCount));
        // The model's feed of immutable lists becomes a list feed held as list state in the shared
        // context.
        PagedConversations = BindableHelper.CreateBindableList(
            "PagedConversations",
            scope.GetOrCreateListState(model.PagedConversations.ToListFeed<ImmutableList<MessageThreadDto>, MessageThreadDto>()));
    }

    public ConversationListModel Model { get; }

    /// <summary>
    /// There is no setter, so the view cannot write IsBusy back to the model.
    /// </summary>
    public bool IsBusy => _isBusy.GetValue();

    /// <summary>
    /// Setting this writes the new value through to the model's ChannelId state.
    /// </summary>
    public int ChannelId
    {
        get => _channelId.GetValue();
        set => _channelId.SetValue(value);
    }

    public uint CurrentPage
    {
        get => _currentPage.GetValue();
        set => _currentPage.SetValue(value);
    }

    public uint PageSize
    {
        get => _pageSize.GetValue();
        set => _pageSize.SetValue(value);
    }

    public uint TotalCount => _totalCount.GetValue();

    public global::Uno.Extensions.Reactive.IListFeed<MessageThreadDto> PagedConversations { get; }
}
