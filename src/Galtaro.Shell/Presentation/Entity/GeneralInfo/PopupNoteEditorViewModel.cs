using Microsoft.Extensions.Logging;
using System;
using System.CodeDom.Compiler;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Uno.Extensions;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Commands;
using Uno.Extensions.Reactive.Core;
using Galtaro.Common;
namespace Galtaro.Shell.Presentation.Entity.GeneralInfo
{
	/// <summary>
	/// View model for <see cref="PopupNoteEditorModel"/>.
	/// </summary>
	[GeneratedCode("ViewModelGenTool_3", "3")]
	[Uno.Extensions.Reactive.Bindings.Bindable(typeof(PopupNoteEditorModel))]
	public class PopupNoteEditorViewModel : Uno.Extensions.Reactive.Bindings.BindableViewModelBase
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected object __reactiveModel;
		private (Type Type, string Property, object Value)[] __reactiveModelArgs = null;

		private Uno.Extensions.Reactive.Bindings.Bindable<int> _entityId { get; set; }
		private Uno.Extensions.Reactive.Bindings.Bindable<string> _popupNote { get; set; }

		/// <summary>
		/// Constructor for <see cref="PopupNoteEditorViewModel"/>.
		/// </summary>
		public PopupNoteEditorViewModel() : this(new PopupNoteEditorModel())
		{
			if (Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(Uno.Extensions.Reactive.Config.HotReloadSupport.ViewModelsFromDefaultConstructor))
			{
				// This is a special case where the view model does not take any argument to its constructor, so we can initialize them in this default one.
																			__reactiveModelArgs = new (Type, string, object)[]{};
			}
		}

		/// <summary>
		/// Constructor for <see cref="PopupNoteEditorViewModel"/>.
		/// </summary>
		protected PopupNoteEditorViewModel(PopupNoteEditorModel model)
		{
			var ctx = Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
			Uno.Extensions.Reactive.Core.SourceContext.Set(this, ctx); // Make the context available for derived view models
			RegisterDisposable(model);

			__reactiveModel = model;
			model.__reactiveBindableViewModel = this;
			_entityId ??= new Uno.Extensions.Reactive.Bindings.Bindable<int>(Property<int>("EntityId", model.EntityId ?? throw new NullReferenceException("The feed property 'EntityId' is null. Public feeds fields must be initialized in the constructor.")));
			_popupNote ??= new Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("PopupNote", model.PopupNote ?? throw new NullReferenceException("The feed property 'PopupNote' is null. Public feeds fields must be initialized in the constructor.")));
			ToDto = new Uno.Extensions.Reactive.Commands.AsyncCommand("ToDto", new Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.ToDto() }, Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx); 

			if ((model as INotifyPropertyChanged) is INotifyPropertyChanged npc)
			{
				npc.PropertyChanged += __Reactive_OnModelPropertyChanged;
			}
		}

		/// <inheritdoc />
		protected override (Type Type, string Property, object Value)[] __Reactive_GetModelArguments()
		{
			return __reactiveModelArgs ?? base.__Reactive_GetModelArguments();
		}

		/// <inheritdoc />
		protected sealed override void __Reactive_UpdateModel(object updatedModel)
		{
			var oldModel = __reactiveModel;
			__reactiveModel = updatedModel;
			if (oldModel is not null) 
			{
				(oldModel as dynamic).__reactiveBindableViewModel = null;
				if ((oldModel as INotifyPropertyChanged) is INotifyPropertyChanged oldNpc)
				{
					oldNpc.PropertyChanged -= __Reactive_OnModelPropertyChanged;
				}
			}
			(updatedModel as dynamic).__reactiveBindableViewModel = this;
			RegisterDisposable(updatedModel);
			__Reactive_BindableInitializeForUpdatedModel(updatedModel, Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
			__Reactive_TryPatchBindableProperties(oldModel, updatedModel);
			if ((updatedModel as INotifyPropertyChanged) is INotifyPropertyChanged newNpc)
			{
				newNpc.PropertyChanged += __Reactive_OnModelPropertyChanged;
			}
			RaisePropertyChanged("");
		}
		/// <inheritdoc />
		protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, Uno.Extensions.Reactive.Core.SourceContext ctx)
		{
			var model = (dynamic)updatedModel;
			try
			{
				if(__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
					__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'EntityId' from the updated model.");
				}
				_entityId ??= new Uno.Extensions.Reactive.Bindings.Bindable<int>(Property<int>("EntityId", (IFeed<int>)model.EntityId ?? throw new NullReferenceException("The feed property 'EntityId' is null. Public feeds fields must be initialized in the constructor.")));
			}
			catch (System.Exception)
			{
				if(__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'EntityId' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if(__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
					__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'PopupNote' from the updated model.");
				}
				_popupNote ??= new Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("PopupNote", (IFeed<string>)model.PopupNote ?? throw new NullReferenceException("The feed property 'PopupNote' is null. Public feeds fields must be initialized in the constructor.")));
			}
			catch (System.Exception)
			{
				if(__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'PopupNote' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if(__Reactive_Log().IsEnabled(LogLevel.Trace))
				{
					__Reactive_Log().Log(LogLevel.Trace, "(RE)initializing 'ToDto' from the updated model.");
				}
				ToDto = new Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(ToDto), new Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.ToDto() }, Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx); 
			}
			catch (System.Exception)
			{
				if(__Reactive_Log().IsEnabled(LogLevel.Warning))
				{
					__Reactive_Log().Log(LogLevel.Warning, "Failed to initialize 'ToDto' from the updated model, this member is unlikely to work properly.");
				}
			}
		}

		private void __Reactive_OnModelPropertyChanged(object sender, PropertyChangedEventArgs args) => RaisePropertyChanged(args.PropertyName);

		/// <summary>
		/// Get the model instance the view model relies on.
		/// </summary>
		public PopupNoteEditorModel Model => (PopupNoteEditorModel)__reactiveModel;
		/// <summary>
		/// Get or set the value of the bound property 'EntityId' from the model.
		/// 
		/// Changes to the property will be written back into the model. To commit
		/// the change and make them persistent, call 'SaveChanges' or 'CommitCommand' if available.
		/// </summary>
		public int EntityId { get => _entityId.GetValue(); set => _entityId.SetValue(value); }
		/// <summary>
		/// Get or set the value of the bound property 'PopupNote' from the model.
		/// 
		/// Changes to the property will be written back into the model. To commit
		/// the change and make them persistent, call 'SaveChanges' or 'CommitCommand' if available.
		/// </summary>
		public string PopupNote { get => _popupNote.GetValue(); set => _popupNote.SetValue(value); }
		/// <summary>
		/// Gets the bound command 'ToDto'.
		/// </summary>
		public Uno.Extensions.Reactive.IAsyncCommand ToDto { get; private set; }
	}
}
