namespace Galtaro.Shell.Presentation.Scheduler
{
	/// <summary>
	/// View model for <see cref="global::Galtaro.Shell.Presentation.Scheduler.SchedulerHostModel"/>.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
	[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::Galtaro.Shell.Presentation.Scheduler.SchedulerHostModel))]
	public class SchedulerHostViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
	{
		/// <summary>
		/// An instance of the model. You can use this instance to bind to a control or retrieve the value of a property when needed.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected object __reactiveModel;

		private (global::System.Type, string, object)[] __reactiveModelArgs;

		public SchedulerHostViewModel(global::Galtaro.Shell.Services.Scheduler.IAppointmentStore store)
			: this(new global::Galtaro.Shell.Presentation.Scheduler.SchedulerHostModel(store))
		{
			if (((global::System.Enum)global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload).HasFlag((global::System.Enum)global::Uno.Extensions.Reactive.Config.HotReloadSupport.HotReload))
			{
				this.__reactiveModelArgs = new (global::System.Type, string, object)[]
				{
					(typeof(global::Galtaro.Shell.Services.Scheduler.IAppointmentStore), "store", store)
				};
			}
		}

		/// <summary>
		/// Initializes a new instance with specific model and/or states.
		/// </summary>
		/// <param name="model">The instance of model to use.</param>
		protected SchedulerHostViewModel(global::Galtaro.Shell.Presentation.Scheduler.SchedulerHostModel model)
		{
			var context = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
			global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, context);
			this.RegisterDisposable(model);


			this.__reactiveModel = model;
			model.__reactiveBindableViewModel = this;
			if (this.Calendars is null)
			{
				this.Calendars = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList<Galtaro.Data.Dto.Scheduler.CalendarDto>("Calendars", context.GetOrCreateListState<Galtaro.Data.Dto.Scheduler.CalendarDto>((model.Calendars ?? throw new global::System.NullReferenceException("The list feed property 'Calendars' is null. Public feeds properties must be initialized in the constructor.")).ToListFeed<global::System.Collections.Immutable.ImmutableList<Galtaro.Data.Dto.Scheduler.CalendarDto>, Galtaro.Data.Dto.Scheduler.CalendarDto>()));
			}
			if (this.Resources is null)
			{
				this.Resources = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList<global::Galtaro.Shell.Presentation.Scheduler.SelectableResource>("Resources", context.GetOrCreateListState<global::Galtaro.Shell.Presentation.Scheduler.SelectableResource>((model.Resources ?? throw new global::System.NullReferenceException("The list feed property 'Resources' is null. Public feeds properties must be initialized in the constructor.")).ToListFeed<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Shell.Presentation.Scheduler.SelectableResource>, global::Galtaro.Shell.Presentation.Scheduler.SelectableResource>()));
			}
			if (this.Appointments is null)
			{
				this.Appointments = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList<Galtaro.Components.Scheduler.Models.AppointmentModel>("Appointments", context.GetOrCreateListState<Galtaro.Components.Scheduler.Models.AppointmentModel>((model.Appointments ?? throw new global::System.NullReferenceException("The list feed property 'Appointments' is null. Public feeds properties must be initialized in the constructor.")).ToListFeed<global::System.Collections.Immutable.ImmutableList<Galtaro.Components.Scheduler.Models.AppointmentModel>, Galtaro.Components.Scheduler.Models.AppointmentModel>()));
			}
			if (this.SchedulerResources is null)
			{
				this.SchedulerResources = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList<Galtaro.Components.Scheduler.Models.ResourceModel>("SchedulerResources", context.GetOrCreateListState<Galtaro.Components.Scheduler.Models.ResourceModel>((model.SchedulerResources ?? throw new global::System.NullReferenceException("The list feed property 'SchedulerResources' is null. Public feeds properties must be initialized in the constructor.")).ToListFeed<global::System.Collections.Immutable.ImmutableList<Galtaro.Components.Scheduler.Models.ResourceModel>, Galtaro.Components.Scheduler.Models.ResourceModel>()));
			}
			if (this.SelectedAppointmentIds is null)
			{
				this.SelectedAppointmentIds = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList<int>("SelectedAppointmentIds", context.GetOrCreateListState<int>((model.SelectedAppointmentIds ?? throw new global::System.NullReferenceException("The list feed property 'SelectedAppointmentIds' is null. Public feeds properties must be initialized in the constructor.")).ToListFeed<global::System.Collections.Immutable.ImmutableHashSet<int>, int>()));
			}
			if (this._isBusy is null)
			{
				this._isBusy = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property<bool>("IsBusy", model.IsBusy ?? throw new global::System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
			}
			if (this._busyVisibility is null)
			{
				this._busyVisibility = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::Microsoft.UI.Xaml.Visibility>(this.Property<global::Microsoft.UI.Xaml.Visibility>("BusyVisibility", model.BusyVisibility ?? throw new global::System.NullReferenceException("The feed property 'BusyVisibility' is null. Public feeds fields must be initialized in the constructor.")));
			}
			if(model is global::System.ComponentModel.INotifyPropertyChanged notifyPropertyChanged)
			{
				notifyPropertyChanged.PropertyChanged += this.__Reactive_OnModelPropertyChanged;
			}

		}
		/// <inheritdoc />
		protected override (global::System.Type modelType, string name, object instance)[] __Reactive_GetModelArguments() => this.__reactiveModelArgs ?? base.__Reactive_GetModelArguments();

		/// <inheritdoc />
		protected sealed override void __Reactive_UpdateModel(object updatedModel)
		{
			var previousModel = this.__reactiveModel;
			this.__reactiveModel = updatedModel;
			if (previousModel is not null)
			{
				((dynamic)previousModel).__reactiveBindableViewModel = null;

				if(previousModel is global::System.ComponentModel.INotifyPropertyChanged notifyPropertyChanged)
				{
					notifyPropertyChanged.PropertyChanged -= this.__Reactive_OnModelPropertyChanged;
				}
			}
			((dynamic)updatedModel).__reactiveBindableViewModel = this;

			this.RegisterDisposable((global::System.IAsyncDisposable)updatedModel);
			this.__Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
			this.__Reactive_TryPatchBindableProperties(previousModel, updatedModel);

			if(updatedModel is global::System.ComponentModel.INotifyPropertyChanged notifyPropertyChanged2)
			{
				notifyPropertyChanged2.PropertyChanged += this.__Reactive_OnModelPropertyChanged;
			}


			this.RaisePropertyChanged("");
		}

		/// <summary>
		/// Specific logic you need to execute when the model instance is (re)initialized.
		/// </summary>
		/// <param name="updatedModel">The updated instance of the model.</param>
		/// <param name="ctx">The Source context.</param>
		protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
		{
			dynamic __reactiveViewModel = updatedModel;
			try
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Calendars' from the updated model.");
				}
				if (this.Calendars is null)
				{
					this.Calendars = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList<Galtaro.Data.Dto.Scheduler.CalendarDto>("Calendars", ctx.GetOrCreateListState<Galtaro.Data.Dto.Scheduler.CalendarDto>(((global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Immutable.ImmutableList<Galtaro.Data.Dto.Scheduler.CalendarDto>>)__reactiveViewModel.Calendars ?? throw new global::System.NullReferenceException("The list feed property 'Calendars' is null. Public feeds properties must be initialized in the constructor.")).ToListFeed<global::System.Collections.Immutable.ImmutableList<Galtaro.Data.Dto.Scheduler.CalendarDto>, Galtaro.Data.Dto.Scheduler.CalendarDto>()));
				}
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Calendars' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Resources' from the updated model.");
				}
				if (this.Resources is null)
				{
					this.Resources = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList<global::Galtaro.Shell.Presentation.Scheduler.SelectableResource>("Resources", ctx.GetOrCreateListState<global::Galtaro.Shell.Presentation.Scheduler.SelectableResource>(((global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Shell.Presentation.Scheduler.SelectableResource>>)__reactiveViewModel.Resources ?? throw new global::System.NullReferenceException("The list feed property 'Resources' is null. Public feeds properties must be initialized in the constructor.")).ToListFeed<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Shell.Presentation.Scheduler.SelectableResource>, global::Galtaro.Shell.Presentation.Scheduler.SelectableResource>()));
				}
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Resources' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Appointments' from the updated model.");
				}
				if (this.Appointments is null)
				{
					this.Appointments = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList<Galtaro.Components.Scheduler.Models.AppointmentModel>("Appointments", ctx.GetOrCreateListState<Galtaro.Components.Scheduler.Models.AppointmentModel>(((global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Immutable.ImmutableList<Galtaro.Components.Scheduler.Models.AppointmentModel>>)__reactiveViewModel.Appointments ?? throw new global::System.NullReferenceException("The list feed property 'Appointments' is null. Public feeds properties must be initialized in the constructor.")).ToListFeed<global::System.Collections.Immutable.ImmutableList<Galtaro.Components.Scheduler.Models.AppointmentModel>, Galtaro.Components.Scheduler.Models.AppointmentModel>()));
				}
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Appointments' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SchedulerResources' from the updated model.");
				}
				if (this.SchedulerResources is null)
				{
					this.SchedulerResources = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList<Galtaro.Components.Scheduler.Models.ResourceModel>("SchedulerResources", ctx.GetOrCreateListState<Galtaro.Components.Scheduler.Models.ResourceModel>(((global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Immutable.ImmutableList<Galtaro.Components.Scheduler.Models.ResourceModel>>)__reactiveViewModel.SchedulerResources ?? throw new global::System.NullReferenceException("The list feed property 'SchedulerResources' is null. Public feeds properties must be initialized in the constructor.")).ToListFeed<global::System.Collections.Immutable.ImmutableList<Galtaro.Components.Scheduler.Models.ResourceModel>, Galtaro.Components.Scheduler.Models.ResourceModel>()));
				}
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SchedulerResources' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SelectedAppointmentIds' from the updated model.");
				}
				if (this.SelectedAppointmentIds is null)
				{
					this.SelectedAppointmentIds = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList<int>("SelectedAppointmentIds", ctx.GetOrCreateListState<int>(((global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Immutable.ImmutableHashSet<int>>)__reactiveViewModel.SelectedAppointmentIds ?? throw new global::System.NullReferenceException("The list feed property 'SelectedAppointmentIds' is null. Public feeds properties must be initialized in the constructor.")).ToListFeed<global::System.Collections.Immutable.ImmutableHashSet<int>, int>()));
				}
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SelectedAppointmentIds' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'IsBusy' from the updated model.");
				}
				if (this._isBusy is null)
				{
					this._isBusy = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property<bool>(nameof(this.IsBusy), (global::Uno.Extensions.Reactive.IFeed<bool>)__reactiveViewModel.IsBusy ?? throw new global::System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
				}
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'IsBusy' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'BusyVisibility' from the updated model.");
				}
				if (this._busyVisibility is null)
				{
					this._busyVisibility = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::Microsoft.UI.Xaml.Visibility>(this.Property<global::Microsoft.UI.Xaml.Visibility>(nameof(this.BusyVisibility), (global::Uno.Extensions.Reactive.IFeed<global::Microsoft.UI.Xaml.Visibility>)__reactiveViewModel.BusyVisibility ?? throw new global::System.NullReferenceException("The feed property 'BusyVisibility' is null. Public feeds fields must be initialized in the constructor.")));
				}
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'BusyVisibility' from the updated model, this member is unlikely to work properly.");
				}
			}
		}
		private void __Reactive_OnModelPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
			=> this.RaisePropertyChanged(args.PropertyName);

		/// <summary>
		/// The model for this view model.
		/// </summary>
		public global::Galtaro.Shell.Presentation.Scheduler.SchedulerHostModel Model
			=> (global::Galtaro.Shell.Presentation.Scheduler.SchedulerHostModel)this.__reactiveModel;

		/// <summary>
		/// Gets or sets the <see cref="global::Galtaro.Shell.Presentation.Scheduler.SchedulerHostModel.Calendars"/> property.
		/// </summary>
		public global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.Scheduler.CalendarDto> Calendars
		{
			[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Scheduler.CalendarDto))]
			get;
			private set;
		}
		/// <summary>
		/// Gets or sets the <see cref="global::Galtaro.Shell.Presentation.Scheduler.SchedulerHostModel.Resources"/> property.
		/// </summary>
		public global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Shell.Presentation.Scheduler.SelectableResource> Resources
		{
			[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Shell.Presentation.Scheduler.SelectableResource))]
			get;
			private set;
		}
		/// <summary>
		/// Gets or sets the <see cref="global::Galtaro.Shell.Presentation.Scheduler.SchedulerHostModel.Appointments"/> property.
		/// </summary>
		public global::Uno.Extensions.Reactive.IListFeed<Galtaro.Components.Scheduler.Models.AppointmentModel> Appointments
		{
			[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(Galtaro.Components.Scheduler.Models.AppointmentModel))]
			get;
			private set;
		}
		/// <summary>
		/// Gets or sets the <see cref="global::Galtaro.Shell.Presentation.Scheduler.SchedulerHostModel.SchedulerResources"/> property.
		/// </summary>
		public global::Uno.Extensions.Reactive.IListFeed<Galtaro.Components.Scheduler.Models.ResourceModel> SchedulerResources
		{
			[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(Galtaro.Components.Scheduler.Models.ResourceModel))]
			get;
			private set;
		}
		/// <summary>
		/// Gets or sets the <see cref="global::Galtaro.Shell.Presentation.Scheduler.SchedulerHostModel.SelectedAppointmentIds"/> property.
		/// </summary>
		public global::Uno.Extensions.Reactive.IListFeed<int> SelectedAppointmentIds
		{
			[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(int))]
			get;
			private set;
		}
		/// <summary>
		/// Backing bindable for the <see cref="global::Galtaro.Shell.Presentation.Scheduler.SchedulerHostViewModel.IsBusy"/> property.
		/// </summary>
		private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isBusy
		{
			get;
			set;
		}
		/// <summary>
		/// Gets or sets the <see cref="global::Galtaro.Shell.Presentation.Scheduler.SchedulerHostModel.IsBusy"/> property.
		/// </summary>
		public bool IsBusy
		{
			get => this._isBusy.GetValue();
			set => this._isBusy.SetValue(value);
		}
		/// <summary>
		/// Backing bindable for the <see cref="global::Galtaro.Shell.Presentation.Scheduler.SchedulerHostViewModel.BusyVisibility"/> property.
		/// </summary>
		private global::Uno.Extensions.Reactive.Bindings.Bindable<global::Microsoft.UI.Xaml.Visibility> _busyVisibility
		{
			get;
			set;
		}
		/// <summary>
		/// Gets or sets the <see cref="global::Galtaro.Shell.Presentation.Scheduler.SchedulerHostModel.BusyVisibility"/> property.
		/// </summary>
		public global::Microsoft.UI.Xaml.Visibility BusyVisibility
		{
			get => this._busyVisibility.GetValue();
			set => this._busyVisibility.SetValue(value);
		}
	}
}
