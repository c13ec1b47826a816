#pragma warning disable
using System;
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using Uno.Foundation.Logging;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Commands;
using System.CodeDom.Compiler;
namespace Galtaro.Shell.Presentation.Entity
{
	[System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
	[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::Galtaro.Shell.Presentation.Entity.EntityModel))]
	public partial class EntityViewModel : Uno.Extensions.Reactive.Bindings.BindableViewModelBase
	{
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected object __reactiveModel;

		private (System.Type, string, object)[] __reactiveModelArgs;
		
		public EntityViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, global::Galtaro.Shell.Services.ICurrentEntityService entityContext, global::Galtaro.Shell.Models.IControlRegistry controlRegistry, global::Galtaro.Shell.Services.Navigation.INavigationCandidateResolver navResolver, global::Galtaro.Shell.Services.Caching.ICacheService cacheService, global::Galtaro.Shell.Services.Capabilities.ICapabilityService capabilities) : this(new global::Galtaro.Shell.Presentation.Entity.EntityModel(client, entityContext, controlRegistry, navResolver, cacheService, capabilities))
		{
			if (global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.Models))
			{
				__reactiveModelArgs = new (Type, string, object)[] { (typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client), (typeof(global::Galtaro.Shell.Services.ICurrentEntityService), "entityContext", entityContext), (typeof(global::Galtaro.Shell.Models.IControlRegistry), "controlRegistry", controlRegistry), (typeof(global::Galtaro.Shell.Services.Navigation.INavigationCandidateResolver), "navResolver", navResolver), (typeof(global::Galtaro.Shell.Services.Caching.ICacheService), "cacheService", cacheService), (typeof(global::Galtaro.Shell.Services.Capabilities.ICapabilityService), "capabilities", capabilities)
				};
			}
		}

		protected EntityViewModel(global::Galtaro.Shell.Presentation.Entity.EntityModel model)
		{
			var sourceContext = Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
			Uno.Extensions.Reactive.Core.SourceContext.Set(this, sourceContext);
			RegisterDisposable(model);
			__reactiveModel = model;
			model.__reactiveBindableViewModel = this;
			#region BindableInitialize
			if (_isBusy == null)
			{
				_isBusy = new(Property<bool>("IsBusy", model.IsBusy ?? throw new System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
			}

			if (CurrentEntity == null)
			{
				CurrentEntity = new global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.CurrentEntityDto>("CurrentEntity", model.CurrentEntity ?? throw new System.NullReferenceException("The feed field 'CurrentEntity' is null. Public feeds fields must be initialized in the constructor.")));
			}

			if (_popupNote == null)
			{
				_popupNote = new(Property<string>("PopupNote", model.PopupNote ?? throw new System.NullReferenceException("The feed property 'PopupNote' is null. Public feeds fields must be initialized in the constructor.")));
			}

			if (_popupNoteHeader == null)
			{
				_popupNoteHeader = new(Property<string>("PopupNoteHeader", model.PopupNoteHeader ?? throw new System.NullReferenceException("The feed property 'PopupNoteHeader' is null. Public feeds fields must be initialized in the constructor.")));
			}

			if (_hasPopupNote == null)
			{
				_hasPopupNote = new(Property<bool>("HasPopupNote", model.HasPopupNote ?? throw new System.NullReferenceException("The feed property 'HasPopupNote' is null. Public feeds fields must be initialized in the constructor.")));
			}

			if (_isEntityLoaded == null)
			{
				_isEntityLoaded = new(Property<bool>("IsEntityLoaded", model.IsEntityLoaded ?? throw new System.NullReferenceException("The feed property 'IsEntityLoaded' is null. Public feeds fields must be initialized in the constructor.")));
			}

			SavePopupNoteAsync = new AsyncCommand("SavePopupNoteAsync", new[] { new CommandConfig
{
				CanExecute = reactive_commandParameter => reactive_commandParameter is string,
				Execute = async (reactive_commandParameter, reactive_ct) => {string parameter = (string)reactive_commandParameter;
await model.SavePopupNoteAsync(parameter);
}
			}
		},
				Command.DefaultErrorHandler,
				sourceContext);
			if (_navViewItemMapping == null)
			{
				_navViewItemMapping = new(Property<global::Galtaro.Shell.Models.Navigation.NavViewItemMapping>("NavViewItemMapping", model.NavViewItemMapping ?? throw new System.NullReferenceException("The feed property 'NavViewItemMapping' is null. Public feeds fields must be initialized in the constructor.")));
			}

			if (_isNavLoading == null)
			{
				_isNavLoading = new(Property<bool>("IsNavLoading", model.IsNavLoading ?? throw new System.NullReferenceException("The feed property 'IsNavLoading' is null. Public feeds fields must be initialized in the constructor.")));
			}

			if (_isContentLoading == null)
			{
				_isContentLoading = new(Property<bool>("IsContentLoading", model.IsContentLoading ?? throw new System.NullReferenceException("The feed property 'IsContentLoading' is null. Public feeds fields must be initialized in the constructor.")));
			}

			if (_isMenuOpen == null)
			{
				_isMenuOpen = new(Property<bool>("IsMenuOpen", model.IsMenuOpen ?? throw new System.NullReferenceException("The feed property 'IsMenuOpen' is null. Public feeds fields must be initialized in the constructor.")));
			}

			ToggleMenuOpen = new AsyncCommand("ToggleMenuOpen", new[] { new CommandConfig
{
				Execute = async (reactive_commandParameter, reactive_ct) => {await model.ToggleMenuOpen();
}
			}
		},
				Command.DefaultErrorHandler,
				sourceContext);
			if (_isActive == null)
			{
				_isActive = new(Property<bool>("IsActive", model.IsActive ?? throw new System.NullReferenceException("The feed property 'IsActive' is null. Public feeds fields must be initialized in the constructor.")));
			}

			ToggleActiveAsync = new AsyncCommand("ToggleActiveAsync", new[] { new CommandConfig
{
				Parameter = (Func<Uno.Extensions.Reactive.Core.SourceContext, System.Collections.Generic.IAsyncEnumerable<Uno.Extensions.Reactive.IMessage>>)(ctx => ctx.GetOrCreateSource(model.IsActive)),
				ParametersCoercing = Uno.Extensions.Reactive.Commands.CommandParametersCoercingStrategy.AllowOnlyExternalParameter,
				CanExecute = reactive_commandParameter => reactive_commandParameter is bool,
				Execute = async (reactive_commandParameter, reactive_ct) => {bool parameter = (bool)reactive_commandParameter;
await model.ToggleActiveAsync(parameter);
}
			}
			,new CommandConfig
{
				CanExecute = reactive_commandParameter => reactive_commandParameter is bool,
				Execute = async (reactive_commandParameter, reactive_ct) => {bool parameter = (bool)reactive_commandParameter;
await model.ToggleActiveAsync(parameter);
}
			}
		},
				Command.DefaultErrorHandler,
				sourceContext);
			if (_companyPickerItems == null)
			{
				_companyPickerItems = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>("CompanyPickerItems", model.CompanyPickerItems ?? throw new System.NullReferenceException("The feed property 'CompanyPickerItems' is null. Public feeds fields must be initialized in the constructor.")));
			}

			SaveEntityCompaniesAsync = new AsyncCommand("SaveEntityCompaniesAsync", new[] { new CommandConfig
{
				CanExecute = reactive_commandParameter => reactive_commandParameter is global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM> && reactive_commandParameter != null,
				Execute = async (reactive_commandParameter, reactive_ct) => {global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM> parameter = (global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>)reactive_commandParameter;
await model.SaveEntityCompaniesAsync(parameter);
}
			}
		},
				Command.DefaultErrorHandler,
				sourceContext);
			if (_tagPickerItems == null)
			{
				_tagPickerItems = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>("TagPickerItems", model.TagPickerItems ?? throw new System.NullReferenceException("The feed property 'TagPickerItems' is null. Public feeds fields must be initialized in the constructor.")));
			}

			SaveEntityTagsAsync = new AsyncCommand("SaveEntityTagsAsync", new[] { new CommandConfig
{
				CanExecute = reactive_commandParameter => reactive_commandParameter is global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM> && reactive_commandParameter != null,
				Execute = async (reactive_commandParameter, reactive_ct) => {global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM> parameter = (global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>)reactive_commandParameter;
await model.SaveEntityTagsAsync(parameter);
}
			}
		},
				Command.DefaultErrorHandler,
				sourceContext);
			if (_canSendForSignature == null)
			{
				_canSendForSignature = new(Property<bool>("CanSendForSignature", model.CanSendForSignature ?? throw new System.NullReferenceException("The feed property 'CanSendForSignature' is null. Public feeds fields must be initialized in the constructor.")));
			}

			if (_isSendingForSignature == null)
			{
				_isSendingForSignature = new(Property<bool>("IsSendingForSignature", model.IsSendingForSignature ?? throw new System.NullReferenceException("The feed property 'IsSendingForSignature' is null. Public feeds fields must be initialized in the constructor.")));
			}

			if (_signatureSendMessageVisible == null)
			{
				_signatureSendMessageVisible = new(Property<bool>("SignatureSendMessageVisible", model.SignatureSendMessageVisible ?? throw new System.NullReferenceException("The feed property 'SignatureSendMessageVisible' is null. Public feeds fields must be initialized in the constructor.")));
			}

			if (_signatureSendMessage == null)
			{
				_signatureSendMessage = new(Property<string>("SignatureSendMessage", model.SignatureSendMessage ?? throw new System.NullReferenceException("The feed property 'SignatureSendMessage' is null. Public feeds fields must be initialized in the constructor.")));
			}

			SendForSignatureAsync = new AsyncCommand("SendForSignatureAsync", new[] { new CommandConfig
{
				Execute = async (reactive_commandParameter, reactive_ct) => {await model.SendForSignatureAsync(reactive_ct);
}
			}
		},
				Command.DefaultErrorHandler,
				sourceContext);
			if (_controlWidth == null)
			{
				_controlWidth = new(Property<double>("ControlWidth", model.ControlWidth ?? throw new System.NullReferenceException("The feed property 'ControlWidth' is null. Public feeds fields must be initialized in the constructor.")));
			}

			if (_totalSelectedChipCount == null)
			{
				_totalSelectedChipCount = new(Property<int>("TotalSelectedChipCount", model.TotalSelectedChipCount ?? throw new System.NullReferenceException("The feed property 'TotalSelectedChipCount' is null. Public feeds fields must be initialized in the constructor.")));
			}

			if (_calculatedMaxChipWidth == null)
			{
				_calculatedMaxChipWidth = new(Property<double>("CalculatedMaxChipWidth", model.CalculatedMaxChipWidth ?? throw new System.NullReferenceException("The feed property 'CalculatedMaxChipWidth' is null. Public feeds fields must be initialized in the constructor.")));
			}

			if (model is global::System.ComponentModel.INotifyPropertyChanged inpc)
			{
				inpc.PropertyChanged += __Reactive_OnModelPropertyChanged;
			}
		#endregion
		}

		protected override (Type, string, object)[] __Reactive_GetModelArguments()
		{
			return __reactiveModelArgs ?? base.__Reactive_GetModelArguments();
		}


		protected sealed override void __Reactive_UpdateModel(object updatedModel)
		{
			var previousModel = __reactiveModel;
			__reactiveModel = updatedModel;
			if (previousModel is not null)
			{
				((dynamic)previousModel).__reactiveBindableViewModel = null;
				if (previousModel is global::System.ComponentModel.INotifyPropertyChanged inpcOld)
				{
					inpcOld.PropertyChanged -= __Reactive_OnModelPropertyChanged;
				}
			}
			((dynamic)updatedModel).__reactiveBindableViewModel = this;
			RegisterDisposable(updatedModel);
			__Reactive_BindableInitializeForUpdatedModel(updatedModel, Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
			__Reactive_TryPatchBindableProperties(previousModel, updatedModel);
			if (updatedModel is global::System.ComponentModel.INotifyPropertyChanged inpcNew)
			{
				inpcNew.PropertyChanged += __Reactive_OnModelPropertyChanged;
			}
			this.RaisePropertyChanged("");
		}
		protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, Uno.Extensions.Reactive.Core.SourceContext ctx)
		{
			#region BindableInitialize
			dynamic model = updatedModel;


			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, @$"(RE)initializing 'EntityContextService' from the updated model.");
				}



			}
			catch (System.Exception error)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, @$"Failed to initialize 'EntityContextService' from the updated model, this member is unlikely to work properly.");
				}
			}


			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, @$"(RE)initializing 'IsBusy' from the updated model.");
				}
				if (_isBusy == null)
				{
					_isBusy = new(Property<bool>("IsBusy", (IFeed<bool>)model.IsBusy ?? throw new System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
				}

			}
			catch (System.Exception error)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, @$"Failed to initialize 'IsBusy' from the updated model, this member is unlikely to work properly.");
				}
			}

			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, @$"(RE)initializing 'CurrentEntity' from the updated model.");
				}
				if (CurrentEntity == null)
				{
					CurrentEntity = new global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.CurrentEntityDto>("CurrentEntity", (IFeed<global::Galtaro.Data.Dto.Entities.CurrentEntityDto>)model.CurrentEntity ?? throw new System.NullReferenceException("The feed field 'CurrentEntity' is null. Public feeds fields must be initialized in the constructor.")));
				}

			}
			catch (System.Exception error)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, @$"Failed to initialize 'CurrentEntity' from the updated model, this member is unlikely to work properly.");
				}
			}

			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, @$"(RE)initializing 'PopupNote' from the updated model.");
				}
				if (_popupNote == null)
				{
					_popupNote = new(Property<string>("PopupNote", (IFeed<string>)model.PopupNote ?? throw new System.NullReferenceException("The feed property 'PopupNote' is null. Public feeds fields must be initialized in the constructor.")));
				}

			}
			catch (System.Exception error)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, @$"Failed to initialize 'PopupNote' from the updated model, this member is unlikely to work properly.");
				}
			}


			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, @$"(RE)initializing 'PopupNoteHeader' from the updated model.");
				}
				if (_popupNoteHeader == null)
				{
					_popupNoteHeader = new(Property<string>("PopupNoteHeader", (IFeed<string>)model.PopupNoteHeader ?? throw new System.NullReferenceException("The feed property 'PopupNoteHeader' is null. Public feeds fields must be initialized in the constructor.")));
				}

			}
			catch (System.Exception error)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, @$"Failed to initialize 'PopupNoteHeader' from the updated model, this member is unlikely to work properly.");
				}
			}

			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, @$"(RE)initializing 'HasPopupNote' from the updated model.");
				}
				if (_hasPopupNote == null)
				{
					_hasPopupNote = new(Property<bool>("HasPopupNote", (IFeed<bool>)model.HasPopupNote ?? throw new System.NullReferenceException("The feed property 'HasPopupNote' is null. Public feeds fields must be initialized in the constructor.")));
				}

			}
			catch (System.Exception error)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, @$"Failed to initialize 'HasPopupNote' from the updated model, this member is unlikely to work properly.");
				}
			}

			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, @$"(RE)initializing 'IsEntityLoaded' from the updated model.");
				}
				if (_isEntityLoaded == null)
				{
					_isEntityLoaded = new(Property<bool>("IsEntityLoaded", (IFeed<bool>)model.IsEntityLoaded ?? throw new System.NullReferenceException("The feed property 'IsEntityLoaded' is null. Public feeds fields must be initialized in the constructor.")));
				}

			}
			catch (System.Exception error)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, @$"Failed to initialize 'IsEntityLoaded' from the updated model, this member is unlikely to work properly.");
				}
			}

			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, @$"(RE)initializing 'SavePopupNoteAsync' from the updated model.");
				}
				SavePopupNoteAsync = new AsyncCommand("SavePopupNoteAsync", new[] { new CommandConfig
{
				CanExecute = reactive_commandParameter => reactive_commandParameter is string,
				Execute = async (reactive_commandParameter, reactive_ct) => {string parameter = (string)reactive_commandParameter;
await model.SavePopupNoteAsync(parameter);
}
			}
		},
				Command.DefaultErrorHandler,
				ctx);
			}
			catch (System.Exception error)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, @$"Failed to initialize 'SavePopupNoteAsync' from the updated model, this member is unlikely to work properly.");
				}
			}


			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, @$"(RE)initializing 'NavViewItemMapping' from the updated model.");
				}
				if (_navViewItemMapping == null)
				{
					_navViewItemMapping = new(Property<global::Galtaro.Shell.Models.Navigation.NavViewItemMapping>("NavViewItemMapping", (IFeed<global::Galtaro.Shell.Models.Navigation.NavViewItemMapping>)model.NavViewItemMapping ?? throw new System.NullReferenceException("The feed property 'NavViewItemMapping' is null. Public feeds fields must be initialized in the constructor.")));
				}

			}
			catch (System.Exception error)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, @$"Failed to initialize 'NavViewItemMapping' from the updated model, this member is unlikely to work properly.");
				}
			}

			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, @$"(RE)initializing 'IsNavLoading' from the updated model.");
				}
				if (_isNavLoading == null)
				{
					_isNavLoading = new(Property<bool>("IsNavLoading", (IFeed<bool>)model.IsNavLoading ?? throw new System.NullReferenceException("The feed property 'IsNavLoading' is null. Public feeds fields must be initialized in the constructor.")));
				}

			}
			catch (System.Exception error)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, @$"Failed to initialize 'IsNavLoading' from the updated model, this member is unlikely to work properly.");
				}
			}



			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, @$"(RE)initializing 'IsContentLoading' from the updated model.");
				}
				if (_isContentLoading == null)
				{
					_isContentLoading = new(Property<bool>("IsContentLoading", (IFeed<bool>)model.IsContentLoading ?? throw new System.NullReferenceException("The feed property 'IsContentLoading' is null. Public feeds fields must be initialized in the constructor.")));
				}

			}
			catch (System.Exception error)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, @$"Failed to initialize 'IsContentLoading' from the updated model, this member is unlikely to work properly.");
				}
			}

			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, @$"(RE)initializing 'IsMenuOpen' from the updated model.");
				}
				if (_isMenuOpen == null)
				{
					_isMenuOpen = new(Property<bool>("IsMenuOpen", (IFeed<bool>)model.IsMenuOpen ?? throw new System.NullReferenceException("The feed property 'IsMenuOpen' is null. Public feeds fields must be initialized in the constructor.")));
				}

			}
			catch (System.Exception error)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, @$"Failed to initialize 'IsMenuOpen' from the updated model, this member is unlikely to work properly.");
				}
			}

			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, @$"(RE)initializing 'ToggleMenuOpen' from the updated model.");
				}
				ToggleMenuOpen = new AsyncCommand("ToggleMenuOpen", new[] { new CommandConfig
{
				Execute = async (reactive_commandParameter, reactive_ct) => {await model.ToggleMenuOpen();
}
			}
		},
				Command.DefaultErrorHandler,
				ctx);
			}
			catch (System.Exception error)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, @$"Failed to initialize 'ToggleMenuOpen' from the updated model, this member is unlikely to work properly.");
				}
			}


			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, @$"(RE)initializing 'IsActive' from the updated model.");
				}
				if (_isActive == null)
				{
					_isActive = new(Property<bool>("IsActive", (IFeed<bool>)model.IsActive ?? throw new System.NullReferenceException("The feed property 'IsActive' is null. Public feeds fields must be initialized in the constructor.")));
				}

			}
			catch (System.Exception error)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, @$"Failed to initialize 'IsActive' from the updated model, this member is unlikely to work properly.");
				}
			}

			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, @$"(RE)initializing 'ToggleActiveAsync' from the updated model.");
				}
				ToggleActiveAsync = new AsyncCommand("ToggleActiveAsync", new[] { new CommandConfig
{
				Parameter = (Func<Uno.Extensions.Reactive.Core.SourceContext, System.Collections.Generic.IAsyncEnumerable<Uno.Extensions.Reactive.IMessage>>)(ctx => ctx.GetOrCreateSource(model.IsActive)),
				ParametersCoercing = Uno.Extensions.Reactive.Commands.CommandParametersCoercingStrategy.AllowOnlyExternalParameter,
				CanExecute = reactive_commandParameter => reactive_commandParameter is bool,
				Execute = async (reactive_commandParameter, reactive_ct) => {bool parameter = (bool)reactive_commandParameter;
await model.ToggleActiveAsync(parameter);
}
			}
			,new CommandConfig
{
				CanExecute = reactive_commandParameter => reactive_commandParameter is bool,
				Execute = async (reactive_commandParameter, reactive_ct) => {bool parameter = (bool)reactive_commandParameter;
await model.ToggleActiveAsync(parameter);
}
			}
		},
				Command.DefaultErrorHandler,
				ctx);
			}
			catch (System.Exception error)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, @$"Failed to initialize 'ToggleActiveAsync' from the updated model, this member is unlikely to work properly.");
				}
			}

			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, @$"(RE)initializing 'CompanyPickerItems' from the updated model.");
				}
				if (_companyPickerItems == null)
				{
					_companyPickerItems = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>("CompanyPickerItems", (IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>)model.CompanyPickerItems ?? throw new System.NullReferenceException("The feed property 'CompanyPickerItems' is null. Public feeds fields must be initialized in the constructor.")));
				}

			}
			catch (System.Exception error)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, @$"Failed to initialize 'CompanyPickerItems' from the updated model, this member is unlikely to work properly.");
				}
			}



			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, @$"(RE)initializing 'SaveEntityCompaniesAsyncDelegate' from the updated model.");
				}

			}
			catch (System.Exception error)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, @$"Failed to initialize 'SaveEntityCompaniesAsyncDelegate' from the updated model, this member is unlikely to work properly.");
				}
			}

			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, @$"(RE)initializing 'SaveEntityCompaniesAsync' from the updated model.");
				}
				SaveEntityCompaniesAsync = new AsyncCommand("SaveEntityCompaniesAsync", new[] { new CommandConfig
{
				CanExecute = reactive_commandParameter => reactive_commandParameter is global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM> && reactive_commandParameter != null,
				Execute = async (reactive_commandParameter, reactive_ct) => {global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM> parameter = (global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>)reactive_commandParameter;
await model.SaveEntityCompaniesAsync(parameter);
}
			}
		},
				Command.DefaultErrorHandler,
				ctx);
			}
			catch (System.Exception error)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, @$"Failed to initialize 'SaveEntityCompaniesAsync' from the updated model, this member is unlikely to work properly.");
				}
			}

			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, @$"(RE)initializing 'TagPickerItems' from the updated model.");
				}
				if (_tagPickerItems == null)
				{
					_tagPickerItems = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>("TagPickerItems", (IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>)model.TagPickerItems ?? throw new System.NullReferenceException("The feed property 'TagPickerItems' is null. Public feeds fields must be initialized in the constructor.")));
				}

			}
			catch (System.Exception error)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, @$"Failed to initialize 'TagPickerItems' from the updated model, this member is unlikely to work properly.");
				}
			}



			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, @$"(RE)initializing 'SaveEntityTagsAsyncDelegate' from the updated model.");
				}

			}
			catch (System.Exception error)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, @$"Failed to initialize 'SaveEntityTagsAsyncDelegate' from the updated model, this member is unlikely to work properly.");
				}
			}

			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, @$"(RE)initializing 'SaveEntityTagsAsync' from the updated model.");
				}
				SaveEntityTagsAsync = new AsyncCommand("SaveEntityTagsAsync", new[] { new CommandConfig
{
				CanExecute = reactive_commandParameter => reactive_commandParameter is global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM> && reactive_commandParameter != null,
				Execute = async (reactive_commandParameter, reactive_ct) => {global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM> parameter = (global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>)reactive_commandParameter;
await model.SaveEntityTagsAsync(parameter);
}
			}
		},
				Command.DefaultErrorHandler,
				ctx);
			}
			catch (System.Exception error)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, @$"Failed to initialize 'SaveEntityTagsAsync' from the updated model, this member is unlikely to work properly.");
				}
			}


			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, @$"(RE)initializing 'CanSendForSignature' from the updated model.");
				}
				if (_canSendForSignature == null)
				{
					_canSendForSignature = new(Property<bool>("CanSendForSignature", (IFeed<bool>)model.CanSendForSignature ?? throw new System.NullReferenceException("The feed property 'CanSendForSignature' is null. Public feeds fields must be initialized in the constructor.")));
				}

			}
			catch (System.Exception error)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, @$"Failed to initialize 'CanSendForSignature' from the updated model, this member is unlikely to work properly.");
				}
			}



			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, @$"(RE)initializing 'IsSendingForSignature' from the updated model.");
				}
				if (_isSendingForSignature == null)
				{
					_isSendingForSignature = new(Property<bool>("IsSendingForSignature", (IFeed<bool>)model.IsSendingForSignature ?? throw new System.NullReferenceException("The feed property 'IsSendingForSignature' is null. Public feeds fields must be initialized in the constructor.")));
				}

			}
			catch (System.Exception error)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, @$"Failed to initialize 'IsSendingForSignature' from the updated model, this member is unlikely to work properly.");
				}
			}


			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, @$"(RE)initializing 'SignatureSendMessageVisible' from the updated model.");
				}
				if (_signatureSendMessageVisible == null)
				{
					_signatureSendMessageVisible = new(Property<bool>("SignatureSendMessageVisible", (IFeed<bool>)model.SignatureSendMessageVisible ?? throw new System.NullReferenceException("The feed property 'SignatureSendMessageVisible' is null. Public feeds fields must be initialized in the constructor.")));
				}

			}
			catch (System.Exception error)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, @$"Failed to initialize 'SignatureSendMessageVisible' from the updated model, this member is unlikely to work properly.");
				}
			}

			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, @$"(RE)initializing 'SignatureSendMessage' from the updated model.");
				}
				if (_signatureSendMessage == null)
				{
					_signatureSendMessage = new(Property<string>("SignatureSendMessage", (IFeed<string>)model.SignatureSendMessage ?? throw new System.NullReferenceException("The feed property 'SignatureSendMessage' is null. Public feeds fields must be initialized in the constructor.")));
				}

			}
			catch (System.Exception error)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, @$"Failed to initialize 'SignatureSendMessage' from the updated model, this member is unlikely to work properly.");
				}
			}

			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, @$"(RE)initializing 'SendForSignatureAsync' from the updated model.");
				}
				SendForSignatureAsync = new AsyncCommand("SendForSignatureAsync", new[] { new CommandConfig
{
				Execute = async (reactive_commandParameter, reactive_ct) => {await model.SendForSignatureAsync(reactive_ct);
}
			}
		},
				Command.DefaultErrorHandler,
				ctx);
			}
			catch (System.Exception error)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, @$"Failed to initialize 'SendForSignatureAsync' from the updated model, this member is unlikely to work properly.");
				}
			}


			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, @$"(RE)initializing 'ControlWidth' from the updated model.");
				}
				if (_controlWidth == null)
				{
					_controlWidth = new(Property<double>("ControlWidth", (IFeed<double>)model.ControlWidth ?? throw new System.NullReferenceException("The feed property 'ControlWidth' is null. Public feeds fields must be initialized in the constructor.")));
				}

			}
			catch (System.Exception error)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, @$"Failed to initialize 'ControlWidth' from the updated model, this member is unlikely to work properly.");
				}
			}


			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, @$"(RE)initializing 'TotalSelectedChipCount' from the updated model.");
				}
				if (_totalSelectedChipCount == null)
				{
					_totalSelectedChipCount = new(Property<int>("TotalSelectedChipCount", (IFeed<int>)model.TotalSelectedChipCount ?? throw new System.NullReferenceException("The feed property 'TotalSelectedChipCount' is null. Public feeds fields must be initialized in the constructor.")));
				}

			}
			catch (System.Exception error)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, @$"Failed to initialize 'TotalSelectedChipCount' from the updated model, this member is unlikely to work properly.");
				}
			}


			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, @$"(RE)initializing 'CalculatedMaxChipWidth' from the updated model.");
				}
				if (_calculatedMaxChipWidth == null)
				{
					_calculatedMaxChipWidth = new(Property<double>("CalculatedMaxChipWidth", (IFeed<double>)model.CalculatedMaxChipWidth ?? throw new System.NullReferenceException("The feed property 'CalculatedMaxChipWidth' is null. Public feeds fields must be initialized in the constructor.")));
				}

			}
			catch (System.Exception error)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, @$"Failed to initialize 'CalculatedMaxChipWidth' from the updated model, this member is unlikely to work properly.");
				}
			}



		#endregion
		}

		private void __Reactive_OnModelPropertyChanged(object? sender, global::System.ComponentModel.PropertyChangedEventArgs args)
		{
			this.RaisePropertyChanged(args.PropertyName);
		}
		public global::Galtaro.Shell.Presentation.Entity.EntityModel Model => (global::Galtaro.Shell.Presentation.Entity.EntityModel)__reactiveModel;

		public global::Galtaro.Shell.Services.ICurrentEntityService EntityContextService => this.Model.EntityContextService;

		public bool IsBusy { get => _isBusy.GetValue(); set => _isBusy.SetValue(value); }
		private Uno.Extensions.Reactive.Bindings.Bindable<bool> _isBusy { get; set; }
		
		public global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel CurrentEntity { [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel))] get; private set; }
		
		public string PopupNote { get => _popupNote.GetValue(); set => _popupNote.SetValue(value); }
		private Uno.Extensions.Reactive.Bindings.Bindable<string> _popupNote { get; set; }
		
		public string PopupNoteHeader { get => _popupNoteHeader.GetValue(); set => _popupNoteHeader.SetValue(value); }
		private Uno.Extensions.Reactive.Bindings.Bindable<string> _popupNoteHeader { get; set; }
		
		public bool HasPopupNote { get => _hasPopupNote.GetValue(); set => _hasPopupNote.SetValue(value); }
		private Uno.Extensions.Reactive.Bindings.Bindable<bool> _hasPopupNote { get; set; }
		
		public bool IsEntityLoaded { get => _isEntityLoaded.GetValue(); set => _isEntityLoaded.SetValue(value); }
		private Uno.Extensions.Reactive.Bindings.Bindable<bool> _isEntityLoaded { get; set; }
		
		public Uno.Extensions.Reactive.IAsyncCommand SavePopupNoteAsync { get; private set; }
		
		public global::Galtaro.Shell.Models.Navigation.NavViewItemMapping NavViewItemMapping { get => _navViewItemMapping.GetValue(); set => _navViewItemMapping.SetValue(value); }
		private Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Shell.Models.Navigation.NavViewItemMapping> _navViewItemMapping { get; set; }
		
		public bool IsNavLoading { get => _isNavLoading.GetValue(); set => _isNavLoading.SetValue(value); }
		private Uno.Extensions.Reactive.Bindings.Bindable<bool> _isNavLoading { get; set; }
		
		public bool IsContentLoading { get => _isContentLoading.GetValue(); set => _isContentLoading.SetValue(value); }
		private Uno.Extensions.Reactive.Bindings.Bindable<bool> _isContentLoading { get; set; }
		
		public bool IsMenuOpen { get => _isMenuOpen.GetValue(); set => _isMenuOpen.SetValue(value); }
		private Uno.Extensions.Reactive.Bindings.Bindable<bool> _isMenuOpen { get; set; }
		
		public Uno.Extensions.Reactive.IAsyncCommand ToggleMenuOpen { get; private set; }
		
		public bool IsActive { get => _isActive.GetValue(); set => _isActive.SetValue(value); }
		private Uno.Extensions.Reactive.Bindings.Bindable<bool> _isActive { get; set; }
		
		public Uno.Extensions.Reactive.IAsyncCommand ToggleActiveAsync { get; private set; }
		
		public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM> CompanyPickerItems { get => _companyPickerItems.GetValue(); set => _companyPickerItems.SetValue(value); }
		private Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>> _companyPickerItems { get; set; }
		
		public System.Func<System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>, System.Threading.Tasks.ValueTask> SaveEntityCompaniesAsyncDelegate => Model.SaveEntityCompaniesAsyncDelegate;

		public Uno.Extensions.Reactive.IAsyncCommand SaveEntityCompaniesAsync { get; private set; }
		
		public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM> TagPickerItems { get => _tagPickerItems.GetValue(); set => _tagPickerItems.SetValue(value); }
		private Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>> _tagPickerItems { get; set; }
		
		public System.Func<System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>, System.Threading.Tasks.ValueTask> SaveEntityTagsAsyncDelegate => Model.SaveEntityTagsAsyncDelegate;

		public Uno.Extensions.Reactive.IAsyncCommand SaveEntityTagsAsync { get; private set; }
		
		public bool CanSendForSignature { get => _canSendForSignature.GetValue(); set => _canSendForSignature.SetValue(value); }
		private Uno.Extensions.Reactive.Bindings.Bindable<bool> _canSendForSignature { get; set; }
		
		public bool IsSendingForSignature { get => _isSendingForSignature.GetValue(); set => _isSendingForSignature.SetValue(value); }
		private Uno.Extensions.Reactive.Bindings.Bindable<bool> _isSendingForSignature { get; set; }
		
		public bool SignatureSendMessageVisible { get => _signatureSendMessageVisible.GetValue(); set => _signatureSendMessageVisible.SetValue(value); }
		private Uno.Extensions.Reactive.Bindings.Bindable<bool> _signatureSendMessageVisible { get; set; }
		
		public string SignatureSendMessage { get => _signatureSendMessage.GetValue(); set => _signatureSendMessage.SetValue(value); }
		private Uno.Extensions.Reactive.Bindings.Bindable<string> _signatureSendMessage { get; set; }
		
		public Uno.Extensions.Reactive.IAsyncCommand SendForSignatureAsync { get; private set; }
		
		public double ControlWidth { get => _controlWidth.GetValue(); set => _controlWidth.SetValue(value); }
		private Uno.Extensions.Reactive.Bindings.Bindable<double> _controlWidth { get; set; }
		
		public int TotalSelectedChipCount { get => _totalSelectedChipCount.GetValue(); set => _totalSelectedChipCount.SetValue(value); }
		private Uno.Extensions.Reactive.Bindings.Bindable<int> _totalSelectedChipCount { get; set; }
		
		public double CalculatedMaxChipWidth { get => _calculatedMaxChipWidth.GetValue(); set => _calculatedMaxChipWidth.SetValue(value); }
		private Uno.Extensions.Reactive.Bindings.Bindable<double> _calculatedMaxChipWidth { get; set; }
	}
}
