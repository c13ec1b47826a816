/*
 * Wraps a CustomFieldsAdminModel so a view can bind to it. The model's IsBusy and Fields feeds
 * become settable properties backed by Bindable wrappers, and its LoadAsync, UpsertAsync and
 * DeleteAsync methods become async commands. Model and view model share one SourceContext, the
 * model holds a back-reference to this instance, and the model's property changes are forwarded.
 * When the model instance is swapped at run time, __Reactive_UpdateModel detaches the old model,
 * rebuilds the commands against the new one through dynamic calls, and reports every property as
 * changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Commands;
using Uno.Extensions.Reactive.Config;
using Uno.Extensions.Reactive.Core;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.CustomFields;

namespace Galtaro.Shell.Presentation.Maintenance.CustomFields;

[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(CustomFieldsAdminModel))]
public class CustomFieldsAdminViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object? __reactiveModel;
	/// <summary>
	/// Constructor arguments recorded so the model can be recreated. The field stays null unless
	/// the effective hot-reload setting includes view-model support, and in that case
	/// __Reactive_GetModelArguments falls back to the base result.
	/// </summary>
	private (global::System.Type type, string name, object? value)[] __reactiveModelArgs;
	/// <summary>
	/// Created once in the constructor. The ??= assignments later keep any existing wrapper, so a
	/// model swap does not replace these instances.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isBusy { get; set; }
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto>> _fields { get; set; }

	/// <summary>
	/// The chained protected constructor runs first and fully wires the new model, so the arguments
	/// are recorded only after that wiring succeeds.
	/// </summary>
	public CustomFieldsAdminViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client) : this(new CustomFieldsAdminModel(client))
	{
		if (global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.ViewModel))
		{
			__reactiveModelArgs = [(typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client)];
		}
	}

	protected CustomFieldsAdminViewModel(CustomFieldsAdminModel model)
	{
		// The model's context is looked up or created first and then attached to this instance.
		// The same ctx is handed to every command, so command execution runs in the model's
		// context.
		var ctx = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, ctx);

		// Disposing the view model also disposes the model. The cast throws InvalidCastException
		// if the model does not implement IAsyncDisposable.
		RegisterDisposable((global::System.IAsyncDisposable)model);

		__reactiveModel = model;
		// The back-reference lets the model reach this view model. __Reactive_UpdateModel clears
		// it on a model that is being replaced.
		model.__reactiveBindableViewModel = this;

		// A null IsBusy feed makes construction fail at once with this message, so the model must
		// assign its feeds in its own constructor. Because the field is still null here, ??=
		// always builds the wrapper.
		_isBusy ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>("IsBusy", (global::Uno.Extensions.Reactive.IFeed<bool>?)(model.IsBusy) ?? throw new global::System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
		_fields ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto>>("Fields", (global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto>>?)(model.Fields) ?? throw new global::System.NullReferenceException("The feed property 'Fields' is null. Public feeds fields must be initialized in the constructor.")));

		// LoadAsync has no CanExecute, so it can run with any parameter. The parameter is ignored,
		// and only the cancellation token is passed to the model.
		var _LoadAsync = global::Uno.Extensions.Reactive.Command.DefaultErrorHandler;
		LoadAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("LoadAsync", [
			new global::Uno.Extensions.Reactive.Commands.CommandConfig
			{
				Execute = async (reactive_commandParameter, reactive_ct) => { await model.LoadAsync(reactive_ct); },
			},
		], _LoadAsync, ctx);
		var _UpsertAsync = global::Uno.Extensions.Reactive.Command.DefaultErrorHandler;
		UpsertAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("UpsertAsync", [
			new global::Uno.Extensions.Reactive.Commands.CommandConfig
			{
				// Only a non-null CustomFieldAdminDto enables the command. A null parameter or,
				// for example, a string leaves it disabled, so Execute's cast cannot fail.
				CanExecute = reactive_commandParameter => reactive_commandParameter is global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto && (global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto)reactive_commandParameter is not null,
				Execute = async (reactive_commandParameter, reactive_ct) => { var field = (global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto)reactive_commandParameter; var ct_ = reactive_ct; await model.UpsertAsync(field, ct_); },
			},
		], _UpsertAsync, ctx);
		var _DeleteAsync = global::Uno.Extensions.Reactive.Command.DefaultErrorHandler;
		DeleteAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("DeleteAsync", [
			new global::Uno.Extensions.Reactive.Commands.CommandConfig
			{
				// The parameter must be a boxed int. A long 5 or the string "5" is rejected, so
				// the view must bind an int-typed id.
				CanExecute = reactive_commandParameter => reactive_commandParameter is int,
				Execute = async (reactive_commandParameter, reactive_ct) => { var id = (int)reactive_commandParameter; var ct_ = reactive_ct; await model.DeleteAsync(id, ct_); },
			},
		], _DeleteAsync, ctx);
		// Model changes are re-raised on this instance, letting bindings to the view model see
		// them.
		if (model is global::System.ComponentModel.INotifyPropertyChanged npc)
		{
			npc.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}

	}

	protected override (global::System.Type type, string name, object? value)[] __Reactive_GetModelArguments()
		=> __reactiveModelArgs ?? base.__Reactive_GetModelArguments();

	/// <summary>
	/// The old model is unlinked before the new one is wired: its back-reference is cleared and its
	/// handler removed. Without this it would keep raising changes into this instance.
	/// </summary>
	protected sealed override void __Reactive_UpdateModel(object updatedModel)
	{
		var oldModel = __reactiveModel;
		__reactiveModel = updatedModel;

		if (oldModel is not null)
		{
			((dynamic)oldModel).__reactiveBindableViewModel = default(CustomFieldsAdminViewModel)!;
			if (oldModel is global::System.ComponentModel.INotifyPropertyChanged npc)
			{
				npc.PropertyChanged -= __Reactive_OnModelPropertyChanged;
			}
		}

		((dynamic)updatedModel).__reactiveBindableViewModel = this;
		// Each model that becomes current is registered for disposal with this view model.
		RegisterDisposable((global::System.IAsyncDisposable)updatedModel);

		// A context for the updated model is passed in, so the rebuilt commands run in the new
		// model's context rather than the old one.
		__Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));

		// This runs after reinitialisation and before the new subscription, and receives both the
		// old and the new model.
		__Reactive_TryPatchBindableProperties(oldModel, updatedModel);
		if (updatedModel is global::System.ComponentModel.INotifyPropertyChanged npc_)
		{
			npc_.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}

		// An empty property name tells bindings that every property may have changed. That covers
		// the replaced command instances, whose private setters raise nothing.
		RaisePropertyChanged("");
	}

	/// <summary>
	/// Each member is rebuilt in its own try block. A missing member on the dynamic model or a null
	/// feed logs a warning and the remaining members are still processed. Since _isBusy and _fields
	/// are already set by the constructor, ??= skips their right-hand side here, and in practice
	/// only the three commands are replaced.
	/// </summary>
	protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
	{
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, $"(RE)initializing 'IsBusy' from the updated model.");
			}

			// If _isBusy is null, the feed is read through dynamic and cast. A model without an
			// IsBusy member throws here, and that exception is caught below.
			_isBusy ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>("IsBusy", (global::Uno.Extensions.Reactive.IFeed<bool>?)(((dynamic)updatedModel).IsBusy) ?? throw new global::System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, $"Failed to initialize 'IsBusy' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, $"(RE)initializing 'Fields' from the updated model.");
			}

			_fields ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto>>("Fields", (global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto>>?)(((dynamic)updatedModel).Fields) ?? throw new global::System.NullReferenceException("The feed property 'Fields' is null. Public feeds fields must be initialized in the constructor.")));
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, $"Failed to initialize 'Fields' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, $"(RE)initializing 'LoadAsync' from the updated model.");
			}

			var _LoadAsync = global::Uno.Extensions.Reactive.Command.DefaultErrorHandler;
			LoadAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("LoadAsync", [
				new global::Uno.Extensions.Reactive.Commands.CommandConfig
				{
					// The lambda captures updatedModel and calls LoadAsync on it dynamically, so
					// each rebuilt command targets the model that was current when it was built.
					Execute = async (reactive_commandParameter, reactive_ct) => { await ((dynamic)updatedModel).LoadAsync(reactive_ct); },
				},
			], _LoadAsync, ctx);
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, $"Failed to initialize 'LoadAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, $"(RE)initializing 'UpsertAsync' from the updated model.");
			}

			var _UpsertAsync = global::Uno.Extensions.Reactive.Command.DefaultErrorHandler;
			UpsertAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("UpsertAsync", [
				new global::Uno.Extensions.Reactive.Commands.CommandConfig
				{
					// Same rule as in the constructor: only a non-null CustomFieldAdminDto enables
					// the command.
					CanExecute = reactive_commandParameter => reactive_commandParameter is global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto && (global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto)reactive_commandParameter is not null,
					Execute = async (reactive_commandParameter, reactive_ct) => { var field = (global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto)reactive_commandParameter; var ct_ = reactive_ct; await ((dynamic)updatedModel).UpsertAsync(field, ct_); },
				},
			], _UpsertAsync, ctx);
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, $"Failed to initialize 'UpsertAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, $"(RE)initializing 'DeleteAsync' from the updated model.");
			}

			var _DeleteAsync = global::Uno.Extensions.Reactive.Command.DefaultErrorHandler;
			DeleteAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("DeleteAsync", [
				new global::Uno.Extensions.Reactive.Commands.CommandConfig
				{
					// As in the constructor, only a boxed int id enables deletion.
					CanExecute = reactive_commandParameter => reactive_commandParameter is int,
					Execute = async (reactive_commandParameter, reactive_ct) => { var id = (int)reactive_commandParameter; var ct_ = reactive_ct; await ((dynamic)updatedModel).DeleteAsync(id, ct_); },
				},
			], _DeleteAsync, ctx);
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, $"Failed to initialize 'DeleteAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
	}

	/// <summary>
	/// The model's property name is forwarded unchanged. A null or empty name therefore still means
	/// that all properties changed.
	/// </summary>
	private void __Reactive_OnModelPropertyChanged(object? sender, global::System.ComponentModel.PropertyChangedEventArgs args)
	{
		RaisePropertyChanged(args.PropertyName);
	}

	/// <summary>
	/// The cast throws InvalidCastException if a swapped-in model is not a CustomFieldsAdminModel,
	/// even though the commands reach such a model through dynamic.
	/// </summary>
	public global::Galtaro.Shell.Presentation.Maintenance.CustomFields.CustomFieldsAdminModel Model => (global::Galtaro.Shell.Presentation.Maintenance.CustomFields.CustomFieldsAdminModel)__reactiveModel!;
	public bool IsBusy
	{
		// Reads and writes go through the Bindable wrapper, which is backed by the model's IsBusy
		// feed.
		get => _isBusy.GetValue();
		set => _isBusy.SetValue(value);
	}
	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.CustomFields.CustomFieldAdminDto> Fields
	{
		// The list comes from the model's Fields feed through the wrapper. Setting the property
		// pushes the new list into that wrapper.
		get => _fields.GetValue();
		set => _fields.SetValue(value);
	}
	/// <summary>
	/// The private setter means only the constructor and __Reactive_UpdateModel replace these
	/// commands. Bindings learn of a replacement from the empty-name change raised after a model
	/// swap.
	/// </summary>
	public global::Uno.Extensions.Reactive.IAsyncCommand LoadAsync { get; private set; }
	public global::Uno.Extensions.Reactive.IAsyncCommand UpsertAsync { get; private set; }
	public global::Uno.Extensions.Reactive.IAsyncCommand DeleteAsync { get; private set; }
}
