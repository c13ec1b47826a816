using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Uno.Extensions;
using Uno.Extensions.Reactive.Core;
using Uno.Extensions.Reactive.Commands;
using Uno.Extensions.Reactive.Events;
#if !(WINUI || NETFX_CORE || __ANDROID__ || __IOS__ || HAS_UNO_WINUI || WINDOWS_UWP)
using Uno.Extensions.Internal;
#endif
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Bindings.Collections;
using global::Microsoft.Extensions.DependencyInjection;
#if !WINDOWS_UWP
using global::System.Diagnostics.CodeAnalysis;
#endif
using global::Uno.Extensions.Reactive;
using global::Uno.Extensions.Reactive.Sources;
using global::Uno.Extensions.Reactive.Config;
using global::Uno.Extensions.Specialized;
using global::Microsoft.Extensions.Logging;
using global::System.ComponentModel;

namespace Galtaro.Shell.Presentation.AdvancedSearch
{
	/// <summary>
	/// AdvancedEventSearchViewModel
	///
	/// Data properties:
	/// + Notes : String
	/// + Memo : String
	/// + CompletedOnly : Boolean
	/// + EntityId : Int32
	/// + EntityName : String
	/// + EventDateFrom : Nullable<DateTimeOffset>
	/// + EventDateTo : Nullable<DateTimeOffset>
	/// + CreatedFrom : Nullable<DateTimeOffset>
	/// + CreatedTo : Nullable<DateTimeOffset>
	/// + CriteriaSummary : String
	/// + EventTypeChips : IReadOnlyList<ChipVM>
	/// + SaveEventTypesDelegate : Func<IReadOnlyList<ChipVM>, ValueTask>
	/// + EventStatusChips : IReadOnlyList<ChipVM>
	/// + SaveEventStatusesDelegate : Func<IReadOnlyList<ChipVM>, ValueTask>
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
	[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(AdvancedEventSearchModel))]
	public class AdvancedEventSearchViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
	{
		/// <inheritdoc cref="GenericModel{TModel}" />
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected object __reactiveModel;

		private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _notes;
		private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _memo;
		private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _completedOnly;
		private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _entityId;
		private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _entityName;
		private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?> _eventDateFrom;
		private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?> _eventDateTo;
		private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?> _createdFrom;
		private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?> _createdTo;
		private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _criteriaSummary;
		private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>> _eventTypeChips;
		private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>> _eventStatusChips;

		private readonly (Type type, string name, Object instance)[] __reactiveModelArgs;

		/// <inheritdoc />
		public AdvancedEventSearchViewModel(global::Galtaro.Shell.Services.Caching.ICacheService cacheService): this(new AdvancedEventSearchModel(cacheService))
		{
			if (FeedConfiguration.EffectiveHotReload.HasFlag(HotReloadSupport.Update))
			{
				__reactiveModelArgs = [
					(
						type: typeof(global::Galtaro.Shell.Services.Caching.ICacheService),
						name: "cacheService",
						instance: cacheService
					)];
			}
		}

		/// <inheritdoc />
		protected AdvancedEventSearchViewModel(AdvancedEventSearchModel model) // Use this constructor for inheritance
		{
			var sourceContext = SourceContext.GetOrCreate(model);
			SourceContext.Set(this, sourceContext);

			RegisterDisposable(model);

			__reactiveModel = model;

			model.__reactiveBindableViewModel = this;

			if (_notes is null) { _notes = new Bindable<string>(Property<string>("Notes", model.Notes ?? throw new NullReferenceException("The feed property 'Notes' is null. Public feeds fields must be initialized in the constructor."))); }
			if (_memo is null) { _memo = new Bindable<string>(Property<string>("Memo", model.Memo ?? throw new NullReferenceException("The feed property 'Memo' is null. Public feeds fields must be initialized in the constructor."))); }
			if (_completedOnly is null) { _completedOnly = new Bindable<bool>(Property<bool>("CompletedOnly", model.CompletedOnly ?? throw new NullReferenceException("The feed property 'CompletedOnly' is null. Public feeds fields must be initialized in the constructor."))); }
			if (_entityId is null) { _entityId = new Bindable<int>(Property<int>("EntityId", model.EntityId ?? throw new NullReferenceException("The feed property 'EntityId' is null. Public feeds fields must be initialized in the constructor."))); }
			if (_entityName is null) { _entityName = new Bindable<string>(Property<string>("EntityName", model.EntityName ?? throw new NullReferenceException("The feed property 'EntityName' is null. Public feeds fields must be initialized in the constructor."))); }
			if (_eventDateFrom is null) { _eventDateFrom = new Bindable<global::System.DateTimeOffset?>(Property<global::System.DateTimeOffset?>("EventDateFrom", model.EventDateFrom ?? throw new NullReferenceException("The feed property 'EventDateFrom' is null. Public feeds fields must be initialized in the constructor."))); }
			if (_eventDateTo is null) { _eventDateTo = new Bindable<global::System.DateTimeOffset?>(Property<global::System.DateTimeOffset?>("EventDateTo", model.EventDateTo ?? throw new NullReferenceException("The feed property 'EventDateTo' is null. Public feeds fields must be initialized in the constructor."))); }
			if (_createdFrom is null) { _createdFrom = new Bindable<global::System.DateTimeOffset?>(Property<global::System.DateTimeOffset?>("CreatedFrom", model.CreatedFrom ?? throw new NullReferenceException("The feed property 'CreatedFrom' is null. Public feeds fields must be initialized in the constructor."))); }
			if (_createdTo is null) { _createdTo = new Bindable<global::System.DateTimeOffset?>(Property<global::System.DateTimeOffset?>("CreatedTo", model.CreatedTo ?? throw new NullReferenceException("The feed property 'CreatedTo' is null. Public feeds fields must be initialized in the constructor."))); }
			if (_criteriaSummary is null) { _criteriaSummary = new Bindable<string>(Property<string>("CriteriaSummary", model.CriteriaSummary ?? throw new NullReferenceException("The feed property 'CriteriaSummary' is null. Public feeds fields must be initialized in the constructor."))); }
			if (_eventTypeChips is null) { _eventTypeChips = new Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>("EventTypeChips", model.EventTypeChips ?? throw new NullReferenceException("The feed property 'EventTypeChips' is null. Public feeds fields must be initialized in the constructor."))); }
			if (_eventStatusChips is null) { _eventStatusChips = new Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>("EventStatusChips", model.EventStatusChips ?? throw new NullReferenceException("The feed property 'EventStatusChips' is null. Public feeds fields must be initialized in the constructor."))); }

			PrepareSearchAsync = new AsyncCommand(nameof(PrepareSearchAsync),
				new CommandConfig()
				{
					Execute = async (reactive_commandParameter, reactive_ct) =>
					{
						await model.PrepareSearchAsync(reactive_ct);
					}
				}, sourceContext: sourceContext);
			ClearAsync = new AsyncCommand(nameof(ClearAsync),
				new CommandConfig()
				{
					Execute = async (reactive_commandParameter, reactive_ct) =>
					{
						await model.ClearAsync(reactive_ct);
					}
				}, sourceContext: sourceContext);

			if (model is System.ComponentModel.INotifyPropertyChanged modelWithNotifyPropertyChanged)
			{
				modelWithNotifyPropertyChanged.PropertyChanged += __Reactive_OnModelPropertyChanged;
			}
		}

		/// <inheritdoc />
		protected override (Type type, string name, Object instance)[] __Reactive_GetModelArguments()
		{
			return __reactiveModelArgs ?? base.__Reactive_GetModelArguments();
		}

		/// <inheritdoc cref="GenericModel{TModel}" />
		protected sealed override void __Reactive_UpdateModel(object updatedModel)
		{
			var previousModel = __reactiveModel;
			__reactiveModel = updatedModel;

			if (previousModel is not null)
			{
				((dynamic)previousModel).__reactiveBindableViewModel = null;
				if (previousModel is INotifyPropertyChanged npc)
				{
					npc.PropertyChanged -= __Reactive_OnModelPropertyChanged;
				}
			}

			((dynamic)updatedModel).__reactiveBindableViewModel = this;
			RegisterDisposable(updatedModel);

			__Reactive_BindableInitializeForUpdatedModel(updatedModel, SourceContext.GetOrCreate(updatedModel));

			__Reactive_TryPatchBindableProperties(previousModel, updatedModel);

			if (updatedModel is INotifyPropertyChanged updatedModelWithNotifyPropertyChanged)
			{
				updatedModelWithNotifyPropertyChanged.PropertyChanged += __Reactive_OnModelPropertyChanged;
			}

			RaisePropertyChanged("");
		}

		/// <summary>
		/// This method will initialize any bindable properties with the updated model values.
		/// </summary>
		/// <param name="updatedModel">The updated model.</param>
		/// <param name="ctx">SourceContext</param>
		protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, SourceContext ctx)
		{
			dynamic model = updatedModel;

			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace)) { __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'Notes' from the updated model."); }
				if (_notes is null) { _notes = new Bindable<string>(Property<string>("Notes", ((global::Uno.Extensions.Reactive.IFeed<string>)model.Notes) ?? throw new NullReferenceException("The feed property 'Notes' is null. Public feeds fields must be initialized in the constructor."))); }
			}
			catch (Exception error)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning)) { __Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'Notes' from the updated model, this member is unlikely to work properly."); }
			}
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace)) { __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'Memo' from the updated model."); }
				if (_memo is null) { _memo = new Bindable<string>(Property<string>("Memo", ((global::Uno.Extensions.Reactive.IFeed<string>)model.Memo) ?? throw new NullReferenceException("The feed property 'Memo' is null. Public feeds fields must be initialized in the constructor."))); }
			}
			catch (Exception error)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning)) { __Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'Memo' from the updated model, this member is unlikely to work properly."); }
			}
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace)) { __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'CompletedOnly' from the updated model."); }
				if (_completedOnly is null) { _completedOnly = new Bindable<bool>(Property<bool>("CompletedOnly", ((global::Uno.Extensions.Reactive.IFeed<bool>)model.CompletedOnly) ?? throw new NullReferenceException("The feed property 'CompletedOnly' is null. Public feeds fields must be initialized in the constructor."))); }
			}
			catch (Exception error)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning)) { __Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'CompletedOnly' from the updated model, this member is unlikely to work properly."); }
			}
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace)) { __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'EntityId' from the updated model."); }
				if (_entityId is null) { _entityId = new Bindable<int>(Property<int>("EntityId", ((global::Uno.Extensions.Reactive.IFeed<int>)model.EntityId) ?? throw new NullReferenceException("The feed property 'EntityId' is null. Public feeds fields must be initialized in the constructor."))); }
			}
			catch (Exception error)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning)) { __Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'EntityId' from the updated model, this member is unlikely to work properly."); }
			}
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace)) { __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'EntityName' from the updated model."); }
				if (_entityName is null) { _entityName = new Bindable<string>(Property<string>("EntityName", ((global::Uno.Extensions.Reactive.IFeed<string>)model.EntityName) ?? throw new NullReferenceException("The feed property 'EntityName' is null. Public feeds fields must be initialized in the constructor."))); }
			}
			catch (Exception error)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning)) { __Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'EntityName' from the updated model, this member is unlikely to work properly."); }
			}
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace)) { __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'EventDateFrom' from the updated model."); }
				if (_eventDateFrom is null) { _eventDateFrom = new Bindable<global::System.DateTimeOffset?>(Property<global::System.DateTimeOffset?>("EventDateFrom", ((global::Uno.Extensions.Reactive.IFeed<global::System.DateTimeOffset?>)model.EventDateFrom) ?? throw new NullReferenceException("The feed property 'EventDateFrom' is null. Public feeds fields must be initialized in the constructor."))); }
			}
			catch (Exception error)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning)) { __Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'EventDateFrom' from the updated model, this member is unlikely to work properly."); }
			}
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace)) { __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'EventDateTo' from the updated model."); }
				if (_eventDateTo is null) { _eventDateTo = new Bindable<global::System.DateTimeOffset?>(Property<global::System.DateTimeOffset?>("EventDateTo", ((global::Uno.Extensions.Reactive.IFeed<global::System.DateTimeOffset?>)model.EventDateTo) ?? throw new NullReferenceException("The feed property 'EventDateTo' is null. Public feeds fields must be initialized in the constructor."))); }
			}
			catch (Exception error)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning)) { __Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'EventDateTo' from the updated model, this member is unlikely to work properly."); }
			}
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace)) { __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'CreatedFrom' from the updated model."); }
				if (_createdFrom is null) { _createdFrom = new Bindable<global::System.DateTimeOffset?>(Property<global::System.DateTimeOffset?>("CreatedFrom", ((global::Uno.Extensions.Reactive.IFeed<global::System.DateTimeOffset?>)model.CreatedFrom) ?? throw new NullReferenceException("The feed property 'CreatedFrom' is null. Public feeds fields must be initialized in the constructor."))); }
			}
			catch (Exception error)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning)) { __Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'CreatedFrom' from the updated model, this member is unlikely to work properly."); }
			}
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace)) { __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'CreatedTo' from the updated model."); }
				if (_createdTo is null) { _createdTo = new Bindable<global::System.DateTimeOffset?>(Property<global::System.DateTimeOffset?>("CreatedTo", ((global::Uno.Extensions.Reactive.IFeed<global::System.DateTimeOffset?>)model.CreatedTo) ?? throw new NullReferenceException("The feed property 'CreatedTo' is null. Public feeds fields must be initialized in the constructor."))); }
			}
			catch (Exception error)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning)) { __Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'CreatedTo' from the updated model, this member is unlikely to work properly."); }
			}
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace)) { __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'CriteriaSummary' from the updated model."); }
				if (_criteriaSummary is null) { _criteriaSummary = new Bindable<string>(Property<string>("CriteriaSummary", ((global::Uno.Extensions.Reactive.IFeed<string>)model.CriteriaSummary) ?? throw new NullReferenceException("The feed property 'CriteriaSummary' is null. Public feeds fields must be initialized in the constructor."))); }
			}
			catch (Exception error)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning)) { __Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'CriteriaSummary' from the updated model, this member is unlikely to work properly."); }
			}
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace)) { __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'EventTypeChips' from the updated model."); }
				if (_eventTypeChips is null) { _eventTypeChips = new Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>("EventTypeChips", ((global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>)model.EventTypeChips) ?? throw new NullReferenceException("The feed property 'EventTypeChips' is null. Public feeds fields must be initialized in the constructor."))); }
			}
			catch (Exception error)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning)) { __Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'EventTypeChips' from the updated model, this member is unlikely to work properly."); }
			}
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace)) { __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'SaveEventTypesDelegate' from the updated model."); }
			}
			catch (Exception error)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning)) { __Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'SaveEventTypesDelegate' from the updated model, this member is unlikely to work properly."); }
			}
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace)) { __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'EventStatusChips' from the updated model."); }
				if (_eventStatusChips is null) { _eventStatusChips = new Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>("EventStatusChips", ((global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>)model.EventStatusChips) ?? throw new NullReferenceException("The feed property 'EventStatusChips' is null. Public feeds fields must be initialized in the constructor."))); }
			}
			catch (Exception error)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning)) { __Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'EventStatusChips' from the updated model, this member is unlikely to work properly."); }
			}
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace)) { __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'SaveEventStatusesDelegate' from the updated model."); }
			}
			catch (Exception error)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning)) { __Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'SaveEventStatusesDelegate' from the updated model, this member is unlikely to work properly."); }
			}
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace)) { __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'PrepareSearchAsync' from the updated model."); }
				PrepareSearchAsync = new AsyncCommand(nameof(PrepareSearchAsync),
				new CommandConfig()
				{
					Execute = async (reactive_commandParameter, reactive_ct) =>
					{
						await model.PrepareSearchAsync(reactive_ct);
					}
				}, sourceContext: ctx);
			}
			catch (Exception error)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning)) { __Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'PrepareSearchAsync' from the updated model, this member is unlikely to work properly."); }
			}
			try
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Trace)) { __Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'ClearAsync' from the updated model."); }
				ClearAsync = new AsyncCommand(nameof(ClearAsync),
				new CommandConfig()
				{
					Execute = async (reactive_commandParameter, reactive_ct) =>
					{
						await model.ClearAsync(reactive_ct);
					}
				}, sourceContext: ctx);
			}
			catch (Exception error)
			{
				if (__Reactive_Log().IsEnabled(LogLevel.Warning)) { __Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'ClearAsync' from the updated model, this member is unlikely to work properly."); }
			}
		}

		private void __Reactive_OnModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
		{
			RaisePropertyChanged(args.PropertyName);
		}

		/// <summary>
		/// Gets the associated model.
		/// </summary>
		public new AdvancedEventSearchModel Model => (AdvancedEventSearchModel)__reactiveModel;

		/// <summary>
		/// Gets the bindable data property Notes.
		/// </summary>
		public string Notes
		{
			get => _notes.GetValue();
			set => _notes.SetValue(value);
		}

		/// <summary>
		/// Gets the bindable data property Memo.
		/// </summary>
		public string Memo
		{
			get => _memo.GetValue();
			set => _memo.SetValue(value);
		}

		/// <summary>
		/// Gets the bindable data property CompletedOnly.
		/// </summary>
		public bool CompletedOnly
		{
			get => _completedOnly.GetValue();
			set => _completedOnly.SetValue(value);
		}

		/// <summary>
		/// Gets the bindable data property EntityId.
		/// </summary>
		public int EntityId
		{
			get => _entityId.GetValue();
			set => _entityId.SetValue(value);
		}

		/// <summary>
		/// Gets the bindable data property EntityName.
		/// </summary>
		public string EntityName
		{
			get => _entityName.GetValue();
			set => _entityName.SetValue(value);
		}

		/// <summary>
		/// Gets the bindable data property EventDateFrom.
		/// </summary>
		public global::System.DateTimeOffset? EventDateFrom
		{
			get => _eventDateFrom.GetValue();
			set => _eventDateFrom.SetValue(value);
		}

		/// <summary>
		/// Gets the bindable data property EventDateTo.
		/// </summary>
		public global::System.DateTimeOffset? EventDateTo
		{
			get => _eventDateTo.GetValue();
			set => _eventDateTo.SetValue(value);
		}

		/// <summary>
		/// Gets the bindable data property CreatedFrom.
		/// </summary>
		public global::System.DateTimeOffset? CreatedFrom
		{
			get => _createdFrom.GetValue();
			set => _createdFrom.SetValue(value);
		}

		/// <summary>
		/// Gets the bindable data property CreatedTo.
		/// </summary>
		public global::System.DateTimeOffset? CreatedTo
		{
			get => _createdTo.GetValue();
			set => _createdTo.SetValue(value);
		}

		/// <summary>
		/// Gets the bindable data property CriteriaSummary.
		/// </summary>
		public string CriteriaSummary
		{
			get => _criteriaSummary.GetValue();
			set => _criteriaSummary.SetValue(value);
		}

		/// <summary>
		/// Gets the bindable data property EventTypeChips.
		/// </summary>
		public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM> EventTypeChips
		{
			get => _eventTypeChips.GetValue();
			set => _eventTypeChips.SetValue(value);
		}

		/// <summary>
		/// Gets the bindable data property SaveEventTypesDelegate.
		/// </summary>
		public global::System.Func<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>, global::System.Threading.Tasks.ValueTask> SaveEventTypesDelegate => Model.SaveEventTypesDelegate;

		/// <summary>
		/// Gets the bindable data property EventStatusChips.
		/// </summary>
		public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM> EventStatusChips
		{
			get => _eventStatusChips.GetValue();
			set => _eventStatusChips.SetValue(value);
		}

		/// <summary>
		/// Gets the bindable data property SaveEventStatusesDelegate.
		/// </summary>
		public global::System.Func<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>, global::System.Threading.Tasks.ValueTask> SaveEventStatusesDelegate => Model.SaveEventStatusesDelegate;

		/// <summary>
		/// Gets the bindable command PrepareSearchAsync.
		/// </summary>
		public IAsyncCommand PrepareSearchAsync { get; private set; }
		/// <summary>
		/// Gets the bindable command ClearAsync.
		/// </summary>
		public IAsyncCommand ClearAsync { get; private set; }
	}
}
