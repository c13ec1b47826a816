using System.CodeDom.Compiler;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Reactive;

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.MessageTemplates;

[GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(MessageTemplatesModel))]
public class MessageTemplatesViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object __reactiveModel = null!;

	private (global::System.Type type, string name, object value)[]? __reactiveModelArgs;

	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _templatesReloadToken;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _searchText;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isProviderPaneOpen;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<double> _expanderContentHeight;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isBusy;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isNavLoading;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isDirty;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Data.Dto.MessageTemplates.MessageTemplateDto> _selectedTemplate;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Data.Dto.MessageTemplates.MessageTemplateDto> _originalTemplate;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Data.Dto.MessageTemplates.MessageTemplateProviderDto> _selectedTemplateProvider;

	public MessageTemplatesViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client)
		: this(new MessageTemplatesModel(client))
	{
		if ((global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload & global::Uno.Extensions.Reactive.Config.HotReloadSupport.WithArguments) == global::Uno.Extensions.Reactive.Config.HotReloadSupport.WithArguments)
		{
			__reactiveModelArgs = new[]
			{
				(typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", (object?)client),
			};
		}
	}

	protected MessageTemplatesViewModel(MessageTemplatesModel model)
	{
		var ctx = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, ctx);
		this.RegisterDisposable(model);


		// __reactiveModel must be defined after RegisterDisposable in case of an disposable model
		__reactiveModel = model;
		model.__reactiveBindableViewModel = this;
		if (_templatesReloadToken is null)
		{
			_templatesReloadToken = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(
			base.Property<int>("TemplatesReloadToken", model.TemplatesReloadToken ?? throw new global::System.NullReferenceException("The feed property 'TemplatesReloadToken' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_searchText is null)
		{
			_searchText = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(
			base.Property<string>("SearchText", model.SearchText ?? throw new global::System.NullReferenceException("The feed property 'SearchText' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_isProviderPaneOpen is null)
		{
			_isProviderPaneOpen = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(
			base.Property<bool>("IsProviderPaneOpen", model.IsProviderPaneOpen ?? throw new global::System.NullReferenceException("The feed property 'IsProviderPaneOpen' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_expanderContentHeight is null)
		{
			_expanderContentHeight = new global::Uno.Extensions.Reactive.Bindings.Bindable<double>(
			base.Property<double>("ExpanderContentHeight", model.ExpanderContentHeight ?? throw new global::System.NullReferenceException("The feed property 'ExpanderContentHeight' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_isBusy is null)
		{
			_isBusy = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(
			base.Property<bool>("IsBusy", model.IsBusy ?? throw new global::System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_isNavLoading is null)
		{
			_isNavLoading = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(
			base.Property<bool>("IsNavLoading", model.IsNavLoading ?? throw new global::System.NullReferenceException("The feed property 'IsNavLoading' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_isDirty is null)
		{
			_isDirty = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(
			base.Property<bool>("IsDirty", model.IsDirty ?? throw new global::System.NullReferenceException("The feed property 'IsDirty' is null. Public feeds fields must be initialized in the constructor.")));
		}
		ToggleProviderPaneOpen = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ToggleProviderPaneOpen", 
			new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
			{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig()
				{
					Execute = async (reactive_commandParameter, reactive_ct) => { await model.ToggleProviderPaneOpen(); }
				}
			},
			global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
			ctx);
		ApplyFilters = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ApplyFilters", 
			new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
			{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig()
				{
					Execute = async (reactive_commandParameter, reactive_ct) => { await model.ApplyFilters(reactive_ct); }
				}
			},
			global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
			ctx);
		if (Providers is null)
		{
			Providers = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList<global::Galtaro.Data.Dto.MessageTemplates.MessageTemplateProviderDto>(
			"Providers", 
			ctx.GetOrCreateListState(
			model.Providers ?? throw new global::System.NullReferenceException("The list feed property 'Providers' is null. Public feeds properties must be initialized in the constructor.")));
		}
		if (ProviderGroupViewModels is null)
		{
			ProviderGroupViewModels = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList<ProviderGroupViewModel>(
			"ProviderGroupViewModels", 
			ctx.GetOrCreateListState(
			(model.ProviderGroupViewModels ?? throw new global::System.NullReferenceException("The list feed property 'ProviderGroupViewModels' is null. Public feeds properties must be initialized in the constructor.")).ToListFeed()));
		}
		if (ProviderGroups is null)
		{
			ProviderGroups = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList<ProviderGroupViewModel>(
			"ProviderGroups", 
			ctx.GetOrCreateListState(
			model.ProviderGroups ?? throw new global::System.NullReferenceException("The list feed property 'ProviderGroups' is null. Public feeds properties must be initialized in the constructor.")));
		}
		if (_selectedTemplate is null)
		{
			_selectedTemplate = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Data.Dto.MessageTemplates.MessageTemplateDto>(
			base.Property<global::Galtaro.Data.Dto.MessageTemplates.MessageTemplateDto>("SelectedTemplate", model.SelectedTemplate ?? throw new global::System.NullReferenceException("The feed property 'SelectedTemplate' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_originalTemplate is null)
		{
			_originalTemplate = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Data.Dto.MessageTemplates.MessageTemplateDto>(
			base.Property<global::Galtaro.Data.Dto.MessageTemplates.MessageTemplateDto>("OriginalTemplate", model.OriginalTemplate ?? throw new global::System.NullReferenceException("The feed property 'OriginalTemplate' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_selectedTemplateProvider is null)
		{
			_selectedTemplateProvider = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Data.Dto.MessageTemplates.MessageTemplateProviderDto>(
			base.Property<global::Galtaro.Data.Dto.MessageTemplates.MessageTemplateProviderDto>("SelectedTemplateProvider", model.SelectedTemplateProvider ?? throw new global::System.NullReferenceException("The feed property 'SelectedTemplateProvider' is null. Public feeds fields must be initialized in the constructor.")));
		}
		SelectTemplate = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("SelectTemplate", 
			new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
			{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig()
				{
					CanExecute = static (reactive_commandParameter) =>
                    {
                        if (reactive_commandParameter is not TemplateListItem)
                        {
                            return false;
                        }
                        if ((TemplateListItem?)reactive_commandParameter is null)
                        {
                            return false;
                        }
                        return true;
                    },
					Execute = async (reactive_commandParameter, reactive_ct) => 
                    {
                        var param = (TemplateListItem)reactive_commandParameter;
                        var ct = reactive_ct;
                        await model.SelectTemplate( param, ct); 
                    }
				}
			},
			global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
			ctx);
		ChangeProvider = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ChangeProvider", 
			new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
			{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig()
				{
					CanExecute = static (reactive_commandParameter) =>
                    {
                        if (reactive_commandParameter is not global::Galtaro.Data.Dto.MessageTemplates.ProviderKey)
                        {
                            return false;
                        }
                        return true;
                    },
					Execute = async (reactive_commandParameter, reactive_ct) => 
                    {
                        var param = (global::Galtaro.Data.Dto.MessageTemplates.ProviderKey)reactive_commandParameter;
                        var ct = reactive_ct;
                        await model.ChangeProvider( param, ct); 
                    }
				}
			},
			global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
			ctx);
		MarkDirty = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("MarkDirty", 
			new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
			{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig()
				{
					Execute = async (reactive_commandParameter, reactive_ct) => { await model.MarkDirty(reactive_ct); }
				}
			},
			global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
			ctx);
		SaveTemplate = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("SaveTemplate", 
			new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
			{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig()
				{
					Execute = async (reactive_commandParameter, reactive_ct) => { await model.SaveTemplate(reactive_ct); }
				}
			},
			global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
			ctx);
		CancelEdit = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("CancelEdit", 
			new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
			{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig()
				{
					Execute = async (reactive_commandParameter, reactive_ct) => { await model.CancelEdit(reactive_ct); }
				}
			},
			global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
			ctx);
		DeleteTemplate = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("DeleteTemplate", 
			new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
			{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig()
				{
					Execute = async (reactive_commandParameter, reactive_ct) => { await model.DeleteTemplate(reactive_ct); }
				}
			},
			global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
			ctx);


		if (model is global::System.ComponentModel.INotifyPropertyChanged npc)
		{
			npc.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
	}

	protected override (global::System.Type type, string name, object value)[] __Reactive_GetModelArguments()
		=> __reactiveModelArgs ?? base.__Reactive_GetModelArguments();

	protected sealed override void __Reactive_UpdateModel(object updatedModel)
	{
		var previousModel = __reactiveModel;
		__reactiveModel = updatedModel;
		if (previousModel is not null)
		{
			(previousModel as dynamic).__reactiveBindableViewModel = null;
			if (previousModel is global::System.ComponentModel.INotifyPropertyChanged npc)
			{
				npc.PropertyChanged -= __Reactive_OnModelPropertyChanged;
			}
		}
		(updatedModel as dynamic).__reactiveBindableViewModel = this;
		this.RegisterDisposable((global::System.IAsyncDisposable)updatedModel);
		__Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
		base.__Reactive_TryPatchBindableProperties(previousModel, updatedModel);
		

		if (updatedModel is global::System.ComponentModel.INotifyPropertyChanged npc2)
		{
			npc2.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
		RaisePropertyChanged("");
	}

	protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
	{
		dynamic model = updatedModel;


		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'TemplatesReloadToken' from the updated model.");
			}
			if (_templatesReloadToken is null)
			{
				_templatesReloadToken = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(
						base.Property<int>("TemplatesReloadToken", ((global::Uno.Extensions.Reactive.IFeed<int>)model.TemplatesReloadToken) ?? throw new global::System.NullReferenceException("The feed property 'TemplatesReloadToken' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'TemplatesReloadToken' from the updated model, this member is unlikely to work properly.");
			}
		}



		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SearchText' from the updated model.");
			}
			if (_searchText is null)
			{
				_searchText = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(
						base.Property<string>("SearchText", ((global::Uno.Extensions.Reactive.IFeed<string>)model.SearchText) ?? throw new global::System.NullReferenceException("The feed property 'SearchText' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SearchText' from the updated model, this member is unlikely to work properly.");
			}
		}



		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'IsProviderPaneOpen' from the updated model.");
			}
			if (_isProviderPaneOpen is null)
			{
				_isProviderPaneOpen = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(
						base.Property<bool>("IsProviderPaneOpen", ((global::Uno.Extensions.Reactive.IFeed<bool>)model.IsProviderPaneOpen) ?? throw new global::System.NullReferenceException("The feed property 'IsProviderPaneOpen' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'IsProviderPaneOpen' from the updated model, this member is unlikely to work properly.");
			}
		}



		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'ExpanderContentHeight' from the updated model.");
			}
			if (_expanderContentHeight is null)
			{
				_expanderContentHeight = new global::Uno.Extensions.Reactive.Bindings.Bindable<double>(
						base.Property<double>("ExpanderContentHeight", ((global::Uno.Extensions.Reactive.IFeed<double>)model.ExpanderContentHeight) ?? throw new global::System.NullReferenceException("The feed property 'ExpanderContentHeight' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'ExpanderContentHeight' from the updated model, this member is unlikely to work properly.");
			}
		}



		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'IsBusy' from the updated model.");
			}
			if (_isBusy is null)
			{
				_isBusy = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(
						base.Property<bool>("IsBusy", ((global::Uno.Extensions.Reactive.IFeed<bool>)model.IsBusy) ?? throw new global::System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'IsBusy' from the updated model, this member is unlikely to work properly.");
			}
		}



		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'IsNavLoading' from the updated model.");
			}
			if (_isNavLoading is null)
			{
				_isNavLoading = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(
						base.Property<bool>("IsNavLoading", ((global::Uno.Extensions.Reactive.IFeed<bool>)model.IsNavLoading) ?? throw new global::System.NullReferenceException("The feed property 'IsNavLoading' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'IsNavLoading' from the updated model, this member is unlikely to work properly.");
			}
		}



		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'IsDirty' from the updated model.");
			}
			if (_isDirty is null)
			{
				_isDirty = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(
						base.Property<bool>("IsDirty", ((global::Uno.Extensions.Reactive.IFeed<bool>)model.IsDirty) ?? throw new global::System.NullReferenceException("The feed property 'IsDirty' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'IsDirty' from the updated model, this member is unlikely to work properly.");
			}
		}



		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'ToggleProviderPaneOpen' from the updated model.");
			}
			ToggleProviderPaneOpen = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ToggleProviderPaneOpen", 
						new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
						{
							new global::Uno.Extensions.Reactive.Commands.CommandConfig()
							{
								Execute = async (reactive_commandParameter, reactive_ct) => { await model.ToggleProviderPaneOpen(); }
							}
						},
						global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
						ctx);
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'ToggleProviderPaneOpen' from the updated model, this member is unlikely to work properly.");
			}
		}


		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'ApplyFilters' from the updated model.");
			}
			ApplyFilters = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ApplyFilters", 
						new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
						{
							new global::Uno.Extensions.Reactive.Commands.CommandConfig()
							{
								Execute = async (reactive_commandParameter, reactive_ct) => { await model.ApplyFilters(reactive_ct); }
							}
						},
						global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
						ctx);
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'ApplyFilters' from the updated model, this member is unlikely to work properly.");
			}
		}


		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Providers' from the updated model.");
			}
			if (Providers is null)
			{
				Providers = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList<global::Galtaro.Data.Dto.MessageTemplates.MessageTemplateProviderDto>(
						"Providers", 
						ctx.GetOrCreateListState(
						((global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.MessageTemplates.MessageTemplateProviderDto>)model.Providers) ?? throw new global::System.NullReferenceException("The list feed property 'Providers' is null. Public feeds properties must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Providers' from the updated model, this member is unlikely to work properly.");
			}
		}



		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'ProviderGroupViewModels' from the updated model.");
			}
			if (ProviderGroupViewModels is null)
			{
				ProviderGroupViewModels = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList<ProviderGroupViewModel>(
						"ProviderGroupViewModels", 
						ctx.GetOrCreateListState(
						(((global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Immutable.ImmutableList<ProviderGroupViewModel>>)model.ProviderGroupViewModels) ?? throw new global::System.NullReferenceException("The list feed property 'ProviderGroupViewModels' is null. Public feeds properties must be initialized in the constructor.")).ToListFeed()));
			}
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'ProviderGroupViewModels' from the updated model, this member is unlikely to work properly.");
			}
		}



		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'ProviderGroups' from the updated model.");
			}
			if (ProviderGroups is null)
			{
				ProviderGroups = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList<ProviderGroupViewModel>(
						"ProviderGroups", 
						ctx.GetOrCreateListState(
						((global::Uno.Extensions.Reactive.IListFeed<ProviderGroupViewModel>)model.ProviderGroups) ?? throw new global::System.NullReferenceException("The list feed property 'ProviderGroups' is null. Public feeds properties must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'ProviderGroups' from the updated model, this member is unlikely to work properly.");
			}
		}



		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SelectedTemplate' from the updated model.");
			}
			if (_selectedTemplate is null)
			{
				_selectedTemplate = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Data.Dto.MessageTemplates.MessageTemplateDto>(
						base.Property<global::Galtaro.Data.Dto.MessageTemplates.MessageTemplateDto>("SelectedTemplate", ((global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.MessageTemplates.MessageTemplateDto>)model.SelectedTemplate) ?? throw new global::System.NullReferenceException("The feed property 'SelectedTemplate' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SelectedTemplate' from the updated model, this member is unlikely to work properly.");
			}
		}



		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'OriginalTemplate' from the updated model.");
			}
			if (_originalTemplate is null)
			{
				_originalTemplate = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Data.Dto.MessageTemplates.MessageTemplateDto>(
						base.Property<global::Galtaro.Data.Dto.MessageTemplates.MessageTemplateDto>("OriginalTemplate", ((global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.MessageTemplates.MessageTemplateDto>)model.OriginalTemplate) ?? throw new global::System.NullReferenceException("The feed property 'OriginalTemplate' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'OriginalTemplate' from the updated model, this member is unlikely to work properly.");
			}
		}



		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SelectedTemplateProvider' from the updated model.");
			}
			if (_selectedTemplateProvider is null)
			{
				_selectedTemplateProvider = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Data.Dto.MessageTemplates.MessageTemplateProviderDto>(
						base.Property<global::Galtaro.Data.Dto.MessageTemplates.MessageTemplateProviderDto>("SelectedTemplateProvider", ((global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.MessageTemplates.MessageTemplateProviderDto>)model.SelectedTemplateProvider) ?? throw new global::System.NullReferenceException("The feed property 'SelectedTemplateProvider' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SelectedTemplateProvider' from the updated model, this member is unlikely to work properly.");
			}
		}



		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SelectTemplate' from the updated model.");
			}
			SelectTemplate = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("SelectTemplate", 
						new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
						{
							new global::Uno.Extensions.Reactive.Commands.CommandConfig()
							{
								CanExecute = static (reactive_commandParameter) =>
                                {
                                    if (reactive_commandParameter is not TemplateListItem)
                                    {
                                        return false;
                                    }
                                    if ((TemplateListItem?)reactive_commandParameter is null)
                                    {
                                        return false;
                                    }
                                    return true;
                                },
								Execute = async (reactive_commandParameter, reactive_ct) => 
                                {
                                    var param = (TemplateListItem)reactive_commandParameter;
                                    var ct = reactive_ct;
                                    await model.SelectTemplate( param, ct); 
                                }
							}
						},
						global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
						ctx);
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SelectTemplate' from the updated model, this member is unlikely to work properly.");
			}
		}


		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'CreateTemplate' from the updated model.");
			}
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'CreateTemplate' from the updated model, this member is unlikely to work properly.");
			}
		}


		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'ChangeProvider' from the updated model.");
			}
			ChangeProvider = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ChangeProvider", 
						new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
						{
							new global::Uno.Extensions.Reactive.Commands.CommandConfig()
							{
								CanExecute = static (reactive_commandParameter) =>
                                {
                                    if (reactive_commandParameter is not global::Galtaro.Data.Dto.MessageTemplates.ProviderKey)
                                    {
                                        return false;
                                    }
                                    return true;
                                },
								Execute = async (reactive_commandParameter, reactive_ct) => 
                                {
                                    var param = (global::Galtaro.Data.Dto.MessageTemplates.ProviderKey)reactive_commandParameter;
                                    var ct = reactive_ct;
                                    await model.ChangeProvider( param, ct); 
                                }
							}
						},
						global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
						ctx);
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'ChangeProvider' from the updated model, this member is unlikely to work properly.");
			}
		}


		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'MarkDirty' from the updated model.");
			}
			MarkDirty = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("MarkDirty", 
						new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
						{
							new global::Uno.Extensions.Reactive.Commands.CommandConfig()
							{
								Execute = async (reactive_commandParameter, reactive_ct) => { await model.MarkDirty(reactive_ct); }
							}
						},
						global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
						ctx);
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'MarkDirty' from the updated model, this member is unlikely to work properly.");
			}
		}


		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SaveTemplate' from the updated model.");
			}
			SaveTemplate = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("SaveTemplate", 
						new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
						{
							new global::Uno.Extensions.Reactive.Commands.CommandConfig()
							{
								Execute = async (reactive_commandParameter, reactive_ct) => { await model.SaveTemplate(reactive_ct); }
							}
						},
						global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
						ctx);
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SaveTemplate' from the updated model, this member is unlikely to work properly.");
			}
		}


		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'CancelEdit' from the updated model.");
			}
			CancelEdit = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("CancelEdit", 
						new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
						{
							new global::Uno.Extensions.Reactive.Commands.CommandConfig()
							{
								Execute = async (reactive_commandParameter, reactive_ct) => { await model.CancelEdit(reactive_ct); }
							}
						},
						global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
						ctx);
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'CancelEdit' from the updated model, this member is unlikely to work properly.");
			}
		}


		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'DeleteTemplate' from the updated model.");
			}
			DeleteTemplate = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("DeleteTemplate", 
						new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
						{
							new global::Uno.Extensions.Reactive.Commands.CommandConfig()
							{
								Execute = async (reactive_commandParameter, reactive_ct) => { await model.DeleteTemplate(reactive_ct); }
							}
						},
						global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
						ctx);
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'DeleteTemplate' from the updated model, this member is unlikely to work properly.");
			}
		}

	}

	private void __Reactive_OnModelPropertyChanged(object? sender, global::System.ComponentModel.PropertyChangedEventArgs args)
	{
		RaisePropertyChanged(args.PropertyName);
	}



	public MessageTemplatesModel Model => (MessageTemplatesModel)__reactiveModel;



	public int TemplatesReloadToken
	{
		get => _templatesReloadToken.GetValue();
		set => _templatesReloadToken.SetValue(value);
	}

	public string SearchText
	{
		get => _searchText.GetValue();
		set => _searchText.SetValue(value);
	}

	public bool IsProviderPaneOpen
	{
		get => _isProviderPaneOpen.GetValue();
		set => _isProviderPaneOpen.SetValue(value);
	}

	public double ExpanderContentHeight
	{
		get => _expanderContentHeight.GetValue();
		set => _expanderContentHeight.SetValue(value);
	}

	public bool IsBusy
	{
		get => _isBusy.GetValue();
		set => _isBusy.SetValue(value);
	}

	public bool IsNavLoading
	{
		get => _isNavLoading.GetValue();
		set => _isNavLoading.SetValue(value);
	}

	public bool IsDirty
	{
		get => _isDirty.GetValue();
		set => _isDirty.SetValue(value);
	}

	public global::Uno.Extensions.Reactive.IAsyncCommand ToggleProviderPaneOpen { get; private set; } = null!;

	public global::Uno.Extensions.Reactive.IAsyncCommand ApplyFilters { get; private set; } = null!;

	public global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.MessageTemplates.MessageTemplateProviderDto> Providers
	{
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.MessageTemplates.MessageTemplateProviderDto))]
		get;
		private set;
	} = null!;

	public global::Uno.Extensions.Reactive.IListFeed<ProviderGroupViewModel> ProviderGroupViewModels
	{
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(ProviderGroupViewModel))]
		get;
		private set;
	} = null!;

	public global::Uno.Extensions.Reactive.IListFeed<ProviderGroupViewModel> ProviderGroups
	{
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(ProviderGroupViewModel))]
		get;
		private set;
	} = null!;

	public global::Galtaro.Data.Dto.MessageTemplates.MessageTemplateDto SelectedTemplate
	{
		get => _selectedTemplate.GetValue();
		set => _selectedTemplate.SetValue(value);
	}

	public global::Galtaro.Data.Dto.MessageTemplates.MessageTemplateDto OriginalTemplate
	{
		get => _originalTemplate.GetValue();
		set => _originalTemplate.SetValue(value);
	}

	public global::Galtaro.Data.Dto.MessageTemplates.MessageTemplateProviderDto SelectedTemplateProvider
	{
		get => _selectedTemplateProvider.GetValue();
		set => _selectedTemplateProvider.SetValue(value);
	}

	public global::Uno.Extensions.Reactive.IAsyncCommand SelectTemplate { get; private set; } = null!;

	public global::System.Threading.Tasks.ValueTask CreateTemplate( 
		string name, 
		global::Galtaro.Data.Dto.MessageTemplates.ProviderKey providerKey, 
		global::System.Threading.CancellationToken ct 
	)
		=> Model.CreateTemplate(name, providerKey, ct); 

	public global::Uno.Extensions.Reactive.IAsyncCommand ChangeProvider { get; private set; } = null!;

	public global::Uno.Extensions.Reactive.IAsyncCommand MarkDirty { get; private set; } = null!;

	public global::Uno.Extensions.Reactive.IAsyncCommand SaveTemplate { get; private set; } = null!;

	public global::Uno.Extensions.Reactive.IAsyncCommand CancelEdit { get; private set; } = null!;

	public global::Uno.Extensions.Reactive.IAsyncCommand DeleteTemplate { get; private set; } = null!;
}
