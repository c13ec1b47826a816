using Galtaro.Shell.Presentation.Entity.Recurring;

namespace Galtaro.Shell.Presentation.Entity.Recurring;

[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::Galtaro.Shell.Presentation.Entity.Recurring.EntityRecurringModel))]
#if !NET9_0_OR_GREATER
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
#endif
public class EntityRecurringViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{

	#region Constructors

	public EntityRecurringViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, global::Galtaro.Shell.Services.ICurrentEntityService entityContext)
		:this(new global::Galtaro.Shell.Presentation.Entity.Recurring.EntityRecurringModel(client,entityContext))
	{


		if(global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.CacheData))
		{
			this.__reactiveModelArgs = new (global::System.Type Type, string Name, object? Value)[]
			{
				(typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client),
				(typeof(global::Galtaro.Shell.Services.ICurrentEntityService), "entityContext", entityContext),
			};
		}

	}

	protected EntityRecurringViewModel(global::Galtaro.Shell.Presentation.Entity.Recurring.EntityRecurringModel model)
	{
		var ctx = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, ctx);

		
		RegisterDisposable(model);
		__reactiveModel = model;
		model.__reactiveBindableViewModel = this;
		
		if (_isBusy is null)
		{
			_isBusy = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>("IsBusy", model.IsBusy ?? throw new global::System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_currentPage is null)
		{
			_currentPage = new global::Uno.Extensions.Reactive.Bindings.Bindable<uint>(Property<uint>("CurrentPage", model.CurrentPage ?? throw new global::System.NullReferenceException("The feed property 'CurrentPage' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_pageSize is null)
		{
			_pageSize = new global::Uno.Extensions.Reactive.Bindings.Bindable<uint>(Property<uint>("PageSize", model.PageSize ?? throw new global::System.NullReferenceException("The feed property 'PageSize' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_totalCount is null)
		{
			_totalCount = new global::Uno.Extensions.Reactive.Bindings.Bindable<uint>(Property<uint>("TotalCount", model.TotalCount ?? throw new global::System.NullReferenceException("The feed property 'TotalCount' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_selectedRecurring is null)
		{
			_selectedRecurring = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Data.Dto.Recurring.RecurringDto>(Property<global::Galtaro.Data.Dto.Recurring.RecurringDto>("SelectedRecurring", model.SelectedRecurring ?? throw new global::System.NullReferenceException("The feed property 'SelectedRecurring' is null. Public feeds fields must be initialized in the constructor.")));
		}
		
			if (PagedRecurrings is null)
			{
				global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.Recurring.RecurringDto> reactive_pagedrecurringslistFeed = (model.PagedRecurrings ?? throw new global::System.NullReferenceException("The list feed property 'PagedRecurrings' is null. Public feeds properties must be initialized in the constructor.")).ToListFeed<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Recurring.RecurringDto>, global::Galtaro.Data.Dto.Recurring.RecurringDto>();
				global::Uno.Extensions.Reactive.IListState<global::Galtaro.Data.Dto.Recurring.RecurringDto> reactive_pagedrecurringslistState = ctx.GetOrCreateListState(reactive_pagedrecurringslistFeed);
				PagedRecurrings = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList<global::Galtaro.Data.Dto.Recurring.RecurringDto>("PagedRecurrings", reactive_pagedrecurringslistState);
			}

		SelectRecurringAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(SelectRecurringAsync), 
			[
				new global::Uno.Extensions.Reactive.Commands.CommandConfig
                {
                    CanExecute = (reactive_commandParameter) => reactive_commandParameter is global::Galtaro.Data.Dto.Recurring.RecurringDto,
                    Execute = async (reactive_commandParameter, reactive_ct) => 
                    {
										var @param = global::Uno.Extensions.Reactive.Bindings.CommandOperators.Cast<global::Galtaro.Data.Dto.Recurring.RecurringDto>(reactive_commandParameter);
						var ct = reactive_ct;
						await model.SelectRecurringAsync(param,ct);
                    },
				},
			],
			global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
			ctx);

		LoadRecurringForDetailAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(LoadRecurringForDetailAsync), 
			[
				new global::Uno.Extensions.Reactive.Commands.CommandConfig
                {
                    CanExecute = (reactive_commandParameter) => reactive_commandParameter is int,
                    Execute = async (reactive_commandParameter, reactive_ct) => 
                    {
										var @id = global::Uno.Extensions.Reactive.Bindings.CommandOperators.Cast<int>(reactive_commandParameter);
						await model.LoadRecurringForDetailAsync(id);
                    },
				},
			],
			global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
			ctx);

		RefreshAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(RefreshAsync), 
			[
				new global::Uno.Extensions.Reactive.Commands.CommandConfig
                {
                    Execute = async (reactive_commandParameter, reactive_ct) => 
                    {
										var ct = reactive_ct;
						await model.RefreshAsync(ct);
                    },
				},
			],
			global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
			ctx);
		
        if (model is global::System.ComponentModel.INotifyPropertyChanged notifyPropertyChanged)
        {
            notifyPropertyChanged.PropertyChanged += __Reactive_OnModelPropertyChanged;
        }
	}

	#endregion

	#region Lifecycle
	
	protected override (global::System.Type Type, string Name, object? Value)[] __Reactive_GetModelArguments() => __reactiveModelArgs ?? base.__Reactive_GetModelArguments();
	protected sealed override void __Reactive_UpdateModel(object updatedModel)
	{

		var oldModel = __reactiveModel;
		__reactiveModel = updatedModel;

		if (oldModel != null)
		{
			((dynamic)oldModel).__reactiveBindableViewModel = null;
			if (oldModel is global::System.ComponentModel.INotifyPropertyChanged oldNotifyPropertyChanged)
			{
				oldNotifyPropertyChanged.PropertyChanged -= __Reactive_OnModelPropertyChanged;
			}
		}
		
		((dynamic)updatedModel).__reactiveBindableViewModel = this;
		RegisterDisposable(updatedModel);
		__Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
		__Reactive_TryPatchBindableProperties(oldModel, updatedModel);
		
		if (updatedModel is global::System.ComponentModel.INotifyPropertyChanged newNotifyPropertyChanged)
		{
			newNotifyPropertyChanged.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
		
		RaisePropertyChanged("");
	}

	protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
	{
		var model = (dynamic)updatedModel;

		
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace,"(RE)initializing 'IsBusy' from the updated model.");
			}
			if (_isBusy is null)
			{
				_isBusy = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>("IsBusy", (global::Uno.Extensions.Reactive.IFeed<bool>)model.IsBusy ?? throw new global::System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception e)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'IsBusy' from the updated model, this member is unlikely to work properly." );
			}
		};
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace,"(RE)initializing 'CurrentPage' from the updated model.");
			}
			if (_currentPage is null)
			{
				_currentPage = new global::Uno.Extensions.Reactive.Bindings.Bindable<uint>(Property<uint>("CurrentPage", (global::Uno.Extensions.Reactive.IFeed<uint>)model.CurrentPage ?? throw new global::System.NullReferenceException("The feed property 'CurrentPage' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception e)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'CurrentPage' from the updated model, this member is unlikely to work properly." );
			}
		};
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace,"(RE)initializing 'PageSize' from the updated model.");
			}
			if (_pageSize is null)
			{
				_pageSize = new global::Uno.Extensions.Reactive.Bindings.Bindable<uint>(Property<uint>("PageSize", (global::Uno.Extensions.Reactive.IFeed<uint>)model.PageSize ?? throw new global::System.NullReferenceException("The feed property 'PageSize' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception e)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'PageSize' from the updated model, this member is unlikely to work properly." );
			}
		};
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace,"(RE)initializing 'TotalCount' from the updated model.");
			}
			if (_totalCount is null)
			{
				_totalCount = new global::Uno.Extensions.Reactive.Bindings.Bindable<uint>(Property<uint>("TotalCount", (global::Uno.Extensions.Reactive.IFeed<uint>)model.TotalCount ?? throw new global::System.NullReferenceException("The feed property 'TotalCount' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception e)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'TotalCount' from the updated model, this member is unlikely to work properly." );
			}
		};
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace,"(RE)initializing 'SelectedRecurring' from the updated model.");
			}
			if (_selectedRecurring is null)
			{
				_selectedRecurring = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Data.Dto.Recurring.RecurringDto>(Property<global::Galtaro.Data.Dto.Recurring.RecurringDto>("SelectedRecurring", (global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.Recurring.RecurringDto>)model.SelectedRecurring ?? throw new global::System.NullReferenceException("The feed property 'SelectedRecurring' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception e)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SelectedRecurring' from the updated model, this member is unlikely to work properly." );
			}
		};
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace,"(RE)initializing 'PagedRecurrings' from the updated model.");
			}
				if (PagedRecurrings is null)
				{
					global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.Recurring.RecurringDto> pagedrecurringslistFeed = ((global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Recurring.RecurringDto>>)model.PagedRecurrings ?? throw new global::System.NullReferenceException("The list feed property 'PagedRecurrings' is null. Public feeds properties must be initialized in the constructor.")).ToListFeed<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.Recurring.RecurringDto>, global::Galtaro.Data.Dto.Recurring.RecurringDto>();
					global::Uno.Extensions.Reactive.IListState<global::Galtaro.Data.Dto.Recurring.RecurringDto> pagedrecurringslistState = ctx.GetOrCreateListState(pagedrecurringslistFeed);
					PagedRecurrings = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList<global::Galtaro.Data.Dto.Recurring.RecurringDto>("PagedRecurrings", pagedrecurringslistState);
				}
		}
		catch (global::System.Exception e)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'PagedRecurrings' from the updated model, this member is unlikely to work properly." );
			}
		};
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace,"(RE)initializing 'SelectRecurringAsync' from the updated model.");
			}
			SelectRecurringAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(SelectRecurringAsync), 
				[
					new global::Uno.Extensions.Reactive.Commands.CommandConfig
					{
						CanExecute = (reactive_commandParameter) => reactive_commandParameter is global::Galtaro.Data.Dto.Recurring.RecurringDto,
						Execute = async (reactive_commandParameter, reactive_ct) => 
						{
											var @param = global::Uno.Extensions.Reactive.Bindings.CommandOperators.Cast<global::Galtaro.Data.Dto.Recurring.RecurringDto>(reactive_commandParameter);
							var ct = reactive_ct;
							await model.SelectRecurringAsync(param,ct);
						},
					},
				],
				global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
				ctx);
		}
		catch (global::System.Exception e)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SelectRecurringAsync' from the updated model, this member is unlikely to work properly." );
			}
		};
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace,"(RE)initializing 'LoadRecurringForDetailAsync' from the updated model.");
			}
			LoadRecurringForDetailAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(LoadRecurringForDetailAsync), 
				[
					new global::Uno.Extensions.Reactive.Commands.CommandConfig
					{
						CanExecute = (reactive_commandParameter) => reactive_commandParameter is int,
						Execute = async (reactive_commandParameter, reactive_ct) => 
						{
											var @id = global::Uno.Extensions.Reactive.Bindings.CommandOperators.Cast<int>(reactive_commandParameter);
							await model.LoadRecurringForDetailAsync(id);
						},
					},
				],
				global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
				ctx);
		}
		catch (global::System.Exception e)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'LoadRecurringForDetailAsync' from the updated model, this member is unlikely to work properly." );
			}
		};
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace,"(RE)initializing 'RefreshAsync' from the updated model.");
			}
			RefreshAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(RefreshAsync), 
				[
					new global::Uno.Extensions.Reactive.Commands.CommandConfig
					{
						Execute = async (reactive_commandParameter, reactive_ct) => 
						{
											var ct = reactive_ct;
							await model.RefreshAsync(ct);
						},
					},
				],
				global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
				ctx);
		}
		catch (global::System.Exception e)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'RefreshAsync' from the updated model, this member is unlikely to work properly." );
			}
		};
	}

	private void __Reactive_OnModelPropertyChanged(object? sender, global::System.ComponentModel.PropertyChangedEventArgs args)
	{
		RaisePropertyChanged(args.PropertyName);
	}

	#endregion

	#region Properties
	public global::Galtaro.Shell.Presentation.Entity.Recurring.EntityRecurringModel Model => (global::Galtaro.Shell.Presentation.Entity.Recurring.EntityRecurringModel)__reactiveModel;
	
			private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isBusy { get; set; }
			public bool IsBusy
			{
				get => _isBusy.GetValue();
				set => _isBusy.SetValue(value);
			}
			private global::Uno.Extensions.Reactive.Bindings.Bindable<uint> _currentPage { get; set; }
			public uint CurrentPage
			{
				get => _currentPage.GetValue();
				set => _currentPage.SetValue(value);
			}
			private global::Uno.Extensions.Reactive.Bindings.Bindable<uint> _pageSize { get; set; }
			public uint PageSize
			{
				get => _pageSize.GetValue();
				set => _pageSize.SetValue(value);
			}
			private global::Uno.Extensions.Reactive.Bindings.Bindable<uint> _totalCount { get; set; }
			public uint TotalCount
			{
				get => _totalCount.GetValue();
				set => _totalCount.SetValue(value);
			}
			private global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Data.Dto.Recurring.RecurringDto> _selectedRecurring { get; set; }
			public global::Galtaro.Data.Dto.Recurring.RecurringDto SelectedRecurring
			{
				get => _selectedRecurring.GetValue();
				set => _selectedRecurring.SetValue(value);
			}
			private global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.Recurring.RecurringDto>? _pagedRecurrings;
			public global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.Recurring.RecurringDto> PagedRecurrings { [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Recurring.RecurringDto))]
 get => _pagedRecurrings; private set => _pagedRecurrings = value; }
			public global::Uno.Extensions.Reactive.IAsyncCommand SelectRecurringAsync {get; private set;}
			public global::Uno.Extensions.Reactive.IAsyncCommand LoadRecurringForDetailAsync {get; private set;}
			public global::Uno.Extensions.Reactive.IAsyncCommand RefreshAsync {get; private set;}
	#endregion

	#region Generated code for Xaml support
	#pragma warning disable 618
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object? __reactiveModel;
	private (global::System.Type Type, string Name, object? Value)[]? __reactiveModelArgs;
	#pragma warning restore 618
	#endregion
}
