using Galtaro.Api.Client.Infrastructure;
using Galtaro.Shell.Models.Navigation;
using Galtaro.Shell.Models.Shared;
using Galtaro.Shell.Services.Caching;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Core;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;


namespace PetContainment.Presentation.BatteryPlanProcess
{
	#nullable enable
	[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
	[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(global::PetContainment.Presentation.BatteryPlanProcess.BatteryPlanProcessModel))]
	public class BatteryPlanProcessViewModel : BindableViewModelBase
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected object? __reactiveModel;
		private (global::System.Type, string, object?)[]? __reactiveModelArgs;
		private Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>> _companyPickerItems;
		private Bindable<global::System.Collections.Generic.IReadOnlyList<int>> _selectedCompanyIds;
		private Bindable<global::System.DateTimeOffset> _processDate;
		private Bindable<global::Galtaro.Shell.Models.Navigation.NavViewItemMapping> _navViewItemMapping;
		private Bindable<bool> _isMenuOpen;
		private Bindable<bool> _isNavLoading;
		private Bindable<bool> _isContentLoading;
		private Bindable<double> _controlWidth;
		private Bindable<int> _selectedChipCount;
		private Bindable<double> _calculatedMaxChipWidth;


		
		public BatteryPlanProcessViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, global::Galtaro.Shell.Models.IControlRegistry controlRegistry, global::Galtaro.Shell.Services.Caching.ICacheService cacheService)
			: this(new global::PetContainment.Presentation.BatteryPlanProcess.BatteryPlanProcessModel(client, controlRegistry, cacheService))
		{
			if(global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.ViewModelConstructorArgs))
			{
				__reactiveModelArgs = [
					(typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client),
					(typeof(global::Galtaro.Shell.Models.IControlRegistry), "controlRegistry", controlRegistry),
					(typeof(global::Galtaro.Shell.Services.Caching.ICacheService), "cacheService", cacheService),
				];
			}
		}

		protected BatteryPlanProcessViewModel(global::PetContainment.Presentation.BatteryPlanProcess.BatteryPlanProcessModel model)
		{
			var ctx = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
			global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, ctx);
			// Forward disposal of the Model to ourselves so that disposing the ViewModel will also dispose the Model.
			this.RegisterDisposable(model);
			__reactiveModel = model;
			model.__reactiveBindableViewModel = this;
			_companyPickerItems = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>("CompanyPickerItems", model.CompanyPickerItems ?? throw new global::System.NullReferenceException("The feed property 'CompanyPickerItems' is null. Public feeds fields must be initialized in the constructor.")));
			_selectedCompanyIds = new(Property<global::System.Collections.Generic.IReadOnlyList<int>>("SelectedCompanyIds", model.SelectedCompanyIds ?? throw new global::System.NullReferenceException("The feed property 'SelectedCompanyIds' is null. Public feeds fields must be initialized in the constructor.")));
			_processDate = new(Property<global::System.DateTimeOffset>("ProcessDate", model.ProcessDate ?? throw new global::System.NullReferenceException("The feed property 'ProcessDate' is null. Public feeds fields must be initialized in the constructor.")));
			SaveCompaniesAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
				"SaveCompaniesAsync",
				new[]
				{
					new global::Uno.Extensions.Reactive.Commands.CommandConfig()
					{
						CanExecute = reactive_commandParameter => reactive_commandParameter is global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>,
						Execute = async (reactive_commandParameter, reactive_ct) => await model.SaveCompaniesAsync((global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>)reactive_commandParameter!),
					}
				},
				global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
				ctx);
			_navViewItemMapping = new(Property<global::Galtaro.Shell.Models.Navigation.NavViewItemMapping>("NavViewItemMapping", model.NavViewItemMapping ?? throw new global::System.NullReferenceException("The feed property 'NavViewItemMapping' is null. Public feeds fields must be initialized in the constructor.")));
			_isMenuOpen = new(Property<bool>("IsMenuOpen", model.IsMenuOpen ?? throw new global::System.NullReferenceException("The feed property 'IsMenuOpen' is null. Public feeds fields must be initialized in the constructor.")));
			ToggleMenuOpen = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
				"ToggleMenuOpen",
				new[]
				{
					new global::Uno.Extensions.Reactive.Commands.CommandConfig()
					{
						Execute = async (reactive_commandParameter, reactive_ct) => await model.ToggleMenuOpen(),
					}
				},
				global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
				ctx);
			_isNavLoading = new(Property<bool>("IsNavLoading", model.IsNavLoading ?? throw new global::System.NullReferenceException("The feed property 'IsNavLoading' is null. Public feeds fields must be initialized in the constructor.")));
			_isContentLoading = new(Property<bool>("IsContentLoading", model.IsContentLoading ?? throw new global::System.NullReferenceException("The feed property 'IsContentLoading' is null. Public feeds fields must be initialized in the constructor.")));
			_controlWidth = new(Property<double>("ControlWidth", model.ControlWidth ?? throw new global::System.NullReferenceException("The feed property 'ControlWidth' is null. Public feeds fields must be initialized in the constructor.")));
			_selectedChipCount = new(Property<int>("SelectedChipCount", model.SelectedChipCount ?? throw new global::System.NullReferenceException("The feed property 'SelectedChipCount' is null. Public feeds fields must be initialized in the constructor.")));
			_calculatedMaxChipWidth = new(Property<double>("CalculatedMaxChipWidth", model.CalculatedMaxChipWidth ?? throw new global::System.NullReferenceException("The feed property 'CalculatedMaxChipWidth' is null. Public feeds fields must be initialized in the constructor.")));
			if(model is global::System.ComponentModel.INotifyPropertyChanged reactive_modelWithPropertyChanged)
			{
				reactive_modelWithPropertyChanged.PropertyChanged += __Reactive_OnModelPropertyChanged;
			}
		}

		protected override (global::System.Type ModelType, string ArgName, object? ArgValue)[] __Reactive_GetModelArguments() =>
			__reactiveModelArgs ?? base.__Reactive_GetModelArguments();

		protected sealed override void __Reactive_UpdateModel(object updatedModel)
		{
			var __reactiveOldModel = __reactiveModel;
			__reactiveModel = updatedModel;
			// Explicitly unbind the ViewModel from the previous model so that no ViewModel member will be updated when the model changes.
			if(__reactiveOldModel is not null)
			{
				((dynamic)__reactiveOldModel).__reactiveBindableViewModel = null;
				if(__reactiveOldModel is global::System.ComponentModel.INotifyPropertyChanged oldReactiveModelWithPropertyChanged)
				{
					oldReactiveModelWithPropertyChanged.PropertyChanged -= __Reactive_OnModelPropertyChanged;
				}
			}

			// Explicitly bind the ViewModel to the new model
			((dynamic)updatedModel).__reactiveBindableViewModel = this;
			this.RegisterDisposable((global::System.IAsyncDisposable)updatedModel);

			__Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));

			// Reset model properties to ViewModel ones
			__Reactive_TryPatchBindableProperties(__reactiveOldModel, updatedModel);

			if(updatedModel is global::System.ComponentModel.INotifyPropertyChanged reactive_newModelWithPropertyChanged)
			{
				reactive_newModelWithPropertyChanged.PropertyChanged += __Reactive_OnModelPropertyChanged;
			}

			// Trigger a full notification, because any part of the model may have been changed.
			RaisePropertyChanged("");
		}
		
		protected virtual void __Reactive_BindableInitializeForUpdatedModel(global::System.Object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
		{
			try
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Trace)) this.__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'CompanyPickerItems' from the updated model.");
				if (this._companyPickerItems is null)
				{
					this._companyPickerItems = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>("CompanyPickerItems", (global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>)((dynamic)updatedModel).CompanyPickerItems ?? throw new global::System.NullReferenceException("The feed property 'CompanyPickerItems' is null. Public feeds fields must be initialized in the constructor.")));
				}
			}
			catch(Exception)
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Warning)) this.__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'CompanyPickerItems' from the updated model, this member is unlikely to work properly.");
			}
			try
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Trace)) this.__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'SelectedCompanyIds' from the updated model.");
				if (this._selectedCompanyIds is null)
				{
					this._selectedCompanyIds = new(Property<global::System.Collections.Generic.IReadOnlyList<int>>("SelectedCompanyIds", (global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<int>>)((dynamic)updatedModel).SelectedCompanyIds ?? throw new global::System.NullReferenceException("The feed property 'SelectedCompanyIds' is null. Public feeds fields must be initialized in the constructor.")));
				}
			}
			catch(Exception)
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Warning)) this.__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'SelectedCompanyIds' from the updated model, this member is unlikely to work properly.");
			}
			try
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Trace)) this.__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'ProcessDate' from the updated model.");
				if (this._processDate is null)
				{
					this._processDate = new(Property<global::System.DateTimeOffset>("ProcessDate", (global::Uno.Extensions.Reactive.IFeed<global::System.DateTimeOffset>)((dynamic)updatedModel).ProcessDate ?? throw new global::System.NullReferenceException("The feed property 'ProcessDate' is null. Public feeds fields must be initialized in the constructor.")));
				}
			}
			catch(Exception)
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Warning)) this.__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'ProcessDate' from the updated model, this member is unlikely to work properly.");
			}
			try
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Trace)) this.__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'SaveCompaniesAsyncDelegate' from the updated model.");
			}
			catch(Exception)
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Warning)) this.__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'SaveCompaniesAsyncDelegate' from the updated model, this member is unlikely to work properly.");
			}
			try
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Trace)) this.__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'SaveCompaniesAsync' from the updated model.");
				SaveCompaniesAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
				"SaveCompaniesAsync",
				new[]
				{
					new global::Uno.Extensions.Reactive.Commands.CommandConfig()
					{
						CanExecute = reactive_commandParameter => reactive_commandParameter is global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>,
						Execute = async (reactive_commandParameter, reactive_ct) => await ((dynamic)updatedModel).SaveCompaniesAsync((global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>)reactive_commandParameter!),
					}
				},
				global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
				ctx);
			}
			catch(Exception)
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Warning)) this.__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'SaveCompaniesAsync' from the updated model, this member is unlikely to work properly.");
			}
			try
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Trace)) this.__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'NavViewItemMapping' from the updated model.");
				if (this._navViewItemMapping is null)
				{
					this._navViewItemMapping = new(Property<global::Galtaro.Shell.Models.Navigation.NavViewItemMapping>("NavViewItemMapping", (global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Shell.Models.Navigation.NavViewItemMapping>)((dynamic)updatedModel).NavViewItemMapping ?? throw new global::System.NullReferenceException("The feed property 'NavViewItemMapping' is null. Public feeds fields must be initialized in the constructor.")));
				}
			}
			catch(Exception)
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Warning)) this.__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'NavViewItemMapping' from the updated model, this member is unlikely to work properly.");
			}
			try
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Trace)) this.__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'IsMenuOpen' from the updated model.");
				if (this._isMenuOpen is null)
				{
					this._isMenuOpen = new(Property<bool>("IsMenuOpen", (global::Uno.Extensions.Reactive.IFeed<bool>)((dynamic)updatedModel).IsMenuOpen ?? throw new global::System.NullReferenceException("The feed property 'IsMenuOpen' is null. Public feeds fields must be initialized in the constructor.")));
				}
			}
			catch(Exception)
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Warning)) this.__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'IsMenuOpen' from the updated model, this member is unlikely to work properly.");
			}
			try
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Trace)) this.__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'ToggleMenuOpen' from the updated model.");
				ToggleMenuOpen = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
				"ToggleMenuOpen",
				new[]
				{
					new global::Uno.Extensions.Reactive.Commands.CommandConfig()
					{
						Execute = async (reactive_commandParameter, reactive_ct) => await ((dynamic)updatedModel).ToggleMenuOpen(),
					}
				},
				global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
				ctx);
			}
			catch(Exception)
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Warning)) this.__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'ToggleMenuOpen' from the updated model, this member is unlikely to work properly.");
			}
			try
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Trace)) this.__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'IsNavLoading' from the updated model.");
				if (this._isNavLoading is null)
				{
					this._isNavLoading = new(Property<bool>("IsNavLoading", (global::Uno.Extensions.Reactive.IFeed<bool>)((dynamic)updatedModel).IsNavLoading ?? throw new global::System.NullReferenceException("The feed property 'IsNavLoading' is null. Public feeds fields must be initialized in the constructor.")));
				}
			}
			catch(Exception)
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Warning)) this.__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'IsNavLoading' from the updated model, this member is unlikely to work properly.");
			}
			try
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Trace)) this.__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'IsContentLoading' from the updated model.");
				if (this._isContentLoading is null)
				{
					this._isContentLoading = new(Property<bool>("IsContentLoading", (global::Uno.Extensions.Reactive.IFeed<bool>)((dynamic)updatedModel).IsContentLoading ?? throw new global::System.NullReferenceException("The feed property 'IsContentLoading' is null. Public feeds fields must be initialized in the constructor.")));
				}
			}
			catch(Exception)
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Warning)) this.__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'IsContentLoading' from the updated model, this member is unlikely to work properly.");
			}
			try
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Trace)) this.__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'ControlWidth' from the updated model.");
				if (this._controlWidth is null)
				{
					this._controlWidth = new(Property<double>("ControlWidth", (global::Uno.Extensions.Reactive.IFeed<double>)((dynamic)updatedModel).ControlWidth ?? throw new global::System.NullReferenceException("The feed property 'ControlWidth' is null. Public feeds fields must be initialized in the constructor.")));
				}
			}
			catch(Exception)
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Warning)) this.__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'ControlWidth' from the updated model, this member is unlikely to work properly.");
			}
			try
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Trace)) this.__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'SelectedChipCount' from the updated model.");
				if (this._selectedChipCount is null)
				{
					this._selectedChipCount = new(Property<int>("SelectedChipCount", (global::Uno.Extensions.Reactive.IFeed<int>)((dynamic)updatedModel).SelectedChipCount ?? throw new global::System.NullReferenceException("The feed property 'SelectedChipCount' is null. Public feeds fields must be initialized in the constructor.")));
				}
			}
			catch(Exception)
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Warning)) this.__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'SelectedChipCount' from the updated model, this member is unlikely to work properly.");
			}
			try
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Trace)) this.__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'CalculatedMaxChipWidth' from the updated model.");
				if (this._calculatedMaxChipWidth is null)
				{
					this._calculatedMaxChipWidth = new(Property<double>("CalculatedMaxChipWidth", (global::Uno.Extensions.Reactive.IFeed<double>)((dynamic)updatedModel).CalculatedMaxChipWidth ?? throw new global::System.NullReferenceException("The feed property 'CalculatedMaxChipWidth' is null. Public feeds fields must be initialized in the constructor.")));
				}
			}
			catch(Exception)
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Warning)) this.__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'CalculatedMaxChipWidth' from the updated model, this member is unlikely to work properly.");
			}
		}

		private void __Reactive_OnModelPropertyChanged(object? sender, global::System.ComponentModel.PropertyChangedEventArgs args) => RaisePropertyChanged(args.PropertyName);

		/// <summary>
		/// Gets the BatteryPlanProcessModel of the BatteryPlanProcessViewModel.
		/// </summary>
		public global::PetContainment.Presentation.BatteryPlanProcess.BatteryPlanProcessModel Model
		{
			get => (global::PetContainment.Presentation.BatteryPlanProcess.BatteryPlanProcessModel)__reactiveModel!;
		}

		
		/// <summary>
		/// Gets or sets a `CompanyPickerItems` for the BatteryPlanProcessViewModel.
		/// </summary>
		public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM> CompanyPickerItems
		{
			get => _companyPickerItems.GetValue();
			set => _companyPickerItems.SetValue(value);
		}

		
		/// <summary>
		/// Gets or sets a `SelectedCompanyIds` for the BatteryPlanProcessViewModel.
		/// </summary>
		public global::System.Collections.Generic.IReadOnlyList<int> SelectedCompanyIds
		{
			get => _selectedCompanyIds.GetValue();
			set => _selectedCompanyIds.SetValue(value);
		}

		
		/// <summary>
		/// Gets or sets a `ProcessDate` for the BatteryPlanProcessViewModel.
		/// </summary>
		public global::System.DateTimeOffset ProcessDate
		{
			get => _processDate.GetValue();
			set => _processDate.SetValue(value);
		}

		
		public global::System.Func<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>, global::System.Threading.Tasks.ValueTask>? SaveCompaniesAsyncDelegate => Model.SaveCompaniesAsyncDelegate;
		
		public global::Uno.Extensions.Reactive.IAsyncCommand SaveCompaniesAsync { get; private set; }
		
		/// <summary>
		/// Gets or sets a `NavViewItemMapping` for the BatteryPlanProcessViewModel.
		/// </summary>
		public global::Galtaro.Shell.Models.Navigation.NavViewItemMapping NavViewItemMapping
		{
			get => _navViewItemMapping.GetValue();
			set => _navViewItemMapping.SetValue(value);
		}

		
		/// <summary>
		/// Gets or sets a `IsMenuOpen` for the BatteryPlanProcessViewModel.
		/// </summary>
		public bool IsMenuOpen
		{
			get => _isMenuOpen.GetValue();
			set => _isMenuOpen.SetValue(value);
		}

		
		public global::Uno.Extensions.Reactive.IAsyncCommand ToggleMenuOpen { get; private set; }
		
		/// <summary>
		/// Gets or sets a `IsNavLoading` for the BatteryPlanProcessViewModel.
		/// </summary>
		public bool IsNavLoading
		{
			get => _isNavLoading.GetValue();
			set => _isNavLoading.SetValue(value);
		}

		
		/// <summary>
		/// Gets or sets a `IsContentLoading` for the BatteryPlanProcessViewModel.
		/// </summary>
		public bool IsContentLoading
		{
			get => _isContentLoading.GetValue();
			set => _isContentLoading.SetValue(value);
		}

		
		/// <summary>
		/// Gets or sets a `ControlWidth` for the BatteryPlanProcessViewModel.
		/// </summary>
		public double ControlWidth
		{
			get => _controlWidth.GetValue();
			set => _controlWidth.SetValue(value);
		}

		
		/// <summary>
		/// Gets or sets a `SelectedChipCount` for the BatteryPlanProcessViewModel.
		/// </summary>
		public int SelectedChipCount
		{
			get => _selectedChipCount.GetValue();
			set => _selectedChipCount.SetValue(value);
		}

		
		/// <summary>
		/// Gets or sets a `CalculatedMaxChipWidth` for the BatteryPlanProcessViewModel.
		/// </summary>
		public double CalculatedMaxChipWidth
		{
			get => _calculatedMaxChipWidth.GetValue();
			set => _calculatedMaxChipWidth.SetValue(value);
		}

	}
}
