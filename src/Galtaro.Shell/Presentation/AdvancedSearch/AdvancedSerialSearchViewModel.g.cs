namespace Galtaro.Shell.Presentation.AdvancedSearch
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("ViewModelGenTool_3", "3")]
	[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedSerialSearchModel))]
	public class AdvancedSerialSearchViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
	{
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected object __reactiveModel;

		private (global::System.Type type, string name, object value)[] __reactiveModelArgs;

		private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _companyId { get; set; }
		private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _serialNumber { get; set; }
		private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _criteriaSummary { get; set; }
		private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>> _companiesWithAny { get; set; }

		public AdvancedSerialSearchViewModel(global::Galtaro.Shell.Services.Caching.ICacheService cacheService)
			: this(new global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedSerialSearchModel(cacheService))
		{
			if (((global::System.Enum)global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload).HasFlag((global::System.Enum)global::Uno.Extensions.Reactive.Config.HotReloadSupport.Partial))
			{
				__reactiveModelArgs = new (global::System.Type, string, object)[]
				{
					(typeof(global::Galtaro.Shell.Services.Caching.ICacheService), "cacheService", cacheService)
				};
			}
		}

		protected AdvancedSerialSearchViewModel(global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedSerialSearchModel model)
		{
			var ctx = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
			global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, ctx);

			RegisterDisposable(model);

			__reactiveModel = model;
			model.__reactiveBindableViewModel = this;
			_companyId = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(Property<int>("CompanyId", (model.CompanyId ?? throw new global::System.NullReferenceException("The feed property 'CompanyId' is null. Public feeds fields must be initialized in the constructor.")))!);
			_serialNumber = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("SerialNumber", (model.SerialNumber ?? throw new global::System.NullReferenceException("The feed property 'SerialNumber' is null. Public feeds fields must be initialized in the constructor.")))!);
			_criteriaSummary = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("CriteriaSummary", (model.CriteriaSummary ?? throw new global::System.NullReferenceException("The feed property 'CriteriaSummary' is null. Public feeds fields must be initialized in the constructor.")))!);
			_companiesWithAny = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>>("CompaniesWithAny", (model.CompaniesWithAny ?? throw new global::System.NullReferenceException("The feed property 'CompaniesWithAny' is null. Public feeds fields must be initialized in the constructor.")))!);
			PrepareSearchAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("PrepareSearchAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {
new global::Uno.Extensions.Reactive.Commands.CommandConfig
{
Execute = new global::Uno.Extensions.AsyncAction<object>(async (reactive_commandParameter, reactive_ct) =>
{
await model.PrepareSearchAsync(reactive_ct);
return;
})
}
}
, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
			ClearAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ClearAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {
new global::Uno.Extensions.Reactive.Commands.CommandConfig
{
Execute = new global::Uno.Extensions.AsyncAction<object>(async (reactive_commandParameter, reactive_ct) =>
{
await model.ClearAsync(reactive_ct);
return;
})
}
}
, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
			if (model as global::System.ComponentModel.INotifyPropertyChanged is { } reactive_obsModel)
			{
				reactive_obsModel.PropertyChanged += __Reactive_OnModelPropertyChanged;
			}
		}

		protected override (global::System.Type type, string name, object value)[] __Reactive_GetModelArguments()
			=> __reactiveModelArgs ?? base.__Reactive_GetModelArguments();

		protected sealed override void __Reactive_UpdateModel(object updatedModel)
		{
			var prevModel = __reactiveModel;
			__reactiveModel = updatedModel;
			if (prevModel is not null)
			{
				((dynamic)prevModel).__reactiveBindableViewModel = null;

				if (prevModel as global::System.ComponentModel.INotifyPropertyChanged is {} prevNotify)
				{
					prevNotify.PropertyChanged -= __Reactive_OnModelPropertyChanged;
				}
			}
			
			((dynamic)updatedModel).__reactiveBindableViewModel = this;
			RegisterDisposable(updatedModel as global::System.IAsyncDisposable);
			__Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
			__Reactive_TryPatchBindableProperties(prevModel, updatedModel);
			if (updatedModel is global::System.ComponentModel.INotifyPropertyChanged reactive_obsUpdatedModel)
			{
				reactive_obsUpdatedModel.PropertyChanged += __Reactive_OnModelPropertyChanged;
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
					global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'CompanyId' from the updated model.");
				}
				_companyId = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(Property<int>("CompanyId", ((global::Uno.Extensions.Reactive.IFeed<int>)model.CompanyId ?? throw new global::System.NullReferenceException("The feed property 'CompanyId' is null. Public feeds fields must be initialized in the constructor.")))!);
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'CompanyId' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SerialNumber' from the updated model.");
				}
				_serialNumber = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("SerialNumber", ((global::Uno.Extensions.Reactive.IFeed<string>)model.SerialNumber ?? throw new global::System.NullReferenceException("The feed property 'SerialNumber' is null. Public feeds fields must be initialized in the constructor.")))!);
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SerialNumber' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'CriteriaSummary' from the updated model.");
				}
				_criteriaSummary = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("CriteriaSummary", ((global::Uno.Extensions.Reactive.IFeed<string>)model.CriteriaSummary ?? throw new global::System.NullReferenceException("The feed property 'CriteriaSummary' is null. Public feeds fields must be initialized in the constructor.")))!);
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'CriteriaSummary' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'CompaniesWithAny' from the updated model.");
				}
				_companiesWithAny = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>>("CompaniesWithAny", ((global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>>)model.CompaniesWithAny ?? throw new global::System.NullReferenceException("The feed property 'CompaniesWithAny' is null. Public feeds fields must be initialized in the constructor.")))!);
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'CompaniesWithAny' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'PrepareSearchAsync' from the updated model.");
				}
				PrepareSearchAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("PrepareSearchAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {
new global::Uno.Extensions.Reactive.Commands.CommandConfig
{
Execute = new global::Uno.Extensions.AsyncAction<object>(async (reactive_commandParameter, reactive_ct) =>
{
await model.PrepareSearchAsync(reactive_ct);
return;
})
}
}
, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'PrepareSearchAsync' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'ClearAsync' from the updated model.");
				}
				ClearAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ClearAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {
new global::Uno.Extensions.Reactive.Commands.CommandConfig
{
Execute = new global::Uno.Extensions.AsyncAction<object>(async (reactive_commandParameter, reactive_ct) =>
{
await model.ClearAsync(reactive_ct);
return;
})
}
}
, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'ClearAsync' from the updated model, this member is unlikely to work properly.");
				}
			}
		}

		private void __Reactive_OnModelPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
		{
			RaisePropertyChanged(args.PropertyName);
		}

		/// <summary>
		/// Gets the model (i.e. the code-behind) for this view model.
		/// </summary>
		public global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedSerialSearchModel Model => (global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedSerialSearchModel)__reactiveModel;

		public int CompanyId
		{
			get => _companyId.GetValue();
			set => _companyId.SetValue(value);
		}

		public string SerialNumber
		{
			get => _serialNumber.GetValue();
			set => _serialNumber.SetValue(value);
		}

		public string CriteriaSummary
		{
			get => _criteriaSummary.GetValue();
			set => _criteriaSummary.SetValue(value);
		}

		public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto> CompaniesWithAny
		{
			get => _companiesWithAny.GetValue();
			set => _companiesWithAny.SetValue(value);
		}

		public global::Uno.Extensions.Reactive.IAsyncCommand PrepareSearchAsync { get; private set; }

		public global::Uno.Extensions.Reactive.IAsyncCommand ClearAsync { get; private set; }
	}
}
