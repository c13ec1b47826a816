/*
 * Exposes a PromotionModel to data binding by wrapping each of its feeds in a Bindable-backed
 * property and each of its two async methods in an IAsyncCommand. The protected constructor does
 * the wiring: it shares one SourceContext between model and view model, ties the model's disposal
 * to this object, builds the properties and commands, and forwards the model's PropertyChanged
 * events. __Reactive_UpdateModel swaps in a replacement model. It detaches the old one, then
 * re-runs member setup against the new instance through dynamic lookups, then raises a change for
 * every property. The public constructor records its arguments only when the hot-reload
 * configuration asks for model constructor arguments, and __Reactive_GetModelArguments hands them
 * back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Core;
using Uno.Extensions.Reactive.Commands;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Services.Caching;


namespace Galtaro.Shell.Presentation.Entity.GeneralInfo; 

/// <summary>
/// The Bindable attribute names PromotionModel as the source type whose feeds and methods this
/// class surfaces as bindable members.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionModel))]
public class PromotionViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	/// <summary>
	/// Holds the current model as object rather than PromotionModel because __Reactive_UpdateModel
	/// accepts any replacement instance. The Model property casts it back, so it throws if the
	/// replacement is of another type.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	protected object? __reactiveModel;

	/// <summary>
	/// Each entry is the declared parameter type, parameter name and instance passed to the public
	/// constructor. It stays null when the protected constructor is called directly or the
	/// hot-reload flag is off.
	/// </summary>
	private (global::System.Type, string, object?)[]? __reactiveModelArgs;

	/// <summary>
	/// This constructor provides a convenient method of constructing the view model without
	/// being concerned about constructing the underlying model.
	/// </summary>
	public PromotionViewModel(IGaltaroClient client, ICurrentEntityService entityContext, ICacheService cacheService) : this(new PromotionModel(client, entityContext, cacheService))
	{
		// The mask test passes only when the ModelConstructorArguments bit is set, whatever other
		// flags EffectiveHotReload carries. Otherwise no arguments are kept and the base class
		// answer is used instead.
		if ((global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload & global::Uno.Extensions.Reactive.Config.HotReloadSupport.ModelConstructorArguments) == global::Uno.Extensions.Reactive.Config.HotReloadSupport.ModelConstructorArguments)
		{
			// Entries follow the order of the PromotionModel constructor parameters: client,
			// entityContext, cacheService.
			__reactiveModelArgs = new global::System.ValueTuple<global::System.Type, string, object?>[]
			{
				(typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client),
				(typeof(global::Galtaro.Shell.Services.ICurrentEntityService), "entityContext", entityContext),
				(typeof(global::Galtaro.Shell.Services.Caching.ICacheService), "cacheService", cacheService)
			};
		}
	}

	/// <summary>
	/// Creates the view model around the provided model.
	/// </summary>
	/// <param name="model">The underlying model</param>
	protected PromotionViewModel(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionModel model)
	{
		// The model's context is fetched or created first and then attached to this view model.
		// Both objects therefore resolve to the same SourceContext, which the two commands below
		// also receive.
		var modelContext = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, modelContext);
		// The model is disposed together with this view model, so callers must not dispose it
		// separately while the view model is alive.
		this.RegisterDisposable(model);
		__reactiveModel = model;
		// Back-reference from the model to its view model. __Reactive_UpdateModel clears it on the
		// old model before setting it on the new one.
		model.__reactiveBindableViewModel = this;

		// The backing Bindables are still null here, so every ??= in this constructor assigns. A
		// null feed on the model throws NullReferenceException immediately instead of failing
		// later at binding time.
		this._isBusy ??= new(Property<bool>(nameof(IsBusy), model.IsBusy ?? throw new System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
		// CurrentEntity and GeneralInfo are wrapped in their own bindable view model types rather
		// than a plain Bindable, so the DTOs' members can be bound individually.
		CurrentEntity = this.CurrentEntity ??= new global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.CurrentEntityDto>(nameof(CurrentEntity), model.CurrentEntity ?? throw new System.NullReferenceException("The feed field 'CurrentEntity' is null. Public feeds fields must be initialized in the constructor.")));
		GeneralInfo = this.GeneralInfo ??= new global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto>(nameof(GeneralInfo), model.GeneralInfo ?? throw new System.NullReferenceException("The feed field 'GeneralInfo' is null. Public feeds fields must be initialized in the constructor.")));
		this._customerPromotions ??= new(Property<global::System.Collections.Generic.IReadOnlyList<Galtaro.Data.Dto.Entities.CustomerPromotionDto>>(nameof(CustomerPromotions), model.CustomerPromotions ?? throw new System.NullReferenceException("The feed property 'CustomerPromotions' is null. Public feeds fields must be initialized in the constructor.")));
		this._currentPage ??= new(Property<uint>(nameof(CurrentPage), model.CurrentPage ?? throw new System.NullReferenceException("The feed property 'CurrentPage' is null. Public feeds fields must be initialized in the constructor.")));
		this._pageSize ??= new(Property<uint>(nameof(PageSize), model.PageSize ?? throw new System.NullReferenceException("The feed property 'PageSize' is null. Public feeds fields must be initialized in the constructor.")));
		this._totalCount ??= new(Property<uint>(nameof(TotalCount), model.TotalCount ?? throw new System.NullReferenceException("The feed property 'TotalCount' is null. Public feeds fields must be initialized in the constructor.")));
		this._pagedCustomerPromotions ??= new(Property<global::System.Collections.Generic.IReadOnlyList<Galtaro.Data.Dto.Entities.CustomerPromotionDto>>(nameof(PagedCustomerPromotions), model.PagedCustomerPromotions ?? throw new System.NullReferenceException("The feed property 'PagedCustomerPromotions' is null. Public feeds fields must be initialized in the constructor.")));
		this._promotionsSeeder ??= new(Property<bool>(nameof(PromotionsSeeder), model.PromotionsSeeder ?? throw new System.NullReferenceException("The feed property 'PromotionsSeeder' is null. Public feeds fields must be initialized in the constructor.")));
		// CanExecute is true only for a CustomerPromotionDto argument; the type pattern already
		// rejects null. Execute casts the argument and passes the command's cancellation token
		// through to the model. Failures go to DefaultErrorHandler under the shared context.
		UpsertPromotionAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("UpsertPromotionAsync", new CommandConfig[]
		{
			new CommandConfig
			{
				CanExecute = new global::System.Predicate<object?>(_ => _ is global::Galtaro.Data.Dto.Entities.CustomerPromotionDto typedParam && typedParam != null),
				Execute = async (_, _ct) => await model.UpsertPromotionAsync((global::Galtaro.Data.Dto.Entities.CustomerPromotionDto)_!, _ct)
			}
		}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, modelContext);
		DeletePromotionAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("DeletePromotionAsync", new CommandConfig[]
		{
			new CommandConfig
			{
				// Only a boxed int enables delete. A long, a string such as "5", or null makes
				// CanExecute false, so the unboxing cast in Execute cannot see another type.
				CanExecute = new global::System.Predicate<object?>(_ => _ is int typedParam),
				Execute = async (_, _ct) => await model.DeletePromotionAsync((int)_!, _ct)
			}
		}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, modelContext);
		// Forwarding is set up only if the model implements INotifyPropertyChanged; otherwise only
		// the feed-backed Bindables report changes.
		if(model is INotifyPropertyChanged inpc)
		{
			inpc.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
	}

	/// <summary>
	/// Returns the recorded constructor arguments when they exist, else whatever the base class
	/// supplies.
	/// </summary>
	protected override (global::System.Type sourceType, string name, object? sourceInstance)[] __Reactive_GetModelArguments()
	{
		return __reactiveModelArgs ?? base.__Reactive_GetModelArguments();
	}

	/// <summary>
	/// Replaces the existing model
	/// </summary>
	/// <param name="updatedModel">The new model</param>
	protected sealed override void __Reactive_UpdateModel(object? updatedModel)
	{
		// The new model is stored before the old one is detached, so Model already points at the
		// replacement while the remaining steps run.
		var oldContext = __reactiveModel;
		__reactiveModel = updatedModel;
        if (oldContext is not null)
        {
            ((dynamic)oldContext).__reactiveBindableViewModel = null;
            if(oldContext is INotifyPropertyChanged oldInpc)
            {
                oldInpc.PropertyChanged -= __Reactive_OnModelPropertyChanged;
            }
        }
		((dynamic)updatedModel!).__reactiveBindableViewModel = this;
		// The replacement must implement IAsyncDisposable; otherwise this cast throws before any
		// member is reinitialized.
		this.RegisterDisposable((IAsyncDisposable)updatedModel!);
		// Members are rebuilt against the new model and its own SourceContext before the existing
		// bindable properties are patched from old to new.
		__Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
		__Reactive_TryPatchBindableProperties(oldContext, updatedModel);
		if(updatedModel is INotifyPropertyChanged inpc)
        {
            inpc.PropertyChanged += __Reactive_OnModelPropertyChanged;
        }
		// An empty property name tells INotifyPropertyChanged listeners that all properties may
		// have changed, so bindings re-read everything after the swap.
		this.RaisePropertyChanged("");
	}

	/// <summary>
	/// This method configures the provided properties of the model
	/// </summary>
	protected virtual void __Reactive_BindableInitializeForUpdatedModel(object? updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
	{
		// Each member has its own try/catch. If the new model lacks a member or exposes it with an
		// incompatible type, the dynamic access or cast throws, a warning is logged, and the
		// remaining members are still processed.
		try
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				__Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing 'IsBusy' from the updated model.");
			}
			// Because ??= assigns only when the field is null, an existing Bindable is kept and
			// the new model's IsBusy feed is read only when none exists. The dynamic result is
			// cast to IFeed<bool>, so a feed of another element type lands in the catch below.
			this._isBusy ??= new(Property<bool>(nameof(IsBusy), ((global::Uno.Extensions.Reactive.IFeed<bool>)(((dynamic)updatedModel!).IsBusy)) ?? throw new System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
		}
		catch (Exception)
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				__Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize 'IsBusy' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				__Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing 'CurrentEntity' from the updated model.");
			}
			// Same keep-if-present rule for the CurrentEntity wrapper. The cast requires the new
			// model's member to be an IFeed of CurrentEntityDto.
			CurrentEntity = this.CurrentEntity ??= new global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.CurrentEntityDto>(nameof(CurrentEntity), ((global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.Entities.CurrentEntityDto>)(((dynamic)updatedModel!).CurrentEntity)) ?? throw new System.NullReferenceException("The feed field 'CurrentEntity' is null. Public feeds fields must be initialized in the constructor.")));
		}
		catch (Exception)
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				__Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize 'CurrentEntity' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				__Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing 'GeneralInfo' from the updated model.");
			}
			// GeneralInfo follows the same rule; the feed must carry EntityGeneralInfoDto.
			GeneralInfo = this.GeneralInfo ??= new global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto>(nameof(GeneralInfo), ((global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto>)(((dynamic)updatedModel!).GeneralInfo)) ?? throw new System.NullReferenceException("The feed field 'GeneralInfo' is null. Public feeds fields must be initialized in the constructor.")));
		}
		catch (Exception)
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				__Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize 'GeneralInfo' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				__Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing 'CustomerPromotions' from the updated model.");
			}
			// The new feed must be typed exactly as IFeed of IReadOnlyList<CustomerPromotionDto>.
			// A feed of a different collection type fails the cast and is only logged.
			this._customerPromotions ??= new(Property<global::System.Collections.Generic.IReadOnlyList<Galtaro.Data.Dto.Entities.CustomerPromotionDto>>(nameof(CustomerPromotions), ((global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<Galtaro.Data.Dto.Entities.CustomerPromotionDto>>)(((dynamic)updatedModel!).CustomerPromotions)) ?? throw new System.NullReferenceException("The feed property 'CustomerPromotions' is null. Public feeds fields must be initialized in the constructor.")));
		}
		catch (Exception)
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				__Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize 'CustomerPromotions' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				__Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing 'CurrentPage' from the updated model.");
			}
			// CurrentPage, PageSize and TotalCount each expect an IFeed<uint>; a model exposing
			// int feeds would fail these casts.
			this._currentPage ??= new(Property<uint>(nameof(CurrentPage), ((global::Uno.Extensions.Reactive.IFeed<uint>)(((dynamic)updatedModel!).CurrentPage)) ?? throw new System.NullReferenceException("The feed property 'CurrentPage' is null. Public feeds fields must be initialized in the constructor.")));
		}
		catch (Exception)
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				__Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize 'CurrentPage' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				__Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing 'PageSize' from the updated model.");
			}
			this._pageSize ??= new(Property<uint>(nameof(PageSize), ((global::Uno.Extensions.Reactive.IFeed<uint>)(((dynamic)updatedModel!).PageSize)) ?? throw new System.NullReferenceException("The feed property 'PageSize' is null. Public feeds fields must be initialized in the constructor.")));
		}
		catch (Exception)
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				__Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize 'PageSize' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				__Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing 'TotalCount' from the updated model.");
			}
			this._totalCount ??= new(Property<uint>(nameof(TotalCount), ((global::Uno.Extensions.Reactive.IFeed<uint>)(((dynamic)updatedModel!).TotalCount)) ?? throw new System.NullReferenceException("The feed property 'TotalCount' is null. Public feeds fields must be initialized in the constructor.")));
		}
		catch (Exception)
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				__Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize 'TotalCount' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				__Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing 'PagedCustomerPromotions' from the updated model.");
			}
			// Same rule for PagedCustomerPromotions, with the same list element type as
			// CustomerPromotions.
			this._pagedCustomerPromotions ??= new(Property<global::System.Collections.Generic.IReadOnlyList<Galtaro.Data.Dto.Entities.CustomerPromotionDto>>(nameof(PagedCustomerPromotions), ((global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<Galtaro.Data.Dto.Entities.CustomerPromotionDto>>)(((dynamic)updatedModel!).PagedCustomerPromotions)) ?? throw new System.NullReferenceException("The feed property 'PagedCustomerPromotions' is null. Public feeds fields must be initialized in the constructor.")));
		}
		catch (Exception)
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				__Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize 'PagedCustomerPromotions' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				__Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing 'PromotionsSeeder' from the updated model.");
			}
			// PromotionsSeeder is handled like IsBusy: an IFeed<bool>, kept if already bound.
			this._promotionsSeeder ??= new(Property<bool>(nameof(PromotionsSeeder), ((global::Uno.Extensions.Reactive.IFeed<bool>)(((dynamic)updatedModel!).PromotionsSeeder)) ?? throw new System.NullReferenceException("The feed property 'PromotionsSeeder' is null. Public feeds fields must be initialized in the constructor.")));
		}
		catch (Exception)
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				__Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize 'PromotionsSeeder' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				__Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing 'UpsertPromotionAsync' from the updated model.");
			}
			// Unlike the properties, commands are always replaced. The new command calls the
			// method dynamically on updatedModel and uses the new model's context, so after a swap
			// it never targets the old model.
			UpsertPromotionAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("UpsertPromotionAsync", new CommandConfig[]
			{
				new CommandConfig
				{
					CanExecute = new global::System.Predicate<object?>(_ => _ is global::Galtaro.Data.Dto.Entities.CustomerPromotionDto typedParam && typedParam != null),
					Execute = async (_, _ct) => await ((dynamic)updatedModel!).UpsertPromotionAsync((global::Galtaro.Data.Dto.Entities.CustomerPromotionDto)_!, _ct)
				}
			}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		}
		catch (Exception)
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				__Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize 'UpsertPromotionAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				__Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing 'DeletePromotionAsync' from the updated model.");
			}
			// Delete is rebuilt the same way. A missing DeletePromotionAsync on the new model
			// surfaces only when the command executes, since the dynamic call is resolved then.
			DeletePromotionAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("DeletePromotionAsync", new CommandConfig[]
			{
				new CommandConfig
				{
					CanExecute = new global::System.Predicate<object?>(_ => _ is int typedParam),
					Execute = async (_, _ct) => await ((dynamic)updatedModel!).DeletePromotionAsync((int)_!, _ct)
				}
			}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		}
		catch (Exception)
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				__Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize 'DeletePromotionAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
	}

	/// <summary>
	/// Forwards the model's property name unchanged, so names on the model must match the names
	/// bound on this view model.
	/// </summary>
	private void __Reactive_OnModelPropertyChanged(object? sender, PropertyChangedEventArgs args) => this.RaisePropertyChanged(args.PropertyName);

	/// <summary>
	/// The model
	/// </summary>
	public global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionModel Model => (global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionModel)__reactiveModel!;

	/// <summary>
	/// Backing Bindable for IsBusy. The public property reads its current value and pushes
	/// assignments back through it.
	/// </summary>
	private Uno.Extensions.Reactive.Bindings.Bindable<bool> _isBusy { get; set; }

	public bool IsBusy
	{
		get => _isBusy.GetValue();
		set => _isBusy.SetValue(value);
	}

	public global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel CurrentEntity
	{
		// DynamicDependency keeps the public properties of the wrapper type from being trimmed,
		// because bindings reach them by reflection.
		[System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel))]
		get;
		// Assigned only from the constructor and from update-time reinitialization.
		private set;
	}

	public global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel GeneralInfo
	{
		// Same trimming rule for the GeneralInfo wrapper's public properties.
		[System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel))]
		get;
		private set;
	}

	/// <summary>
	/// Backing Bindable for CustomerPromotions, created from the model feed of the same name.
	/// </summary>
	private Uno.Extensions.Reactive.Bindings.Bindable<System.Collections.Generic.IReadOnlyList<Galtaro.Data.Dto.Entities.CustomerPromotionDto>> _customerPromotions { get; set; }

	/// <summary>
	/// Declared nullable; the getter returns whatever the Bindable currently holds.
	/// </summary>
	public System.Collections.Generic.IReadOnlyList<Galtaro.Data.Dto.Entities.CustomerPromotionDto>? CustomerPromotions
	{
		get => _customerPromotions.GetValue();
		set => _customerPromotions.SetValue(value);
	}

	private Uno.Extensions.Reactive.Bindings.Bindable<uint> _currentPage { get; set; }

	/// <summary>
	/// uint cannot hold a negative page number; any lower bound, such as starting at 0 or 1, is up
	/// to the model's feed.
	/// </summary>
	public uint CurrentPage
	{
		get => _currentPage.GetValue();
		set => _currentPage.SetValue(value);
	}

	private Uno.Extensions.Reactive.Bindings.Bindable<uint> _pageSize { get; set; }

	/// <summary>
	/// Setting PageSize pushes the value through its Bindable toward the model's PageSize feed.
	/// </summary>
	public uint PageSize
	{
		get => _pageSize.GetValue();
		set => _pageSize.SetValue(value);
	}

	private Uno.Extensions.Reactive.Bindings.Bindable<uint> _totalCount { get; set; }

	/// <summary>
	/// TotalCount is read from the model's feed like the other values. Writing it goes through the
	/// same Bindable path as the others.
	/// </summary>
	public uint TotalCount
	{
		get => _totalCount.GetValue();
		set => _totalCount.SetValue(value);
	}

	/// <summary>
	/// Backing Bindable for PagedCustomerPromotions, kept separate from the one for
	/// CustomerPromotions.
	/// </summary>
	private Uno.Extensions.Reactive.Bindings.Bindable<System.Collections.Generic.IReadOnlyList<Galtaro.Data.Dto.Entities.CustomerPromotionDto>> _pagedCustomerPromotions { get; set; }

	public System.Collections.Generic.IReadOnlyList<Galtaro.Data.Dto.Entities.CustomerPromotionDto>? PagedCustomerPromotions
	{
		get => _pagedCustomerPromotions.GetValue();
		set => _pagedCustomerPromotions.SetValue(value);
	}

	private Uno.Extensions.Reactive.Bindings.Bindable<bool> _promotionsSeeder { get; set; }

	/// <summary>
	/// Bool-valued member bound to the model's PromotionsSeeder feed.
	/// </summary>
	public bool PromotionsSeeder
	{
		get => _promotionsSeeder.GetValue();
		set => _promotionsSeeder.SetValue(value);
	}



	/// <summary>
	/// Replaced on every model update. Bindings pick up the new instance through the empty-name
	/// change raised in __Reactive_UpdateModel.
	/// </summary>
	public IAsyncCommand UpsertPromotionAsync { get; private set; }

	/// <summary>
	/// Expects an int argument; any other argument type leaves the command unable to execute.
	/// </summary>
	public IAsyncCommand DeletePromotionAsync { get; private set; }
}
