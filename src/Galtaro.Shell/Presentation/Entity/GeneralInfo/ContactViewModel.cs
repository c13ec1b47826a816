/*
 * Exposes a contact model's feeds and operations as bindable properties and commands for a view.
 * The public constructor builds the model from three services and hands it to the protected
 * constructor. That constructor wraps each feed in a bindable wrapper, builds two async commands
 * that forward to the model, and relays the model's property-change events. When the model
 * instance is replaced, __Reactive_UpdateModel detaches the old one and attaches the new one. It
 * rebinds only the members still unset, rebuilds both commands, then signals that every property
 * changed.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.Extensions.Logging;
using System.Diagnostics.CodeAnalysis;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Commands;
using Uno.Extensions.Reactive.Config;
using Uno.Extensions.Reactive.Core;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Sources;
using Uno.Extensions.Reactive.UI;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Immutable;
using Windows.Devices.Geolocation;
using Windows.UI;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.ContactModel))]
public class ContactViewModel 
	: global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	/// <summary>
	/// Holds the model instance currently backing this view model. __Reactive_UpdateModel replaces
	/// it, and Model casts it back to ContactModel.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object? __reactiveModel;
	/// <summary>
	/// Stays null unless experimental hot reload was enabled when the public constructor ran. In
	/// that case it records each constructor argument with its type and name.
	/// </summary>
	private (global::System.Type Type, string Name, object Value)[]? __reactiveModelArgs;

	/// <summary>
	/// Delegates to the protected constructor first, so every bindable and command already exists
	/// before the hot-reload arguments are captured.
	/// </summary>
	public ContactViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, global::Galtaro.Shell.Services.ICurrentEntityService entityContext, global::Galtaro.Shell.Services.Caching.ICacheService cacheService)
		: this(new global::Galtaro.Shell.Presentation.Entity.GeneralInfo.ContactModel(client, entityContext, cacheService))
	{
		// The arguments are kept only under the experimental flag. Otherwise
		// __Reactive_GetModelArguments falls back to the base implementation.
		if (FeedConfiguration.EffectiveHotReload.HasFlag(HotReloadSupport.Experimental))
		{
			__reactiveModelArgs = new []
			{
				(typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", (object)client),
				(typeof(global::Galtaro.Shell.Services.ICurrentEntityService), "entityContext", (object)entityContext),
				(typeof(global::Galtaro.Shell.Services.Caching.ICacheService), "cacheService", (object)cacheService)
			};
		}
	}

	/// <summary>
	/// Order matters here. The model's source context is fetched or created and attached to this
	/// view model, and both commands run in that same context. The model is registered for
	/// disposal, which ties its lifetime to this object, and it gets a back reference to this view
	/// model.
	/// </summary>
	protected ContactViewModel(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.ContactModel model)
	{
		var sourceContext = SourceContext.GetOrCreate(model);
		SourceContext.Set(this, sourceContext);
		this.RegisterDisposable(model);
		this.__reactiveModel = model;
		model.__reactiveBindableViewModel = this;
		// Each bindable is created only when its field is still null. A model whose feed is null
		// fails here with a NullReferenceException that names the member, not later on first
		// binding.
		if (_isBusy is null)
		{
			_isBusy = new(this.Property(nameof(IsBusy), model.IsBusy ?? throw new global::System.NullReferenceException($"The feed property '{nameof(IsBusy)}' is null. Public feeds fields must be initialized in the constructor.")));
		}
		// CurrentEntity and GeneralInfo use dedicated bindable view model types rather than
		// Bindable<T>, so a view can bind to the DTO's own properties.
		if (CurrentEntity is null)
		{
			CurrentEntity = new(this.Property(nameof(CurrentEntity), model.CurrentEntity ?? throw new global::System.NullReferenceException($"The feed field '{nameof(CurrentEntity)}' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (GeneralInfo is null)
		{
			GeneralInfo = new(this.Property(nameof(GeneralInfo), model.GeneralInfo ?? throw new global::System.NullReferenceException($"The feed field '{nameof(GeneralInfo)}' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_contacts is null)
		{
			_contacts = new(this.Property(nameof(Contacts), model.Contacts ?? throw new global::System.NullReferenceException($"The feed property '{nameof(Contacts)}' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_currentPage is null)
		{
			_currentPage = new(this.Property(nameof(CurrentPage), model.CurrentPage ?? throw new global::System.NullReferenceException($"The feed property '{nameof(CurrentPage)}' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_pageSize is null)
		{
			_pageSize = new(this.Property(nameof(PageSize), model.PageSize ?? throw new global::System.NullReferenceException($"The feed property '{nameof(PageSize)}' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_totalCount is null)
		{
			_totalCount = new(this.Property(nameof(TotalCount), model.TotalCount ?? throw new global::System.NullReferenceException($"The feed property '{nameof(TotalCount)}' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_pagedContacts is null)
		{
			_pagedContacts = new(this.Property(nameof(PagedContacts), model.PagedContacts ?? throw new global::System.NullReferenceException($"The feed property '{nameof(PagedContacts)}' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_contactsSeeder is null)
		{
			_contactsSeeder = new(this.Property(nameof(ContactsSeeder), model.ContactsSeeder ?? throw new global::System.NullReferenceException($"The feed property '{nameof(ContactsSeeder)}' is null. Public feeds fields must be initialized in the constructor.")));
		}
		// The command is enabled only when the parameter is an EntityContactDto. A null parameter
		// or any other type disables it. Execute casts the parameter and awaits the model with the
		// command's cancellation token, and DefaultErrorHandler receives any failure.
		UpsertContactAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("UpsertContactAsync", new[]
		{
			new global::Uno.Extensions.Reactive.Commands.CommandConfig
			{
				CanExecute = p => p is EntityContactDto entityContact && entityContact is not null,
				Execute = async (p, ct) => await model.UpsertContactAsync((EntityContactDto)p, ct)
			}
		}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, sourceContext);
		// The pattern test needs a boxed int. A long 5 or the string "5" fails it, so the command
		// stays disabled and the (int) cast in Execute is never reached with a wrong type.
		DeleteContactAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("DeleteContactAsync", new[]
		{
			new global::Uno.Extensions.Reactive.Commands.CommandConfig
			{
				CanExecute = p => p is int contactId,
				Execute = async (p, ct) => await model.DeleteContactAsync((int)p, ct)
			}
		}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, sourceContext);
		// Property changes are relayed only if the model implements INotifyPropertyChanged.
		// Otherwise only the bindables and commands reflect model state.
		if (model is global::System.ComponentModel.INotifyPropertyChanged notifier)
		{
			notifier.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
	}
	/// <summary>
	/// Supplies the arguments used to rebuild the model. The captured array is preferred, and the
	/// base result is used when no array was captured.
	/// </summary>
	protected override (global::System.Type Type, string Name, object Value)[] __Reactive_GetModelArguments()
	{
		return __reactiveModelArgs ?? base.__Reactive_GetModelArguments();
	}
	/// <summary>
	/// Detaching comes first: the old model's back reference is cleared and its handler removed, so
	/// it can no longer raise events into this view model. The new model is then linked, registered
	/// for disposal, initialized with its own source context, patched from the old one and
	/// subscribed.
	/// </summary>
	protected sealed override void __Reactive_UpdateModel(object? updatedModel)
	{
		var oldModel = __reactiveModel;
		__reactiveModel = updatedModel;
		if (oldModel is not null)
		{
			((dynamic)oldModel).__reactiveBindableViewModel = null;
			if (oldModel is global::System.ComponentModel.INotifyPropertyChanged notifier)
			{
				notifier.PropertyChanged -= __Reactive_OnModelPropertyChanged;
			}
		}
		((dynamic)updatedModel).__reactiveBindableViewModel = this;
		this.RegisterDisposable(updatedModel);
		// The new model gets its own source context, and the rebuilt commands run in it.
		__Reactive_BindableInitializeForUpdatedModel(updatedModel, SourceContext.GetOrCreate(updatedModel));
		__Reactive_TryPatchBindableProperties(oldModel, updatedModel);
		if (updatedModel is global::System.ComponentModel.INotifyPropertyChanged updatedModelNotifier)
		{
			updatedModelNotifier.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
		// An empty property name tells bindings that every property may have changed. This covers
		// command properties, which are reassigned without their own notification.
		RaisePropertyChanged(string.Empty);
	}

	/// <summary>
	/// Each member is initialized in its own try block, so a member that fails only logs a warning
	/// and the rest still initialize. The model is typed as object, so members are reached through
	/// dynamic and cast to the expected feed type. A member that is missing or has another type
	/// throws, and that exception is caught.
	/// </summary>
	protected virtual void __Reactive_BindableInitializeForUpdatedModel(object? updatedModel, SourceContext? ctx)
	{
		var __reactive_model = updatedModel;
		try
		{
			// Checking IsEnabled before each Log call skips the logging call entirely when trace
			// output is off.
			if (__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'IsBusy' from the updated model.");
			}
			if (_isBusy is null)
			{
				// Bindables that already exist are left in place, so an existing wrapper is never
				// replaced by this step. Only a member that was still null gets wired to the new
				// model's feed.
				_isBusy = new(this.Property(nameof(IsBusy), ((Uno.Extensions.Reactive.IFeed<bool>)((dynamic)__reactive_model).IsBusy) ?? throw new global::System.NullReferenceException($"The feed property '{nameof(IsBusy)}' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception exception)
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'IsBusy' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'CurrentEntity' from the updated model.");
			}
			// As with the Bindable fields, an existing CurrentEntity wrapper is kept and not
			// recreated for the new model.
			if (CurrentEntity is null)
			{
				CurrentEntity = new(this.Property(nameof(CurrentEntity), ((Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.Entities.CurrentEntityDto>)((dynamic)__reactive_model).CurrentEntity) ?? throw new global::System.NullReferenceException($"The feed field '{nameof(CurrentEntity)}' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception exception)
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'CurrentEntity' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'GeneralInfo' from the updated model.");
			}
			if (GeneralInfo is null)
			{
				GeneralInfo = new(this.Property(nameof(GeneralInfo), ((Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto>)((dynamic)__reactive_model).GeneralInfo) ?? throw new global::System.NullReferenceException($"The feed field '{nameof(GeneralInfo)}' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception exception)
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'GeneralInfo' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'Contacts' from the updated model.");
			}
			if (_contacts is null)
			{
				// Contacts and PagedContacts both expect a feed of
				// IReadOnlyList<EntityContactDto>. A model exposing any other collection type
				// fails the cast and only logs a warning.
				_contacts = new(this.Property(nameof(Contacts), ((Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityContactDto>>)((dynamic)__reactive_model).Contacts) ?? throw new global::System.NullReferenceException($"The feed property '{nameof(Contacts)}' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception exception)
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'Contacts' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'CurrentPage' from the updated model.");
			}
			if (_currentPage is null)
			{
				// CurrentPage, PageSize and TotalCount all expect IFeed<uint>. A model feed of
				// int, for example, throws at this cast and leaves the member unbound.
				_currentPage = new(this.Property(nameof(CurrentPage), ((Uno.Extensions.Reactive.IFeed<uint>)((dynamic)__reactive_model).CurrentPage) ?? throw new global::System.NullReferenceException($"The feed property '{nameof(CurrentPage)}' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception exception)
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'CurrentPage' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'PageSize' from the updated model.");
			}
			if (_pageSize is null)
			{
				_pageSize = new(this.Property(nameof(PageSize), ((Uno.Extensions.Reactive.IFeed<uint>)((dynamic)__reactive_model).PageSize) ?? throw new global::System.NullReferenceException($"The feed property '{nameof(PageSize)}' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception exception)
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'PageSize' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'TotalCount' from the updated model.");
			}
			if (_totalCount is null)
			{
				_totalCount = new(this.Property(nameof(TotalCount), ((Uno.Extensions.Reactive.IFeed<uint>)((dynamic)__reactive_model).TotalCount) ?? throw new global::System.NullReferenceException($"The feed property '{nameof(TotalCount)}' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception exception)
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'TotalCount' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'PagedContacts' from the updated model.");
			}
			if (_pagedContacts is null)
			{
				_pagedContacts = new(this.Property(nameof(PagedContacts), ((Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityContactDto>>)((dynamic)__reactive_model).PagedContacts) ?? throw new global::System.NullReferenceException($"The feed property '{nameof(PagedContacts)}' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception exception)
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'PagedContacts' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'ContactsSeeder' from the updated model.");
			}
			if (_contactsSeeder is null)
			{
				_contactsSeeder = new(this.Property(nameof(ContactsSeeder), ((Uno.Extensions.Reactive.IFeed<bool>)((dynamic)__reactive_model).ContactsSeeder) ?? throw new global::System.NullReferenceException($"The feed property '{nameof(ContactsSeeder)}' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception exception)
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'ContactsSeeder' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'UpsertContactAsync' from the updated model.");
			}
			// Unlike the feeds, this command is rebuilt on every update. Its Execute therefore
			// calls the new model, and it runs in the new source context ctx.
			UpsertContactAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("UpsertContactAsync", new[]
			{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig
				{
					CanExecute = p => p is EntityContactDto entityContact && entityContact is not null,
					Execute = async (p, ct) => await ((dynamic)__reactive_model).UpsertContactAsync((EntityContactDto)p, ct)
				}
			}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		}
		catch (global::System.Exception exception)
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'UpsertContactAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'DeleteContactAsync' from the updated model.");
			}
			// The rebuilt delete command keeps the same int-only CanExecute test and dispatches to
			// DeleteContactAsync on the new model.
			DeleteContactAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("DeleteContactAsync", new[]
			{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig
				{
					CanExecute = p => p is int contactId,
					Execute = async (p, ct) => await ((dynamic)__reactive_model).DeleteContactAsync((int)p, ct)
				}
			}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		}
		catch (global::System.Exception exception)
		{
			if (__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'DeleteContactAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
	}
	/// <summary>
	/// Forwards the model's property name unchanged, so a view bound to a member of the same name
	/// refreshes.
	/// </summary>
	private void __Reactive_OnModelPropertyChanged(object? sender, global::System.ComponentModel.PropertyChangedEventArgs args)
	{
		RaisePropertyChanged(args.PropertyName);
	}
	/// <summary>
	/// Hides the base Model with a typed view of the current model. It reads __reactiveModel on
	/// each access, so after an update it returns the replacement.
	/// </summary>
	public new global::Galtaro.Shell.Presentation.Entity.GeneralInfo.ContactModel Model => (global::Galtaro.Shell.Presentation.Entity.GeneralInfo.ContactModel)__reactiveModel;
	#region IsBusy reactive property
	/// <summary>
	/// Getter and setter both go through the Bindable, so a value set from the view is pushed back
	/// to the model's state rather than stored here.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isBusy { get; set; }
	public bool IsBusy 
	{
		get => _isBusy.GetValue();
		set => _isBusy.SetValue(value);
	}
	#endregion

	#region CurrentEntity reactive property 
	/// <summary>
	/// Assigned only by this class, in the constructor or during reinitialization.
	/// DynamicDependency keeps the wrapper type's public properties available for binding when
	/// unused members are trimmed.
	/// </summary>
	public global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel CurrentEntity 
	{
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel))]
		get;
		private set;
	}
	#endregion

	#region GeneralInfo reactive property 
	public global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel GeneralInfo 
	{
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel))]
		get;
		private set;
	}
	#endregion

	#region Contacts reactive property
	/// <summary>
	/// Contacts and PagedContacts are separate feeds with the same element type, and each has its
	/// own Bindable.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityContactDto>> _contacts { get; set; }
	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityContactDto> Contacts 
	{
		get => _contacts.GetValue();
		set => _contacts.SetValue(value);
	}
	#endregion

	#region CurrentPage reactive property
	/// <summary>
	/// Being uint, CurrentPage, PageSize and TotalCount can never hold a negative value.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<uint> _currentPage { get; set; }
	public uint CurrentPage 
	{
		get => _currentPage.GetValue();
		set => _currentPage.SetValue(value);
	}
	#endregion

	#region PageSize reactive property
	private global::Uno.Extensions.Reactive.Bindings.Bindable<uint> _pageSize { get; set; }
	public uint PageSize 
	{
		get => _pageSize.GetValue();
		set => _pageSize.SetValue(value);
	}
	#endregion

	#region TotalCount reactive property
	private global::Uno.Extensions.Reactive.Bindings.Bindable<uint> _totalCount { get; set; }
	public uint TotalCount 
	{
		get => _totalCount.GetValue();
		set => _totalCount.SetValue(value);
	}
	#endregion

	#region PagedContacts reactive property
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityContactDto>> _pagedContacts { get; set; }
	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityContactDto> PagedContacts 
	{
		get => _pagedContacts.GetValue();
		set => _pagedContacts.SetValue(value);
	}
	#endregion

	#region ContactsSeeder reactive property
	/// <summary>
	/// ContactsSeeder is a boolean feed exposed like IsBusy, readable and writable through its
	/// Bindable.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _contactsSeeder { get; set; }
	public bool ContactsSeeder 
	{
		get => _contactsSeeder.GetValue();
		set => _contactsSeeder.SetValue(value);
	}
	#endregion
	/// <summary>
	/// Both command properties have private setters, because reinitialization replaces the
	/// instances. A binding picks up the new instance through the empty-name notification.
	/// </summary>
	public global::Uno.Extensions.Reactive.IAsyncCommand UpsertContactAsync { get; private set; }
	public global::Uno.Extensions.Reactive.IAsyncCommand DeleteContactAsync { get; private set; }
}
