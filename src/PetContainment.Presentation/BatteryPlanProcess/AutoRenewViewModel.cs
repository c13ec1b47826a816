using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Bindings.Collections;
using Uno.Extensions.Reactive.Config;
using Uno.Extensions.Reactive.Core;


#nullable enable

namespace PetContainment.Presentation.BatteryPlanProcess {

    /// <inheritdoc />
    [GeneratedCode("ViewModelGenTool_3", "3")]
	[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(global::PetContainment.Presentation.BatteryPlanProcess.AutoRenewModel))]
	public class AutoRenewViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase {

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected object? __reactiveModel;
		private (Type type, string name, object value)[]? __reactiveModelArgs;
		/// <inheritdoc />
		public AutoRenewViewModel(IState<global::System.DateTimeOffset> processDate, IFeed<IReadOnlyList<int>?> selectedCompanyIds) : this(model: new(processDate, selectedCompanyIds)) {
			if (FeedConfiguration.EffectiveHotReload.HasFlag(HotReloadSupport.ConstructorArguments)) {
				__reactiveModelArgs = [(typeof(IState<global::System.DateTimeOffset>), "processDate", (object)processDate), (typeof(IFeed<IReadOnlyList<int>?>), "selectedCompanyIds", (object?)selectedCompanyIds)];
			}
		}

		/// <inheritdoc />
		public AutoRenewViewModel(IState<global::System.DateTimeOffset> processDate, IFeed<IReadOnlyList<int>?> selectedCompanyIds, Galtaro.Api.Client.Infrastructure.IGaltaroClient client, Galtaro.Shell.Services.Caching.ICacheService cacheService, ILogger<global::PetContainment.Presentation.BatteryPlanProcess.AutoRenewModel> logger) : this(model: new(processDate, selectedCompanyIds, client, cacheService, logger)) {
			if (FeedConfiguration.EffectiveHotReload.HasFlag(HotReloadSupport.ConstructorArguments)) {
				__reactiveModelArgs = [(typeof(IState<global::System.DateTimeOffset>), "processDate", (object)processDate), (typeof(IFeed<IReadOnlyList<int>?>), "selectedCompanyIds", (object?)selectedCompanyIds), (typeof(Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", (object)client), (typeof(Galtaro.Shell.Services.Caching.ICacheService), "cacheService", (object)cacheService), (typeof(ILogger<global::PetContainment.Presentation.BatteryPlanProcess.AutoRenewModel>), "logger", (object)logger)];
			}
		}

        /// <inheritdoc />
		protected AutoRenewViewModel(AutoRenewModel model) {
			var ctx = SourceContext.GetOrCreate(model);
			SourceContext.Set(this, ctx);

			RegisterDisposable(model);
			this.__reactiveModel = model;
			model.__reactiveBindableViewModel = this;
				if(_processDate is null)
				{
					_processDate = new Bindable<global::System.DateTimeOffset>(Property<global::System.DateTimeOffset>("ProcessDate", model.ProcessDate ?? throw new NullReferenceException($"The feed property 'ProcessDate' is null. Public feeds fields must be initialized in the constructor.")));
				}
				if(_selectedCompanyIds is null)
				{
					_selectedCompanyIds = new Bindable<IReadOnlyList<int>?>(Property<IReadOnlyList<int>?>("SelectedCompanyIds", model.SelectedCompanyIds ?? throw new NullReferenceException($"The feed property 'SelectedCompanyIds' is null. Public feeds fields must be initialized in the constructor.")));
				}
				if(_isVisible is null)
				{
					_isVisible = new Bindable<bool>(Property<bool>("IsVisible", model.IsVisible ?? throw new NullReferenceException($"The feed property 'IsVisible' is null. Public feeds fields must be initialized in the constructor.")));
				}
				if(_isBusy is null)
				{
					_isBusy = new Bindable<bool>(Property<bool>("IsBusy", model.IsBusy ?? throw new NullReferenceException($"The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
				}
				if(_statusMessage is null)
				{
					_statusMessage = new Bindable<string?>(Property<string?>("StatusMessage", model.StatusMessage ?? throw new NullReferenceException($"The feed property 'StatusMessage' is null. Public feeds fields must be initialized in the constructor.")));
				}
				if(CurrentCompanyIds is null)
				{
					var feed = model.CurrentCompanyIds ?? throw new NullReferenceException($"The list feed property 'CurrentCompanyIds' is null. Public feeds properties must be initialized in the constructor.");
					var listState = ctx.GetOrCreateListState(feed.ToListFeed<int[], int>());
					this.CurrentCompanyIds = BindableHelper.CreateBindableList<int>("CurrentCompanyIds", listState);	
				}
				if(_items is null)
				{
					_items = new Bindable<global::System.Collections.Generic.IReadOnlyList<global::PetContainment.Presentation.BatteryPlanProcess.AutoRenewRow>>(Property<global::System.Collections.Generic.IReadOnlyList<global::PetContainment.Presentation.BatteryPlanProcess.AutoRenewRow>>("Items", model.Items ?? throw new NullReferenceException($"The feed property 'Items' is null. Public feeds fields must be initialized in the constructor.")));
				}
			if (model is INotifyPropertyChanged inpc) inpc.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}

		/// <inheritdoc />
		protected override (Type Type, string Name, object Value)[]? __Reactive_GetModelArguments()
			=> __reactiveModelArgs ?? base.__Reactive_GetModelArguments();
		/// <inheritdoc />
		protected sealed override void __Reactive_UpdateModel(object updatedModel) {
			var previousModel = this.__reactiveModel;
			this.__reactiveModel = updatedModel;
			if(previousModel is not null) {
				((dynamic)previousModel).__reactiveBindableViewModel = null;
				if (previousModel is INotifyPropertyChanged inpc) inpc.PropertyChanged -= __Reactive_OnModelPropertyChanged;
			}
			((dynamic)updatedModel).__reactiveBindableViewModel = this;
			RegisterDisposable((IAsyncDisposable)updatedModel);
			__Reactive_BindableInitializeForUpdatedModel(updatedModel, SourceContext.GetOrCreate(updatedModel));
			__Reactive_TryPatchBindableProperties(previousModel, updatedModel);
			if (updatedModel is INotifyPropertyChanged inpc2) inpc2.PropertyChanged += __Reactive_OnModelPropertyChanged;
			RaisePropertyChanged("");
		}

		/// <inheritdoc />
		protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, SourceContext ctx) {
			dynamic model = updatedModel;
			try
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
					this.__Reactive_Log().LogTrace("(RE)initializing 'ProcessDate' from the updated model.");
				}
				if(_processDate is null)
				{
					_processDate = new Bindable<global::System.DateTimeOffset>(Property<global::System.DateTimeOffset>("ProcessDate", ((IFeed<global::System.DateTimeOffset>)model.ProcessDate ?? throw new NullReferenceException($"The feed property 'ProcessDate' is null. Public feeds fields must be initialized in the constructor."))));
				}
			}
			catch (Exception)
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					this.__Reactive_Log().LogWarning($"Failed to initialize 'ProcessDate' from the updated model, this member is unlikely to work properly.");
				}
			}	
			try
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
					this.__Reactive_Log().LogTrace("(RE)initializing 'SelectedCompanyIds' from the updated model.");
				}
				if(_selectedCompanyIds is null)
				{
					_selectedCompanyIds = new Bindable<IReadOnlyList<int>?>(Property<IReadOnlyList<int>?>("SelectedCompanyIds", ((IFeed<IReadOnlyList<int>?>)model.SelectedCompanyIds ?? throw new NullReferenceException($"The feed property 'SelectedCompanyIds' is null. Public feeds fields must be initialized in the constructor."))));
				}
			}
			catch (Exception)
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					this.__Reactive_Log().LogWarning($"Failed to initialize 'SelectedCompanyIds' from the updated model, this member is unlikely to work properly.");
				}
			}	
			try
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
					this.__Reactive_Log().LogTrace("(RE)initializing 'IsVisible' from the updated model.");
				}
				if(_isVisible is null)
				{
					_isVisible = new Bindable<bool>(Property<bool>("IsVisible", ((IFeed<bool>)model.IsVisible ?? throw new NullReferenceException($"The feed property 'IsVisible' is null. Public feeds fields must be initialized in the constructor."))));
				}
			}
			catch (Exception)
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					this.__Reactive_Log().LogWarning($"Failed to initialize 'IsVisible' from the updated model, this member is unlikely to work properly.");
				}
			}	
			try
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
					this.__Reactive_Log().LogTrace("(RE)initializing 'IsBusy' from the updated model.");
				}
				if(_isBusy is null)
				{
					_isBusy = new Bindable<bool>(Property<bool>("IsBusy", ((IFeed<bool>)model.IsBusy ?? throw new NullReferenceException($"The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor."))));
				}
			}
			catch (Exception)
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					this.__Reactive_Log().LogWarning($"Failed to initialize 'IsBusy' from the updated model, this member is unlikely to work properly.");
				}
			}	
			try
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
					this.__Reactive_Log().LogTrace("(RE)initializing 'StatusMessage' from the updated model.");
				}
				if(_statusMessage is null)
				{
					_statusMessage = new Bindable<string?>(Property<string?>("StatusMessage", ((IFeed<string?>)model.StatusMessage ?? throw new NullReferenceException($"The feed property 'StatusMessage' is null. Public feeds fields must be initialized in the constructor."))));
				}
			}
			catch (Exception)
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					this.__Reactive_Log().LogWarning($"Failed to initialize 'StatusMessage' from the updated model, this member is unlikely to work properly.");
				}
			}	
			try
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
					this.__Reactive_Log().LogTrace("(RE)initializing 'CurrentCompanyIds' from the updated model.");
				}
				if(CurrentCompanyIds is null)
				{
					var feed = ((IFeed<int[]>)model.CurrentCompanyIds ?? throw new NullReferenceException($"The list feed property 'CurrentCompanyIds' is null. Public feeds properties must be initialized in the constructor.")).ToListFeed<int[], int>();
					var listState = ctx.GetOrCreateListState(feed);
					CurrentCompanyIds = BindableHelper.CreateBindableList<int>("CurrentCompanyIds", listState);
				}
			}
			catch (Exception)
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					this.__Reactive_Log().LogWarning($"Failed to initialize 'CurrentCompanyIds' from the updated model, this member is unlikely to work properly.");
				}
			}	
			try
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
					this.__Reactive_Log().LogTrace("(RE)initializing 'Items' from the updated model.");
				}
				if(_items is null)
				{
					_items = new Bindable<global::System.Collections.Generic.IReadOnlyList<global::PetContainment.Presentation.BatteryPlanProcess.AutoRenewRow>>(Property<global::System.Collections.Generic.IReadOnlyList<global::PetContainment.Presentation.BatteryPlanProcess.AutoRenewRow>>("Items", ((IFeed<global::System.Collections.Generic.IReadOnlyList<global::PetContainment.Presentation.BatteryPlanProcess.AutoRenewRow>>)model.Items ?? throw new NullReferenceException($"The feed property 'Items' is null. Public feeds fields must be initialized in the constructor."))));
				}
			}
			catch (Exception)
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					this.__Reactive_Log().LogWarning($"Failed to initialize 'Items' from the updated model, this member is unlikely to work properly.");
				}
			}	
			try
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
					this.__Reactive_Log().LogTrace("(RE)initializing 'ProcessAsync' from the updated model.");
				}
			}
			catch (Exception)
			{
				if(this.__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					this.__Reactive_Log().LogWarning($"Failed to initialize 'ProcessAsync' from the updated model, this member is unlikely to work properly.");
				}
			}	
		}
		private void __Reactive_OnModelPropertyChanged(object? sender, PropertyChangedEventArgs args) => RaisePropertyChanged(args.PropertyName!);

        /// <summary>
		/// The original model instance of this bindable view model.
		/// </summary>
		public global::PetContainment.Presentation.BatteryPlanProcess.AutoRenewModel Model => (global::PetContainment.Presentation.BatteryPlanProcess.AutoRenewModel)__reactiveModel!;
		/// <inheritdoc />
		private Bindable<global::System.DateTimeOffset> _processDate { get; set; }

		/// <inheritdoc cref="global::PetContainment.Presentation.BatteryPlanProcess.AutoRenewModel.ProcessDate" />
		public global::System.DateTimeOffset ProcessDate {
			get => _processDate.GetValue()!;
			set => _processDate.SetValue(value);
		}
		/// <inheritdoc />
		private Bindable<IReadOnlyList<int>?> _selectedCompanyIds { get; set; }

		/// <inheritdoc cref="global::PetContainment.Presentation.BatteryPlanProcess.AutoRenewModel.SelectedCompanyIds" />
		public IReadOnlyList<int>? SelectedCompanyIds {
			get => _selectedCompanyIds.GetValue()!;
			set => _selectedCompanyIds.SetValue(value);
		}
		/// <inheritdoc />
		private Bindable<bool> _isVisible { get; set; }

		/// <inheritdoc cref="global::PetContainment.Presentation.BatteryPlanProcess.AutoRenewModel.IsVisible" />
		public bool IsVisible {
			get => _isVisible.GetValue()!;
			set => _isVisible.SetValue(value);
		}
		/// <inheritdoc />
		private Bindable<bool> _isBusy { get; set; }

		/// <inheritdoc cref="global::PetContainment.Presentation.BatteryPlanProcess.AutoRenewModel.IsBusy" />
		public bool IsBusy {
			get => _isBusy.GetValue()!;
			set => _isBusy.SetValue(value);
		}
		/// <inheritdoc />
		private Bindable<string?> _statusMessage { get; set; }

		/// <inheritdoc cref="global::PetContainment.Presentation.BatteryPlanProcess.AutoRenewModel.StatusMessage" />
		public string? StatusMessage {
			get => _statusMessage.GetValue()!;
			set => _statusMessage.SetValue(value);
		}
		private IListFeed<int> _currentCompanyIds;
		/// <inheritdoc cref="global::PetContainment.Presentation.BatteryPlanProcess.AutoRenewModel.CurrentCompanyIds" />
		public IListFeed<int> CurrentCompanyIds { [DynamicDependency(DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::System.Int32))] get => _currentCompanyIds; private set => _currentCompanyIds = value; }
		/// <inheritdoc />
		private Bindable<global::System.Collections.Generic.IReadOnlyList<global::PetContainment.Presentation.BatteryPlanProcess.AutoRenewRow>> _items { get; set; }

		/// <inheritdoc cref="global::PetContainment.Presentation.BatteryPlanProcess.AutoRenewModel.Items" />
		public global::System.Collections.Generic.IReadOnlyList<global::PetContainment.Presentation.BatteryPlanProcess.AutoRenewRow> Items {
			get => _items.GetValue()!;
			set => _items.SetValue(value);
		}
		/// <inheritdoc cref="global::PetContainment.Presentation.BatteryPlanProcess.AutoRenewModel.ProcessAsync(global::System.DateOnly, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.AutoRenewChargeItemDto>)" />
		public Task<global::Galtaro.Data.Dto.PetContainment.AutoRenewResultDto> ProcessAsync(global::System.DateOnly processDate, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.AutoRenewChargeItemDto> items) => Model.ProcessAsync(processDate, items);
	}
}
