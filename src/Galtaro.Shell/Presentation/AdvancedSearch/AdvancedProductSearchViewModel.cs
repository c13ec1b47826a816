/*
 * Exposes an AdvancedProductSearchModel to UI bindings. The public constructor builds the model
 * from an ICacheService and the protected constructor does the wiring: it wraps each of the
 * model's nine feeds in a Bindable field, wraps the model's PrepareSearchAsync and ClearAsync in
 * AsyncCommands, and runs everything on one shared SourceContext. Bound properties read and write
 * through the Bindable fields, the two delegate properties read from whichever model is current,
 * and the model's PropertyChanged events are re-raised here. When the model instance is replaced
 * at runtime, __Reactive_UpdateModel moves the back-reference and event handler to the new model,
 * keeps the existing Bindable fields, rebuilds both commands and then notifies bindings.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Uno.Extensions.Reactive;
using System.Linq;
using System.CodeDom.Compiler;
using Galtaro.Data.Dto.Companies;
using Galtaro.Shell.Services.Caching;
using Galtaro.Shell.Models.Shared;
using System.ComponentModel;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Reactive.Commands;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.UI;
using Uno.Extensions;


namespace Galtaro.Shell.Presentation.AdvancedSearch;

[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedProductSearchModel))]
public partial class AdvancedProductSearchViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	/// <summary>
	/// Current model instance, typed as object so __Reactive_UpdateModel can swap in a replacement.
	/// The Model property casts it back, so every read through Model follows the latest swap.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object? __reactiveModel;
	/// <summary>
	/// Constructor arguments used to build the model. They are filled only when the reactive
	/// hot-reload setting includes DisposeOnUpdate; otherwise this stays null and
	/// __Reactive_GetModelArguments defers to the base class.
	/// </summary>
	private (global::System.Type type, string name, object instance)[]? __reactiveModelArgs;
	/// <summary>
	/// One Bindable per model feed, each created at most once. The null guards in both constructor
	/// and re-init keep the same instances after a model swap, so bindings that already hold them
	/// are not cut off.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _companyId{ get; set; }
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?> _orderDateFrom{ get; set; }
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?> _orderDateTo{ get; set; }
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?> _installedDateFrom{ get; set; }
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?> _installedDateTo{ get; set; }
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _criteriaSummary{ get; set; }
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>> _companiesWithAny{ get; set; }
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>> _productChips{ get; set; }
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>> _orderTypeChips{ get; set; }

	/// <summary>
	/// Chains to the protected constructor, which runs first and does all the binding and command
	/// setup; this body only records the argument list afterwards.
	/// </summary>
	public AdvancedProductSearchViewModel(global::Galtaro.Shell.Services.Caching.ICacheService cacheService) : this(new global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedProductSearchModel(cacheService))
	{
		// The tuple holds the parameter type, name and instance, presumably so the base class can
		// rebuild a model from the same cache service when hot reload disposes the old one.
		if (global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.DisposeOnUpdate))
		{
			__reactiveModelArgs = new (global::System.Type type, string name, object instance)[]
			{
				(typeof(global::Galtaro.Shell.Services.Caching.ICacheService), "cacheService", cacheService),
			};
		}
	}

	/// <summary>
	/// Wires this view model to an existing model: shared context, lifetime, back-reference, one
	/// Bindable per feed, two commands, then change forwarding. A feed that is null throws
	/// NullReferenceException here, so the model must assign every public feed in its own
	/// constructor.
	/// </summary>
	protected AdvancedProductSearchViewModel(global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedProductSearchModel model)
	{
		// Reuses the model's SourceContext, creating one if needed, and attaches it to this view
		// model; the same context is passed to both commands, so feeds and commands share it.
		var reactive_g066fbb8 = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, reactive_g066fbb8);
		// Ties the model's disposal to this view model's, so disposing the view model also
		// disposes the model it created or received.
		RegisterDisposable(model);
		__reactiveModel = model;
		// Back-reference from the model to this view model; __Reactive_UpdateModel clears it on
		// the old model and sets it on the new one.
		model.__reactiveBindableViewModel = this;
		// On first construction every field is still null because none has an initializer, so all
		// nine branches run; the guard matters in the re-init method, where existing instances
		// must survive.
		if (_companyId is null)
		{
			// Property<int> gets the view-model-side property named "CompanyId" backed by the
			// model's feed; the ?? throw turns a missing feed into an immediate, named failure
			// instead of a later null dereference.
			_companyId = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(Property<int>("CompanyId", model.CompanyId ?? throw new global::System.NullReferenceException("The feed property 'CompanyId' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_orderDateFrom is null)
		{
			_orderDateFrom = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?>(Property<global::System.DateTimeOffset?>("OrderDateFrom", model.OrderDateFrom ?? throw new global::System.NullReferenceException("The feed property 'OrderDateFrom' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_orderDateTo is null)
		{
			_orderDateTo = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?>(Property<global::System.DateTimeOffset?>("OrderDateTo", model.OrderDateTo ?? throw new global::System.NullReferenceException("The feed property 'OrderDateTo' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_installedDateFrom is null)
		{
			_installedDateFrom = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?>(Property<global::System.DateTimeOffset?>("InstalledDateFrom", model.InstalledDateFrom ?? throw new global::System.NullReferenceException("The feed property 'InstalledDateFrom' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_installedDateTo is null)
		{
			_installedDateTo = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?>(Property<global::System.DateTimeOffset?>("InstalledDateTo", model.InstalledDateTo ?? throw new global::System.NullReferenceException("The feed property 'InstalledDateTo' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_criteriaSummary is null)
		{
			_criteriaSummary = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("CriteriaSummary", model.CriteriaSummary ?? throw new global::System.NullReferenceException("The feed property 'CriteriaSummary' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_companiesWithAny is null)
		{
			_companiesWithAny = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>>("CompaniesWithAny", model.CompaniesWithAny ?? throw new global::System.NullReferenceException("The feed property 'CompaniesWithAny' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_productChips is null)
		{
			_productChips = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>("ProductChips", model.ProductChips ?? throw new global::System.NullReferenceException("The feed property 'ProductChips' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_orderTypeChips is null)
		{
			_orderTypeChips = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>("OrderTypeChips", model.OrderTypeChips ?? throw new global::System.NullReferenceException("The feed property 'OrderTypeChips' is null. Public feeds fields must be initialized in the constructor.")));
		}
		// The command ignores its parameter and forwards only the cancellation token to the model
		// method. Failures go to the library's default error handler instead of escaping to the
		// caller.
		PrepareSearchAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("PrepareSearchAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
		{
			new global::Uno.Extensions.Reactive.Commands.CommandConfig()
			{
				Execute = async (reactive_commandParameter, reactive_ct) =>
				{
					await model.PrepareSearchAsync(reactive_ct);
				},
			},
		}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, reactive_g066fbb8);
		// Built the same way as PrepareSearchAsync: parameter ignored, token forwarded, errors
		// sent to the default handler, same SourceContext.
		ClearAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ClearAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
		{
			new global::Uno.Extensions.Reactive.Commands.CommandConfig()
			{
				Execute = async (reactive_commandParameter, reactive_ct) =>
				{
					await model.ClearAsync(reactive_ct);
				},
			},
		}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, reactive_g066fbb8);
		// If the model raises PropertyChanged for its own plain properties, those names are
		// re-raised from this view model so bindings on it refresh too.
		if ((model as global::System.ComponentModel.INotifyPropertyChanged) is {} reactive_gb253e0d4_INotifyPropertyChanged)
		{
			reactive_gb253e0d4_INotifyPropertyChanged.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
	}

	/// <summary>
	/// Returns the recorded cacheService argument when it was captured under DisposeOnUpdate, or
	/// the base class's answer when it was not.
	/// </summary>
	protected override (global::System.Type type, string name, object instance)[] __Reactive_GetModelArguments()
	{
		return __reactiveModelArgs ?? base.__Reactive_GetModelArguments();
	}

	/// <summary>
	/// Replaces the model at runtime. The old model is swapped out first, then detached
	/// (back-reference and handler); the new one is attached, registered for disposal and
	/// re-initialized. Bindables are patched from the old model to the new one, the handler is
	/// subscribed, and a change notification goes out last.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected sealed override void __Reactive_UpdateModel(object updatedModel)
	{
		var reactive_ded07377 = __reactiveModel;
		// Swapped before re-initialization, so Model and the two delegate properties already
		// return the new model while the rebuilt commands are being set up.
		__reactiveModel = updatedModel;
		// Nothing to detach if no model was set; otherwise the old model loses its back-reference
		// and stops delivering PropertyChanged here, so stale events cannot overwrite the new
		// state.
		if (reactive_ded07377 is not null)
		{
			((dynamic)reactive_ded07377).__reactiveBindableViewModel = null;
			if (reactive_ded07377 is global::System.ComponentModel.INotifyPropertyChanged reactive_gfcb6afa7_INotifyPropertyChanged)
			{
				reactive_gfcb6afa7_INotifyPropertyChanged.PropertyChanged -= __Reactive_OnModelPropertyChanged;
			}
		}
		((dynamic)updatedModel).__reactiveBindableViewModel = this;
		// Explicit cast: an updated model that is not IAsyncDisposable throws InvalidCastException
		// here, before any re-initialization runs.
		RegisterDisposable((global::System.IAsyncDisposable)updatedModel);
		// Re-initialization runs before patching, so missing bindables exist and the commands
		// point at the new model before existing values are carried over.
		__Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
		__Reactive_TryPatchBindableProperties(reactive_ded07377, updatedModel);
		if (updatedModel as global::System.ComponentModel.INotifyPropertyChanged is {} reactive_gb253e0d4_INotifyPropertyChanged)
		{
			reactive_gb253e0d4_INotifyPropertyChanged.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
		// Raised only after the handler is re-subscribed and all members are rebuilt, so any
		// binding refresh it causes sees the finished state.
		RaisePropertyChanged("");
	}

	/// <summary>
	/// Rebinds each member to the updated model. Each member has its own try/catch, so a member
	/// that cannot be bound only logs a warning and the rest are still processed. Bindables are
	/// created only where the field is null, while commands are always rebuilt.
	/// </summary>
	protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
	{
		// The updated model is read through dynamic because its type is only known at run time.
		// Reading a member it lacks throws, and the surrounding catch turns that into a warning.
		dynamic model = updatedModel;
		try
		{
			// Checking IsEnabled first skips building the trace message when trace logging is off;
			// the same pattern repeats for every member.
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().LogTrace("(RE)initializing 'CompanyId' from the updated model.");
			}
			// A CompanyId bindable that already exists is left as is, not rebuilt against the new
			// feed. Carrying its state over is left to __Reactive_TryPatchBindableProperties,
			// called right after this method.
			if (_companyId is null)
			{
				// The dynamic member is cast to IFeed<int>; a member of a different type makes the
				// cast throw, which the catch below logs as a warning.
				_companyId = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(Property<int>("CompanyId", ((global::Uno.Extensions.Reactive.IFeed<int>)(model.CompanyId)) ?? throw new global::System.NullReferenceException("The feed property 'CompanyId' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			// The exception is swallowed so one broken member does not stop the remaining members
			// or the commands from being rebuilt.
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().LogWarning("Failed to initialize 'CompanyId' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().LogTrace("(RE)initializing 'OrderDateFrom' from the updated model.");
			}
			if (_orderDateFrom is null)
			{
				_orderDateFrom = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?>(Property<global::System.DateTimeOffset?>("OrderDateFrom", ((global::Uno.Extensions.Reactive.IFeed<global::System.DateTimeOffset?>)(model.OrderDateFrom)) ?? throw new global::System.NullReferenceException("The feed property 'OrderDateFrom' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().LogWarning("Failed to initialize 'OrderDateFrom' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().LogTrace("(RE)initializing 'OrderDateTo' from the updated model.");
			}
			if (_orderDateTo is null)
			{
				_orderDateTo = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?>(Property<global::System.DateTimeOffset?>("OrderDateTo", ((global::Uno.Extensions.Reactive.IFeed<global::System.DateTimeOffset?>)(model.OrderDateTo)) ?? throw new global::System.NullReferenceException("The feed property 'OrderDateTo' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().LogWarning("Failed to initialize 'OrderDateTo' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().LogTrace("(RE)initializing 'InstalledDateFrom' from the updated model.");
			}
			if (_installedDateFrom is null)
			{
				_installedDateFrom = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?>(Property<global::System.DateTimeOffset?>("InstalledDateFrom", ((global::Uno.Extensions.Reactive.IFeed<global::System.DateTimeOffset?>)(model.InstalledDateFrom)) ?? throw new global::System.NullReferenceException("The feed property 'InstalledDateFrom' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().LogWarning("Failed to initialize 'InstalledDateFrom' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().LogTrace("(RE)initializing 'InstalledDateTo' from the updated model.");
			}
			if (_installedDateTo is null)
			{
				_installedDateTo = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?>(Property<global::System.DateTimeOffset?>("InstalledDateTo", ((global::Uno.Extensions.Reactive.IFeed<global::System.DateTimeOffset?>)(model.InstalledDateTo)) ?? throw new global::System.NullReferenceException("The feed property 'InstalledDateTo' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().LogWarning("Failed to initialize 'InstalledDateTo' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().LogTrace("(RE)initializing 'CriteriaSummary' from the updated model.");
			}
			if (_criteriaSummary is null)
			{
				_criteriaSummary = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("CriteriaSummary", ((global::Uno.Extensions.Reactive.IFeed<string>)(model.CriteriaSummary)) ?? throw new global::System.NullReferenceException("The feed property 'CriteriaSummary' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().LogWarning("Failed to initialize 'CriteriaSummary' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().LogTrace("(RE)initializing 'CompaniesWithAny' from the updated model.");
			}
			if (_companiesWithAny is null)
			{
				_companiesWithAny = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>>("CompaniesWithAny", ((global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>>)(model.CompaniesWithAny)) ?? throw new global::System.NullReferenceException("The feed property 'CompaniesWithAny' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().LogWarning("Failed to initialize 'CompaniesWithAny' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().LogTrace("(RE)initializing 'ProductChips' from the updated model.");
			}
			if (_productChips is null)
			{
				_productChips = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>("ProductChips", ((global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>)(model.ProductChips)) ?? throw new global::System.NullReferenceException("The feed property 'ProductChips' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().LogWarning("Failed to initialize 'ProductChips' from the updated model, this member is unlikely to work properly.");
			}
		}
		// Nothing is rebuilt for SaveProductsDelegate: its property reads through Model, which
		// already points at the updated model, so only the trace line is written.
		// SaveOrderTypesDelegate below is handled the same way.
		try
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().LogTrace("(RE)initializing 'SaveProductsDelegate' from the updated model.");
			}
		}
		catch (global::System.Exception)
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().LogWarning("Failed to initialize 'SaveProductsDelegate' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().LogTrace("(RE)initializing 'OrderTypeChips' from the updated model.");
			}
			if (_orderTypeChips is null)
			{
				_orderTypeChips = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>("OrderTypeChips", ((global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>)(model.OrderTypeChips)) ?? throw new global::System.NullReferenceException("The feed property 'OrderTypeChips' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().LogWarning("Failed to initialize 'OrderTypeChips' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().LogTrace("(RE)initializing 'SaveOrderTypesDelegate' from the updated model.");
			}
		}
		catch (global::System.Exception)
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().LogWarning("Failed to initialize 'SaveOrderTypesDelegate' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().LogTrace("(RE)initializing 'PrepareSearchAsync' from the updated model.");
			}
			// Each command is always recreated so that its lambda captures the updated dynamic
			// model and the new model's context passed in as ctx; the private setter allows this
			// replacement.
			PrepareSearchAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("PrepareSearchAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
			{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig()
				{
					Execute = async (reactive_commandParameter, reactive_ct) =>
					{
						await model.PrepareSearchAsync(reactive_ct);
					},
				},
			}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		}
		catch (global::System.Exception)
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().LogWarning("Failed to initialize 'PrepareSearchAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().LogTrace("(RE)initializing 'ClearAsync' from the updated model.");
			}
			ClearAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ClearAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
			{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig()
				{
					Execute = async (reactive_commandParameter, reactive_ct) =>
					{
						await model.ClearAsync(reactive_ct);
					},
				},
			}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		}
		catch (global::System.Exception)
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().LogWarning("Failed to initialize 'ClearAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
	}

	/// <summary>
	/// Forwards the model's property name unchanged, so a view bound to the same name on this view
	/// model is notified.
	/// </summary>
	private void __Reactive_OnModelPropertyChanged(object? sender, global::System.ComponentModel.PropertyChangedEventArgs args)
	{
		base.RaisePropertyChanged(args.PropertyName);
	}

	/// <summary>
	/// Cast of the current model with the null-forgiving operator; the value changes after
	/// __Reactive_UpdateModel, so callers should not cache it across a model swap.
	/// </summary>
	public global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedProductSearchModel Model => (global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedProductSearchModel)__reactiveModel!;
	/// <summary>
	/// Reads and writes go through the Bindable built from the model's CompanyId feed; the date,
	/// summary, list and chip properties below follow the same pattern with their own fields.
	/// </summary>
	public int CompanyId
	{
		get => _companyId.GetValue();
		set => _companyId.SetValue(value);
	}
	public global::System.DateTimeOffset? OrderDateFrom
	{
		get => _orderDateFrom.GetValue();
		set => _orderDateFrom.SetValue(value);
	}
	public global::System.DateTimeOffset? OrderDateTo
	{
		get => _orderDateTo.GetValue();
		set => _orderDateTo.SetValue(value);
	}
	public global::System.DateTimeOffset? InstalledDateFrom
	{
		get => _installedDateFrom.GetValue();
		set => _installedDateFrom.SetValue(value);
	}
	public global::System.DateTimeOffset? InstalledDateTo
	{
		get => _installedDateTo.GetValue();
		set => _installedDateTo.SetValue(value);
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
	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM> ProductChips
	{
		get => _productChips.GetValue();
		set => _productChips.SetValue(value);
	}
	/// <summary>
	/// Not cached: each read goes to the current Model, so it follows model swaps and is null
	/// whenever the model's delegate is null.
	/// </summary>
	public global::System.Func<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>, global::System.Threading.Tasks.ValueTask>? SaveProductsDelegate => Model.SaveProductsDelegate;
	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM> OrderTypeChips
	{
		get => _orderTypeChips.GetValue();
		set => _orderTypeChips.SetValue(value);
	}
	public global::System.Func<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>, global::System.Threading.Tasks.ValueTask>? SaveOrderTypesDelegate => Model.SaveOrderTypesDelegate;
	/// <summary>
	/// Private setters because both constructors and the re-init method assign these; after a model
	/// swap, readers get the new instances once the final change notification is raised.
	/// </summary>
	public global::Uno.Extensions.Reactive.IAsyncCommand PrepareSearchAsync { get; private set; }
	public global::Uno.Extensions.Reactive.IAsyncCommand ClearAsync { get; private set; }
}
