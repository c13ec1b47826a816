using System;
using System.Linq;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Core;
using Uno.Extensions.Reactive.Commands;
using Uno.Extensions.Reactive.Config;
using Microsoft.Extensions.Logging;
using Galtaro.Shell.Services.Messaging;
using Galtaro.Shell.Models.Messaging;
using System.Collections.Immutable;

#nullable enable

namespace Galtaro.Shell.Presentation.Messaging {
    [GeneratedCode("ViewModelGenTool_3", "3")]
    [global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(MessagingModel))]
    public class MessagingViewModel : BindableViewModelBase
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected object __reactiveModel;
        private (Type type, string name, object? Value)[]? __reactiveModelArgs;
        private Bindable<bool> _isBusy { get; set; }
        private Bindable<bool> _isNavLoading { get; set; }
        private Bindable<bool> _onlyMine { get; set; }
        private Bindable<bool> _unread { get; set; }
        private Bindable<string> _searchText { get; set; }
        private Bindable<double> _expanderContentHeight { get; set; }
        private Bindable<bool> _isChannelsPaneOpen { get; set; }
        /// <summary>
        /// Creates a new instance of MessagingViewModel.
        /// </summary>
        public MessagingViewModel(
            IMessagingService messagingService)
            : this(new MessagingModel(messagingService))
        {
            if(FeedConfiguration.EffectiveHotReload.HasFlag(HotReloadSupport.ViewModels))
            {
                __reactiveModelArgs = [
                    (typeof(IMessagingService), "messagingService", messagingService),
                ];
            }
        }

        /// <summary>
        /// Creates an instance of MessagingViewModel by providing its model.
        /// </summary>
        protected MessagingViewModel(MessagingModel model)
        {
            var context = SourceContext.GetOrCreate(model);
            SourceContext.Set(this, context);
            RegisterDisposable(model);
            __reactiveModel = model;
            model.__reactiveBindableViewModel = this;
            if (_isBusy is null)
            {
                _isBusy = new Bindable<bool>(Property(nameof(IsBusy), model.IsBusy ?? throw new NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
            }
            if (_isNavLoading is null)
            {
                _isNavLoading = new Bindable<bool>(Property(nameof(IsNavLoading), model.IsNavLoading ?? throw new NullReferenceException("The feed property 'IsNavLoading' is null. Public feeds fields must be initialized in the constructor.")));
            }
            if (_onlyMine is null)
            {
                _onlyMine = new Bindable<bool>(Property(nameof(OnlyMine), model.OnlyMine ?? throw new NullReferenceException("The feed property 'OnlyMine' is null. Public feeds fields must be initialized in the constructor.")));
            }
            if (_unread is null)
            {
                _unread = new Bindable<bool>(Property(nameof(Unread), model.Unread ?? throw new NullReferenceException("The feed property 'Unread' is null. Public feeds fields must be initialized in the constructor.")));
            }
            if (_searchText is null)
            {
                _searchText = new Bindable<string>(Property(nameof(SearchText), model.SearchText ?? throw new NullReferenceException("The feed property 'SearchText' is null. Public feeds fields must be initialized in the constructor.")));
            }
            ApplyFilters = new AsyncCommand(nameof(ApplyFilters),new[]{new CommandConfig(){Execute= async (reactive_commandParameter, reactive_ct)=>await model.ApplyFilters()}},Command.DefaultErrorHandler, context);
            if (_expanderContentHeight is null)
            {
                _expanderContentHeight = new Bindable<double>(Property(nameof(ExpanderContentHeight), model.ExpanderContentHeight ?? throw new NullReferenceException("The feed property 'ExpanderContentHeight' is null. Public feeds fields must be initialized in the constructor.")));
            }
            if (ChannelViewModels is null)
            {
                var reactive_listFeed = (model.ChannelViewModels ?? throw new NullReferenceException("The list feed property 'ChannelViewModels' is null. Public feeds properties must be initialized in the constructor.")).ToListFeed<ImmutableList<ChannelViewModel>, ChannelViewModel>();
                var reactive_collectionState = context.GetOrCreateListState(reactive_listFeed);
                ChannelViewModels = BindableHelper.CreateBindableList(nameof(ChannelViewModels), reactive_collectionState);
            }
            if (Channels is null)
            {
                var reactive_listFeed = model.Channels?? throw new NullReferenceException("The list feed property 'Channels' is null. Public feeds properties must be initialized in the constructor.");
                var reactive_collectionState = context.GetOrCreateListState(reactive_listFeed);
                Channels = BindableHelper.CreateBindableList(nameof(Channels), reactive_collectionState);
            }
            if (_isChannelsPaneOpen is null)
            {
                _isChannelsPaneOpen = new Bindable<bool>(Property(nameof(IsChannelsPaneOpen), model.IsChannelsPaneOpen ?? throw new NullReferenceException("The feed property 'IsChannelsPaneOpen' is null. Public feeds fields must be initialized in the constructor.")));
            }
            ToggleChannelsPaneOpen = new AsyncCommand(nameof(ToggleChannelsPaneOpen),new[]{new CommandConfig(){Execute= async (reactive_commandParameter, reactive_ct)=>await model.ToggleChannelsPaneOpen()}},Command.DefaultErrorHandler, context);
            if ((model as INotifyPropertyChanged) is {} reactive_notifyPropertyChanged)
            {
                reactive_notifyPropertyChanged.PropertyChanged += __Reactive_OnModelPropertyChanged;
            }
        }

        protected override (Type type, string name, object? Value)[] __Reactive_GetModelArguments()
        {
            if (__reactiveModelArgs is not null)
            {
                return __reactiveModelArgs;
            }
            return base.__Reactive_GetModelArguments();
        }

        protected sealed override void __Reactive_UpdateModel(object updatedModel)
        {
            var oldModel = __reactiveModel;
            __reactiveModel = updatedModel;
            if (oldModel is not null)
            {
                ((dynamic)oldModel).__reactiveBindableViewModel = null;
                if (oldModel is INotifyPropertyChanged oldNotifyPropertyChanged)
                {
                    oldNotifyPropertyChanged.PropertyChanged -= __Reactive_OnModelPropertyChanged;
                }
            }
            ((dynamic)updatedModel).__reactiveBindableViewModel = this;
            RegisterDisposable((IAsyncDisposable)updatedModel);
            __Reactive_BindableInitializeForUpdatedModel(updatedModel, SourceContext.GetOrCreate(updatedModel));
            __Reactive_TryPatchBindableProperties(oldModel, updatedModel);
            if ((updatedModel as INotifyPropertyChanged) is { } updatedNotifyPropertyChanged)
            {
                updatedNotifyPropertyChanged.PropertyChanged += __Reactive_OnModelPropertyChanged;
            }
            RaisePropertyChanged("");
        }

        protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, SourceContext ctx)
        {
            dynamic reactive_model = updatedModel;
            {
                try
                {
                    if (__Reactive_Log().IsEnabled(LogLevel.Trace))
                    {
                        __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'IsBusy' from the updated model.");
                    }
                    if (_isBusy is null)
                    {
                        _isBusy = new Bindable<bool>(Property(nameof(IsBusy), ((IFeed<bool>)reactive_model.IsBusy) ?? throw new NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (Exception ex)
                {
                    if (__Reactive_Log().IsEnabled(LogLevel.Warning))
                    {
                        __Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'IsBusy' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if (__Reactive_Log().IsEnabled(LogLevel.Trace))
                    {
                        __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'IsNavLoading' from the updated model.");
                    }
                    if (_isNavLoading is null)
                    {
                        _isNavLoading = new Bindable<bool>(Property(nameof(IsNavLoading), ((IFeed<bool>)reactive_model.IsNavLoading) ?? throw new NullReferenceException("The feed property 'IsNavLoading' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (Exception ex)
                {
                    if (__Reactive_Log().IsEnabled(LogLevel.Warning))
                    {
                        __Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'IsNavLoading' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if (__Reactive_Log().IsEnabled(LogLevel.Trace))
                    {
                        __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'OnlyMine' from the updated model.");
                    }
                    if (_onlyMine is null)
                    {
                        _onlyMine = new Bindable<bool>(Property(nameof(OnlyMine), ((IFeed<bool>)reactive_model.OnlyMine) ?? throw new NullReferenceException("The feed property 'OnlyMine' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (Exception ex)
                {
                    if (__Reactive_Log().IsEnabled(LogLevel.Warning))
                    {
                        __Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'OnlyMine' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if (__Reactive_Log().IsEnabled(LogLevel.Trace))
                    {
                        __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'Unread' from the updated model.");
                    }
                    if (_unread is null)
                    {
                        _unread = new Bindable<bool>(Property(nameof(Unread), ((IFeed<bool>)reactive_model.Unread) ?? throw new NullReferenceException("The feed property 'Unread' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (Exception ex)
                {
                    if (__Reactive_Log().IsEnabled(LogLevel.Warning))
                    {
                        __Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'Unread' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if (__Reactive_Log().IsEnabled(LogLevel.Trace))
                    {
                        __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'SearchText' from the updated model.");
                    }
                    if (_searchText is null)
                    {
                        _searchText = new Bindable<string>(Property(nameof(SearchText), ((IFeed<string>)reactive_model.SearchText) ?? throw new NullReferenceException("The feed property 'SearchText' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (Exception ex)
                {
                    if (__Reactive_Log().IsEnabled(LogLevel.Warning))
                    {
                        __Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'SearchText' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if (__Reactive_Log().IsEnabled(LogLevel.Trace))
                    {
                        __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'ApplyFilters' from the updated model.");
                    }
                    ApplyFilters = new AsyncCommand(nameof(ApplyFilters),new[]{new CommandConfig(){Execute= async (reactive_commandParameter, reactive_ct)=>await reactive_model.ApplyFilters()}},Command.DefaultErrorHandler, ctx);
                }
                catch (Exception ex)
                {
                    if (__Reactive_Log().IsEnabled(LogLevel.Warning))
                    {
                        __Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'ApplyFilters' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if (__Reactive_Log().IsEnabled(LogLevel.Trace))
                    {
                        __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'ExpanderContentHeight' from the updated model.");
                    }
                    if (_expanderContentHeight is null)
                    {
                        _expanderContentHeight = new Bindable<double>(Property(nameof(ExpanderContentHeight), ((IFeed<double>)reactive_model.ExpanderContentHeight) ?? throw new NullReferenceException("The feed property 'ExpanderContentHeight' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (Exception ex)
                {
                    if (__Reactive_Log().IsEnabled(LogLevel.Warning))
                    {
                        __Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'ExpanderContentHeight' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if (__Reactive_Log().IsEnabled(LogLevel.Trace))
                    {
                        __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'ChannelViewModels' from the updated model.");
                    }
                    if (ChannelViewModels is null)
                    {
                        var reactive_listFeed = (((IFeed<ImmutableList<ChannelViewModel>>)reactive_model.ChannelViewModels) ?? throw new NullReferenceException("The list feed property 'ChannelViewModels' is null. Public feeds properties must be initialized in the constructor.")).ToListFeed<ImmutableList<ChannelViewModel>, ChannelViewModel>();
                        var reactive_collectionState = ctx.GetOrCreateListState(reactive_listFeed);
                        ChannelViewModels = BindableHelper.CreateBindableList(nameof(ChannelViewModels), reactive_collectionState);
                    }
                }
                catch (Exception ex)
                {
                    if (__Reactive_Log().IsEnabled(LogLevel.Warning))
                    {
                        __Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'ChannelViewModels' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if (__Reactive_Log().IsEnabled(LogLevel.Trace))
                    {
                        __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'Channels' from the updated model.");
                    }
                    if (Channels is null)
                    {
                        var reactive_listFeed = ((IListFeed<ChannelViewModel>)reactive_model.Channels)?? throw new NullReferenceException("The list feed property 'Channels' is null. Public feeds properties must be initialized in the constructor.");
                        var reactive_collectionState = ctx.GetOrCreateListState(reactive_listFeed);
                        Channels = BindableHelper.CreateBindableList(nameof(Channels), reactive_collectionState);
                    }
                }
                catch (Exception ex)
                {
                    if (__Reactive_Log().IsEnabled(LogLevel.Warning))
                    {
                        __Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'Channels' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if (__Reactive_Log().IsEnabled(LogLevel.Trace))
                    {
                        __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'IsChannelsPaneOpen' from the updated model.");
                    }
                    if (_isChannelsPaneOpen is null)
                    {
                        _isChannelsPaneOpen = new Bindable<bool>(Property(nameof(IsChannelsPaneOpen), ((IFeed<bool>)reactive_model.IsChannelsPaneOpen) ?? throw new NullReferenceException("The feed property 'IsChannelsPaneOpen' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (Exception ex)
                {
                    if (__Reactive_Log().IsEnabled(LogLevel.Warning))
                    {
                        __Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'IsChannelsPaneOpen' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if (__Reactive_Log().IsEnabled(LogLevel.Trace))
                    {
                        __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'ToggleChannelsPaneOpen' from the updated model.");
                    }
                    ToggleChannelsPaneOpen = new AsyncCommand(nameof(ToggleChannelsPaneOpen),new[]{new CommandConfig(){Execute= async (reactive_commandParameter, reactive_ct)=>await reactive_model.ToggleChannelsPaneOpen()}},Command.DefaultErrorHandler, ctx);
                }
                catch (Exception ex)
                {
                    if (__Reactive_Log().IsEnabled(LogLevel.Warning))
                    {
                        __Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'ToggleChannelsPaneOpen' from the updated model, this member is unlikely to work properly.");
                    }
                }
            }
        }

        private void __Reactive_OnModelPropertyChanged(object? sender, PropertyChangedEventArgs args) => RaisePropertyChanged(args.PropertyName);
        /// <summary>
        /// Gets instance of the Model class
        /// </summary>
        public MessagingModel Model => (MessagingModel)__reactiveModel;
        /// <summary>
        /// Gets or sets the property IsBusy
        /// </summary>
        public bool IsBusy
        {
            get => _isBusy.GetValue();
            set => _isBusy.SetValue(value);
        }
        /// <summary>
        /// Gets or sets the property IsNavLoading
        /// </summary>
        public bool IsNavLoading
        {
            get => _isNavLoading.GetValue();
            set => _isNavLoading.SetValue(value);
        }
        /// <summary>
        /// Gets or sets the property OnlyMine
        /// </summary>
        public bool OnlyMine
        {
            get => _onlyMine.GetValue();
            set => _onlyMine.SetValue(value);
        }
        /// <summary>
        /// Gets or sets the property Unread
        /// </summary>
        public bool Unread
        {
            get => _unread.GetValue();
            set => _unread.SetValue(value);
        }
        /// <summary>
        /// Gets or sets the property SearchText
        /// </summary>
        public string SearchText
        {
            get => _searchText.GetValue();
            set => _searchText.SetValue(value);
        }
        /// <summary>
        /// Gets the read-only property ApplyFilters
        /// </summary>
        public IAsyncCommand ApplyFilters { get; private set; }
        /// <summary>
        /// Gets or sets the property ExpanderContentHeight
        /// </summary>
        public double ExpanderContentHeight
        {
            get => _expanderContentHeight.GetValue();
            set => _expanderContentHeight.SetValue(value);
        }
        /// <summary>
        /// Gets the BindableIListFeed of ChannelViewModel for ChannelViewModels
        /// </summary>
        public IListFeed<ChannelViewModel> ChannelViewModels
        {
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicProperties, typeof(ChannelViewModel))]
            get;
            private set;
        }

        /// <summary>
        /// Gets the BindableIListFeed of ChannelViewModel for Channels
        /// </summary>
        public IListFeed<ChannelViewModel> Channels
        {
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicProperties, typeof(ChannelViewModel))]
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the property IsChannelsPaneOpen
        /// </summary>
        public bool IsChannelsPaneOpen
        {
            get => _isChannelsPaneOpen.GetValue();
            set => _isChannelsPaneOpen.SetValue(value);
        }
        /// <summary>
        /// Gets the read-only property ToggleChannelsPaneOpen
        /// </summary>
        public IAsyncCommand ToggleChannelsPaneOpen { get; private set; }
    }
}
