using Microsoft.Extensions.Logging;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.NotesEditorModel))]
public class NotesEditorViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object? __reactiveModel;
	private global::System.ValueTuple<global::System.Type, string, object?>[]? __reactiveModelArgs;

	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _entityId { get; set; }
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _notes { get; set; }

	public NotesEditorViewModel() : this(new global::Galtaro.Shell.Presentation.Entity.GeneralInfo.NotesEditorModel())
	{
#pragma warning disable CS0618 // Obsolete
		if (global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.ViewModels))
#pragma warning restore CS0618
		{
			__reactiveModelArgs ??= global::System.Array.Empty<(global::System.Type argType, string argName, object? argument)>();
		}
	}
	protected NotesEditorViewModel(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.NotesEditorModel model)
	{
		var ctx = Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		Uno.Extensions.Reactive.Core.SourceContext.Set(this, ctx);

		RegisterDisposable(model);
		global::System.Diagnostics.Debug.Assert(__reactiveModel is null);
		__reactiveModel = model;
		model.__reactiveBindableViewModel = this;

		_ = ((_entityId ??= new(base.Property<int>(nameof(EntityId), model.EntityId ?? throw new global::System.NullReferenceException("The feed property 'EntityId' is null. Public feeds fields must be initialized in the constructor."))))); // Note: We check if it's null to support the __Reactive_UpdateModel(...) case
		_ = ((_notes ??= new(base.Property<string>(nameof(Notes), model.Notes ?? throw new global::System.NullReferenceException("The feed property 'Notes' is null. Public feeds fields must be initialized in the constructor."))))); // Note: We check if it's null to support the __Reactive_UpdateModel(...) case

		ToDto = new Uno.Extensions.Reactive.Commands.AsyncCommand("ToDto", new Uno.Extensions.Reactive.Commands.CommandConfig[] { new Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (global::System.Object reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct) =>
		{
			await model.ToDto();
		} } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		
		if (model is global::System.ComponentModel.INotifyPropertyChanged notifiableModel)
		{
			notifiableModel.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
		
	}

	/// <inheritdoc />
	protected override global::System.ValueTuple<global::System.Type, string, object?>[] __Reactive_GetModelArguments()
		=> __reactiveModelArgs ?? base.__Reactive_GetModelArguments();

	/// <inheritdoc />
	protected sealed override void __Reactive_UpdateModel(object updatedModel)
	{
		var was = __reactiveModel;
		__reactiveModel = updatedModel;
		if (was is not null)
		{
			(was as dynamic).__reactiveBindableViewModel = null;
			if (was is global::System.ComponentModel.INotifyPropertyChanged notifiableWasModel)
			{
				notifiableWasModel.PropertyChanged -= __Reactive_OnModelPropertyChanged;
			}
		}

		((dynamic)updatedModel).__reactiveBindableViewModel = this;

		RegisterDisposable(updatedModel);
		__Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
		__Reactive_TryPatchBindableProperties(was, updatedModel);
		if (updatedModel is global::System.ComponentModel.INotifyPropertyChanged notifiableUpdatedModel)
		{
			notifiableUpdatedModel.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}

		RaisePropertyChanged(global::System.String.Empty);
	}

	protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
	{
		dynamic model = updatedModel;

		try 
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().LogTrace("(RE)initializing 'EntityId' from the updated model.");
			}

			_ = ((_entityId ??= new(base.Property<int>(nameof(EntityId), (global::Uno.Extensions.Reactive.IFeed<int>)model.EntityId ?? throw new global::System.NullReferenceException("The feed property 'EntityId' is null. Public feeds fields must be initialized in the constructor.")))));
		}
		catch(global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().LogWarning("Failed to initialize 'EntityId' from the updated model, this member is unlikely to work properly.");
			}
		}
		try 
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().LogTrace("(RE)initializing 'Notes' from the updated model.");
			}

			_ = ((_notes ??= new(base.Property<string>(nameof(Notes), (global::Uno.Extensions.Reactive.IFeed<string>)model.Notes ?? throw new global::System.NullReferenceException("The feed property 'Notes' is null. Public feeds fields must be initialized in the constructor.")))));
		}
		catch(global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().LogWarning("Failed to initialize 'Notes' from the updated model, this member is unlikely to work properly.");
			}
		}
		try 
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().LogTrace("(RE)initializing 'ToDto' from the updated model.");
			}

			ToDto = new Uno.Extensions.Reactive.Commands.AsyncCommand("ToDto", new Uno.Extensions.Reactive.Commands.CommandConfig[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (global::System.Object reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct) =>
			{
				await model.ToDto();
			} } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		}
		catch(global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().LogWarning("Failed to initialize 'ToDto' from the updated model, this member is unlikely to work properly.");
			}
		}
	}

	/// <summary>
	/// Mirror the properties from the model if the property changed callback is triggered and MVUX doesn't take care of it.
	/// Triggered when a property on the underlying type has changed.
	/// </summary>
	private void __Reactive_OnModelPropertyChanged(object? sender, global::System.ComponentModel.PropertyChangedEventArgs args)
	{
		RaisePropertyChanged(args.PropertyName);
	}

	public global::Galtaro.Shell.Presentation.Entity.GeneralInfo.NotesEditorModel Model => ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.NotesEditorModel)__reactiveModel!);
	public int EntityId
	{
		get => _entityId.GetValue();
		set => _entityId.SetValue(value);
	}
	public string Notes
	{
		get => _notes.GetValue();
		set => _notes.SetValue(value);
	}

	public global::Uno.Extensions.Reactive.IAsyncCommand ToDto { get; private set; }
}
