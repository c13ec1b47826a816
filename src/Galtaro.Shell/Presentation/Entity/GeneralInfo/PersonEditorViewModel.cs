/*
 * Exposes a PersonEditorModel to XAML bindings as plain properties and a command. The public
 * constructor builds the model from the API client, the current-entity service and the cache, then
 * hands it to the protected constructor. That constructor shares the model's source context, wraps
 * every public feed of the model in a Bindable field, creates the ToDto command and forwards the
 * model's property-change events. When hot reload swaps in a new model, __Reactive_UpdateModel
 * detaches the old one, attaches the new one, re-runs per-member initialization and then signals
 * that every property changed. Each public property reads and writes through its Bindable field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Commands;
using Uno.Extensions.Reactive.Bindings;
using Galtaro.Shell.Services.Caching;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonEditorModel))]
public partial class PersonEditorViewModel : BindableViewModelBase
{
	/// <summary>
	/// The model currently backing this view model. It is set by the protected constructor and
	/// replaced by __Reactive_UpdateModel; the Model property casts it back to PersonEditorModel.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object __reactiveModel;

	/// <summary>
	/// Holds the public constructor's arguments as (type, name, value) entries. It is filled only
	/// when hot reload supports public feed fields; otherwise it stays null and
	/// __Reactive_GetModelArguments falls back to the base class.
	/// </summary>
	private global::System.ValueTuple<global::System.Type, string, object>[] __reactiveModelArgs;

	/// <summary>
	/// Each Bindable field wraps the model feed of the same name and backs one public property. It
	/// is null until the protected constructor or __Reactive_BindableInitializeForUpdatedModel
	/// assigns it, and a getter reached while it is still null throws NullReferenceException.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _personId;

	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _entityId;

	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _prefixId;

	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _firstName;

	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _middleName;

	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _lastName;

	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _suffixId;

	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _title;

	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _note;

	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _genderId;

	/// <summary>
	/// List bindables for the prefix and suffix choices. They follow the same
	/// null-until-initialized rule as the scalar fields above.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PersonPrefixDto>> _personPrefixes;

	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PersonSuffixDto>> _personSuffixes;

	/// <summary>
	/// Builds the model from the three services and delegates to the protected constructor. All
	/// bindables and the command therefore exist before the hot-reload arguments below are
	/// recorded.
	/// </summary>
	public PersonEditorViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, global::Galtaro.Shell.Services.ICurrentEntityService entityService, global::Galtaro.Shell.Services.Caching.ICacheService cache)
		: this(model: new global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonEditorModel(client, entityService, cache))
	{
		// The arguments are kept only when the effective hot-reload configuration has the
		// PublicFeedFields flag. Without the flag, __reactiveModelArgs stays null.
		if (global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.PublicFeedFields))
		{
			// There are three entries, in the same order and with the same names as the
			// constructor parameters. For example, the second entry pairs ICurrentEntityService
			// with the name "entityService" and the passed instance.
			__reactiveModelArgs = new (global::System.Type, string, object)[3]
			{
				(typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client),
				(typeof(global::Galtaro.Shell.Services.ICurrentEntityService), "entityService", entityService),
				(typeof(global::Galtaro.Shell.Services.Caching.ICacheService), "cache", cache)
			};
		}
	}

	/// <summary>
	/// Attaches an already-built model. Every feed the model exposes must be non-null at this
	/// point, or construction fails with the NullReferenceException described below.
	/// </summary>
	protected PersonEditorViewModel(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonEditorModel model)
	{
		// The model's source context is fetched or created and then attached to this view model.
		// The same ctx is passed to the ToDto command, so the model, the view model and the
		// command all run under one context.
		global::Uno.Extensions.Reactive.Core.SourceContext ctx = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, ctx);
		// Registers the model with this view model's disposables, so the model is disposed when
		// the view model is.
		RegisterDisposable(model);
		__reactiveModel = model;
		// Back-reference from the model to this view model. __Reactive_UpdateModel clears it on
		// the outgoing model and sets it on the incoming one.
		model.__reactiveBindableViewModel = this;
		// Each feed is read from the model and wrapped as a named property. A null feed throws a
		// NullReferenceException naming the member, so the model must assign every public feed in
		// its own constructor. For example, a null model.FirstName stops construction at the
		// FirstName step.
		if (_personId == null)
		{
			_personId = new Bindable<int>(Property<int>("PersonId", (model.PersonId ?? throw new global::System.NullReferenceException("The feed property 'PersonId' is null. Public feeds fields must be initialized in the constructor.")))!);
		}
		if (_entityId == null)
		{
			_entityId = new Bindable<int>(Property<int>("EntityId", (model.EntityId ?? throw new global::System.NullReferenceException("The feed property 'EntityId' is null. Public feeds fields must be initialized in the constructor.")))!);
		}
		if (_prefixId == null)
		{
			_prefixId = new Bindable<int>(Property<int>("PrefixId", (model.PrefixId ?? throw new global::System.NullReferenceException("The feed property 'PrefixId' is null. Public feeds fields must be initialized in the constructor.")))!);
		}
		if (_firstName == null)
		{
			_firstName = new Bindable<string>(Property<string>("FirstName", (model.FirstName ?? throw new global::System.NullReferenceException("The feed property 'FirstName' is null. Public feeds fields must be initialized in the constructor.")))!);
		}
		if (_middleName == null)
		{
			_middleName = new Bindable<string>(Property<string>("MiddleName", (model.MiddleName ?? throw new global::System.NullReferenceException("The feed property 'MiddleName' is null. Public feeds fields must be initialized in the constructor.")))!);
		}
		if (_lastName == null)
		{
			_lastName = new Bindable<string>(Property<string>("LastName", (model.LastName ?? throw new global::System.NullReferenceException("The feed property 'LastName' is null. Public feeds fields must be initialized in the constructor.")))!);
		}
		if (_suffixId == null)
		{
			_suffixId = new Bindable<int>(Property<int>("SuffixId", (model.SuffixId ?? throw new global::System.NullReferenceException("The feed property 'SuffixId' is null. Public feeds fields must be initialized in the constructor.")))!);
		}
		if (_title == null)
		{
			_title = new Bindable<string>(Property<string>("Title", (model.Title ?? throw new global::System.NullReferenceException("The feed property 'Title' is null. Public feeds fields must be initialized in the constructor.")))!);
		}
		if (_note == null)
		{
			_note = new Bindable<string>(Property<string>("Note", (model.Note ?? throw new global::System.NullReferenceException("The feed property 'Note' is null. Public feeds fields must be initialized in the constructor.")))!);
		}
		if (_genderId == null)
		{
			_genderId = new Bindable<int>(Property<int>("GenderId", (model.GenderId ?? throw new global::System.NullReferenceException("The feed property 'GenderId' is null. Public feeds fields must be initialized in the constructor.")))!);
		}
		if (_personPrefixes == null)
		{
			// The list feeds are wrapped the same way as the scalar ones. A null PersonPrefixes or
			// PersonSuffixes feed throws as well.
			_personPrefixes = new Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PersonPrefixDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PersonPrefixDto>>("PersonPrefixes", (model.PersonPrefixes ?? throw new global::System.NullReferenceException("The feed property 'PersonPrefixes' is null. Public feeds fields must be initialized in the constructor.")))!);
		}
		if (_personSuffixes == null)
		{
			_personSuffixes = new Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PersonSuffixDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PersonSuffixDto>>("PersonSuffixes", (model.PersonSuffixes ?? throw new global::System.NullReferenceException("The feed property 'PersonSuffixes' is null. Public feeds fields must be initialized in the constructor.")))!);
		}
		// The command ignores both its parameter and its cancellation token and just awaits
		// model.ToDto(). Failures go to the library's default error handler instead of escaping to
		// the caller.
		ToDto = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(name: "ToDto", configs: new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (object reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct) => await model.ToDto() } }, errorHandler: global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, sourceContext: ctx);
		// Model property changes are forwarded only when the model implements
		// INotifyPropertyChanged. Otherwise no subscription is made and nothing is forwarded.
		if (model is global::System.ComponentModel.INotifyPropertyChanged __Reactive_annotated)
		{
			__Reactive_annotated.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
	}

	/// <summary>
	/// Returns the arguments recorded by the public constructor. If none were recorded, for example
	/// because the hot-reload flag was off or the protected constructor was called directly, it
	/// returns whatever the base class supplies.
	/// </summary>
	protected override global::System.ValueTuple<global::System.Type, string, object>[] __Reactive_GetModelArguments()
	{
		return __reactiveModelArgs ?? base.__Reactive_GetModelArguments();
	}

	/// <summary>
	/// Swaps in a replacement model. The order is: swap the field, detach the old model, attach the
	/// new one, register it for disposal, initialize members, patch the bindables, subscribe to the
	/// new model, and finally raise a change for every property.
	/// </summary>
	protected sealed override void __Reactive_UpdateModel(object updatedModel)
	{
		object previousModel = __reactiveModel;
		__reactiveModel = updatedModel;
		// The old model loses its back-reference and its change subscription, so events it raises
		// later no longer reach this view model. The member is set through dynamic, so a model
		// that lacks __reactiveBindableViewModel fails at runtime.
		if (previousModel != null)
		{
			((dynamic)previousModel).__reactiveBindableViewModel = null;
			if (previousModel is global::System.ComponentModel.INotifyPropertyChanged __Reactive_annotated)
			{
				__Reactive_annotated.PropertyChanged -= __Reactive_OnModelPropertyChanged;
			}
		}
		((dynamic)updatedModel).__reactiveBindableViewModel = this;
		// The cast throws InvalidCastException if the updated model does not implement
		// IAsyncDisposable. When that happens, no later step of the swap runs.
		RegisterDisposable((global::System.IAsyncDisposable)updatedModel);
		// Initialization runs before patching, so any bindable that is still missing is created
		// from the new model first. It uses the new model's own source context.
		__Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
		// Hands both the previous and the updated model to the base class, which brings the
		// existing bindable properties in line with the updated model.
		__Reactive_TryPatchBindableProperties(previousModel, updatedModel);
		if (updatedModel is global::System.ComponentModel.INotifyPropertyChanged __Reactive_annotated_)
		{
			__Reactive_annotated_.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
		// An empty property name is the INotifyPropertyChanged convention for "all properties
		// changed". Every binding re-reads its value after the swap.
		RaisePropertyChanged("");
	}

	/// <summary>
	/// Re-initializes each member from a model typed only as object, with feed access resolved
	/// through dynamic. Every member sits in its own try/catch, so a member that fails logs a
	/// warning and the remaining members are still initialized. A bindable that already exists is
	/// kept, so existing bindings stay attached to it; only a missing one is created from the
	/// updated model's feed.
	/// </summary>
	protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
	{
		dynamic model = updatedModel;
		Bindable<int> __Reactive_annotated;
		try
		{
			// The IsEnabled check skips building and writing the trace entry when trace logging is
			// off.
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'PersonId' from the updated model.");
			}
			if (_personId == null)
			{
				// The dynamic feed is cast to IFeed<int>. A missing member, a failed cast or a
				// null feed all throw, and the catch below handles every one of them.
				_personId = __Reactive_annotated = new Bindable<int>(Property<int>("PersonId", (Uno.Extensions.Reactive.IFeed<int>)(model.PersonId) ?? throw new global::System.NullReferenceException("The feed property 'PersonId' is null. Public feeds fields must be initialized in the constructor."))!);
			}
		}
		catch (Exception)
		{
			// Any exception from the step above is swallowed here after an optional warning. That
			// leaves PersonId as it was, which may be null.
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'PersonId' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'EntityId' from the updated model.");
			}
			if (_entityId == null)
			{
				_entityId = __Reactive_annotated = new Bindable<int>(Property<int>("EntityId", (Uno.Extensions.Reactive.IFeed<int>)(model.EntityId) ?? throw new global::System.NullReferenceException("The feed property 'EntityId' is null. Public feeds fields must be initialized in the constructor."))!);
			}
		}
		catch (Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'EntityId' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'PrefixId' from the updated model.");
			}
			if (_prefixId == null)
			{
				_prefixId = __Reactive_annotated = new Bindable<int>(Property<int>("PrefixId", (Uno.Extensions.Reactive.IFeed<int>)(model.PrefixId) ?? throw new global::System.NullReferenceException("The feed property 'PrefixId' is null. Public feeds fields must be initialized in the constructor."))!);
			}
		}
		catch (Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'PrefixId' from the updated model, this member is unlikely to work properly.");
			}
		}
		Bindable<string> __Reactive_annotated_;
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'FirstName' from the updated model.");
			}
			if (_firstName == null)
			{
				// String members follow the same pattern, casting the dynamic feed to
				// IFeed<string>.
				_firstName = __Reactive_annotated_ = new Bindable<string>(Property<string>("FirstName", (Uno.Extensions.Reactive.IFeed<string>)(model.FirstName) ?? throw new global::System.NullReferenceException("The feed property 'FirstName' is null. Public feeds fields must be initialized in the constructor."))!);
			}
		}
		catch (Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'FirstName' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'MiddleName' from the updated model.");
			}
			if (_middleName == null)
			{
				_middleName = __Reactive_annotated_ = new Bindable<string>(Property<string>("MiddleName", (Uno.Extensions.Reactive.IFeed<string>)(model.MiddleName) ?? throw new global::System.NullReferenceException("The feed property 'MiddleName' is null. Public feeds fields must be initialized in the constructor."))!);
			}
		}
		catch (Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'MiddleName' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'LastName' from the updated model.");
			}
			if (_lastName == null)
			{
				_lastName = __Reactive_annotated_ = new Bindable<string>(Property<string>("LastName", (Uno.Extensions.Reactive.IFeed<string>)(model.LastName) ?? throw new global::System.NullReferenceException("The feed property 'LastName' is null. Public feeds fields must be initialized in the constructor."))!);
			}
		}
		catch (Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'LastName' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SuffixId' from the updated model.");
			}
			if (_suffixId == null)
			{
				_suffixId = __Reactive_annotated = new Bindable<int>(Property<int>("SuffixId", (Uno.Extensions.Reactive.IFeed<int>)(model.SuffixId) ?? throw new global::System.NullReferenceException("The feed property 'SuffixId' is null. Public feeds fields must be initialized in the constructor."))!);
			}
		}
		catch (Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SuffixId' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Title' from the updated model.");
			}
			if (_title == null)
			{
				_title = __Reactive_annotated_ = new Bindable<string>(Property<string>("Title", (Uno.Extensions.Reactive.IFeed<string>)(model.Title) ?? throw new global::System.NullReferenceException("The feed property 'Title' is null. Public feeds fields must be initialized in the constructor."))!);
			}
		}
		catch (Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Title' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Note' from the updated model.");
			}
			if (_note == null)
			{
				_note = __Reactive_annotated_ = new Bindable<string>(Property<string>("Note", (Uno.Extensions.Reactive.IFeed<string>)(model.Note) ?? throw new global::System.NullReferenceException("The feed property 'Note' is null. Public feeds fields must be initialized in the constructor."))!);
			}
		}
		catch (Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Note' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'GenderId' from the updated model.");
			}
			if (_genderId == null)
			{
				_genderId = __Reactive_annotated = new Bindable<int>(Property<int>("GenderId", (Uno.Extensions.Reactive.IFeed<int>)(model.GenderId) ?? throw new global::System.NullReferenceException("The feed property 'GenderId' is null. Public feeds fields must be initialized in the constructor."))!);
			}
		}
		catch (Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'GenderId' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'PersonPrefixes' from the updated model.");
			}
			if (_personPrefixes == null)
			{
				// The list member is cast to a feed of a read-only list of PersonPrefixDto, and
				// PersonSuffixes below is handled the same way. A model whose list feed has a
				// different element type fails the cast and is only logged.
				_personPrefixes = new Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PersonPrefixDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PersonPrefixDto>>("PersonPrefixes", (Uno.Extensions.Reactive.IFeed<System.Collections.Generic.IReadOnlyList<Galtaro.Data.Dto.Entities.PersonPrefixDto>>)(model.PersonPrefixes) ?? throw new global::System.NullReferenceException("The feed property 'PersonPrefixes' is null. Public feeds fields must be initialized in the constructor."))!);
			}
		}
		catch (Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'PersonPrefixes' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'PersonSuffixes' from the updated model.");
			}
			if (_personSuffixes == null)
			{
				_personSuffixes = new Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PersonSuffixDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PersonSuffixDto>>("PersonSuffixes", (Uno.Extensions.Reactive.IFeed<System.Collections.Generic.IReadOnlyList<Galtaro.Data.Dto.Entities.PersonSuffixDto>>)(model.PersonSuffixes) ?? throw new global::System.NullReferenceException("The feed property 'PersonSuffixes' is null. Public feeds fields must be initialized in the constructor."))!);
			}
		}
		catch (Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'PersonSuffixes' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'ToDto' from the updated model.");
			}
			// The command is recreated on every call, unlike the bindables, so it always invokes
			// ToDto on the updated model and runs under its source context. If recreation throws,
			// ToDto keeps the previous command.
			ToDto = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(name: "ToDto", configs: new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (object reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct) => await model.ToDto() } }, errorHandler: global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, sourceContext: ctx);
		}
		catch (Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'ToDto' from the updated model, this member is unlikely to work properly.");
			}
		}
	}

	/// <summary>
	/// Re-raises each model property change under the same name. An empty or null name from the
	/// model is passed through unchanged.
	/// </summary>
	private void __Reactive_OnModelPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
	{
		RaisePropertyChanged(args.PropertyName);
	}

	/// <summary>
	/// Casts the current model back to its concrete type. It throws InvalidCastException if an
	/// updated model is not a PersonEditorModel.
	/// </summary>
	public global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonEditorModel Model => (PersonEditorModel)(__reactiveModel);

	/// <summary>
	/// The getter returns the Bindable's current value and the setter hands the new value to the
	/// Bindable. The other properties below work the same way with their own fields.
	/// </summary>
	public int PersonId
	{
		get => _personId.GetValue();
		set => _personId.SetValue(value);
	}

	public int EntityId
	{
		get => _entityId.GetValue();
		set => _entityId.SetValue(value);
	}

	public int PrefixId
	{
		get => _prefixId.GetValue();
		set => _prefixId.SetValue(value);
	}

	public string FirstName
	{
		get => _firstName.GetValue();
		set => _firstName.SetValue(value);
	}

	public string MiddleName
	{
		get => _middleName.GetValue();
		set => _middleName.SetValue(value);
	}

	public string LastName
	{
		get => _lastName.GetValue();
		set => _lastName.SetValue(value);
	}

	public int SuffixId
	{
		get => _suffixId.GetValue();
		set => _suffixId.SetValue(value);
	}

	public string Title
	{
		get => _title.GetValue();
		set => _title.SetValue(value);
	}

	public string Note
	{
		get => _note.GetValue();
		set => _note.SetValue(value);
	}

	public int GenderId
	{
		get => _genderId.GetValue();
		set => _genderId.SetValue(value);
	}

	/// <summary>
	/// The list properties are read and set as whole lists through their bindables, following the
	/// same get/set pattern.
	/// </summary>
	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PersonPrefixDto> PersonPrefixes
	{
		get => _personPrefixes.GetValue();
		set => _personPrefixes.SetValue(value);
	}

	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PersonSuffixDto> PersonSuffixes
	{
		get => _personSuffixes.GetValue();
		set => _personSuffixes.SetValue(value);
	}

	/// <summary>
	/// The setter is private, so only the protected constructor and
	/// __Reactive_BindableInitializeForUpdatedModel assign the command.
	/// </summary>
	public global::Uno.Extensions.Reactive.IAsyncCommand ToDto { get; private set; }
}
