/*
 * Wraps a GeneralInfoModel so that its feeds and its dismiss command can be data-bound: one
 * Bindable per feed property and one AsyncCommand, all created against the model's reactive
 * SourceContext. The public constructor builds the model from an IGaltaroClient and an
 * ICurrentEntityService and passes it to the protected constructor. That constructor wires every
 * member and forwards the model's own PropertyChanged events. When a replacement model instance
 * arrives, __Reactive_UpdateModel moves the back-reference, disposal registration and event
 * subscription to it, then rebuilds members and raises a change for all properties. Public
 * property reads and writes go through the private Bindable fields.
 */
namespace Galtaro.Shell.Presentation.Entity
{
	/// <summary>
	/// The Bindable attribute names GeneralInfoModel as the model type this view model stands for.
	/// BindableViewModelBase supplies the RegisterDisposable, RaisePropertyChanged and
	/// __Reactive_Log members called unqualified below.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("ViewModelGenTool_3", "3")]
	[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::Galtaro.Shell.Presentation.Entity.GeneralInfoModel))]
	public class GeneralInfoViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
	{
		/// <summary>
		/// Holds the current model typed as object. __Reactive_UpdateModel replaces it, and Model
		/// reads it back with a cast; the EditorBrowsable attribute hides it from IntelliSense.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected object __reactiveModel;
		/// <summary>
		/// Holds the constructor arguments (declared type, parameter name, value), captured only
		/// when full hot reload is enabled. Otherwise it stays null and
		/// __Reactive_GetModelArguments falls back to the base result.
		/// </summary>
		private (System.Type Type, string Name, object Value)[] __reactiveModelArgs;
		/// <summary>
		/// Backing field for CurrentEntity. Unlike the other members, it holds a bindable wrapper
		/// of the entity DTO rather than a Bindable&lt;T&gt;.
		/// </summary>
		private global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel _currentEntity;
		/// <summary>
		/// Each Bindable field below wraps one feed of the model and is created once in the
		/// constructor; the public property of the same name reads and writes through it. They are
		/// private auto-properties, so only this class can assign them.
		/// </summary>
		private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _columnCount { get; set; }
		private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isCardsLoading { get; set; }
		private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _cardsLoadFailed { get; set; }
		private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Navigation.CardCollectionDto>> _cardCollections { get; set; }
		private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Navigation.CardCollectionDto>> _cardCollectionsSeeder { get; set; }
		private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Navigation.CardCollectionDto>> _column0Collections { get; set; }
		private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _column1Visible { get; set; }
		private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Navigation.CardCollectionDto>> _column1Collections { get; set; }
		private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _column2Visible { get; set; }
		private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Navigation.CardCollectionDto>> _column2Collections { get; set; }
		/// <summary>
		/// Builds a new GeneralInfoModel from the two dependencies. The chained protected
		/// constructor runs first, so every member is already wired before the hot-reload check
		/// below.
		/// </summary>
		public GeneralInfoViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, global::Galtaro.Shell.Services.ICurrentEntityService currentEntityService) : this(new global::Galtaro.Shell.Presentation.Entity.GeneralInfoModel(client, currentEntityService))
		{
			// HasFlag(Full) is true only when the effective setting contains every bit of Full;
			// any lesser setting leaves __reactiveModelArgs null.
			if(global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.Full))
			{
				// Records each argument with its declared type and parameter name, in parameter
				// order, for __Reactive_GetModelArguments to return.
				__reactiveModelArgs = [ (typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client), (typeof(global::Galtaro.Shell.Services.ICurrentEntityService), "currentEntityService", currentEntityService) ];
			}

		}

		/// <summary>
		/// Wires every bindable member to the given model. Each feed is required: a null feed on
		/// the model throws a NullReferenceException naming it, which aborts construction before
		/// later members are created.
		/// </summary>
		protected GeneralInfoViewModel(global::Galtaro.Shell.Presentation.Entity.GeneralInfoModel model)
		{
			// GetOrCreate returns the context already tied to the model, or makes one. Set
			// attaches that same context to this view model, so the bindables and the command
			// share the model's context.
			var context = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
			global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, context);
			// Ties the model's disposal to the disposal of this view model.
			RegisterDisposable(model);
			__reactiveModel = model;
			// Sets the back-reference from the model to this view model; __Reactive_UpdateModel
			// clears it on the old model and sets it on the new one.
			model.__reactiveBindableViewModel = this;
			// During construction every backing member is still null, because none has an
			// initializer and all are private, so each guard passes here. The same guards matter
			// in __Reactive_BindableInitializeForUpdatedModel, where they keep members that
			// already exist.
			if(CurrentEntity is null)
			{
				// this.Property pairs the member name with the model's feed, and the entity's
				// bindable wrapper is built around the resulting property.
				CurrentEntity = new global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel(this.Property(nameof(CurrentEntity), model.CurrentEntity ?? throw new global::System.NullReferenceException("The feed field 'CurrentEntity' is null. Public feeds fields must be initialized in the constructor.")));
			}

			if(_columnCount is null)
			{
				// The same pattern repeats for each Bindable<T>. The name from nameof keeps change
				// notifications matched to the public property, and the ?? throw fires before a
				// Bindable is created for a missing feed.
				_columnCount = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(this.Property(nameof(ColumnCount), model.ColumnCount ?? throw new global::System.NullReferenceException("The feed property 'ColumnCount' is null. Public feeds fields must be initialized in the constructor.")));
			}

			if(_isCardsLoading is null)
			{
				_isCardsLoading = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property(nameof(IsCardsLoading), model.IsCardsLoading ?? throw new global::System.NullReferenceException("The feed property 'IsCardsLoading' is null. Public feeds fields must be initialized in the constructor.")));
			}

			if(_cardsLoadFailed is null)
			{
				_cardsLoadFailed = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property(nameof(CardsLoadFailed), model.CardsLoadFailed ?? throw new global::System.NullReferenceException("The feed property 'CardsLoadFailed' is null. Public feeds fields must be initialized in the constructor.")));
			}

			// The command is created without a null guard. Its name comes from nameof, errors go
			// to the library's default command error handler, and it runs in the shared context.
			DismissCardsErrorAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(DismissCardsErrorAsync), new global::Uno.Extensions.Reactive.Commands.CommandConfig[]{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig()
				{
					// The command parameter is ignored; only the cancellation token the command
					// supplies is passed on to the model's DismissCardsErrorAsync.
					Execute =  new global::Uno.Extensions.AsyncAction<object>(async (reactive_commandParameter, reactive_ct) => await model.DismissCardsErrorAsync(reactive_ct))
				}}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, context);
			if(_cardCollections is null)
			{
				// CardCollections, CardCollectionsSeeder and the three column lists all carry
				// IReadOnlyList<CardCollectionDto>. The model decides their contents; this class
				// only exposes each list and the visibility flags of columns 1 and 2.
				_cardCollections = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Navigation.CardCollectionDto>>(this.Property(nameof(CardCollections), model.CardCollections ?? throw new global::System.NullReferenceException("The feed property 'CardCollections' is null. Public feeds fields must be initialized in the constructor.")));
			}

			if(_cardCollectionsSeeder is null)
			{
				_cardCollectionsSeeder = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Navigation.CardCollectionDto>>(this.Property(nameof(CardCollectionsSeeder), model.CardCollectionsSeeder ?? throw new global::System.NullReferenceException("The feed property 'CardCollectionsSeeder' is null. Public feeds fields must be initialized in the constructor.")));
			}

			if(_column0Collections is null)
			{
				_column0Collections = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Navigation.CardCollectionDto>>(this.Property(nameof(Column0Collections), model.Column0Collections ?? throw new global::System.NullReferenceException("The feed property 'Column0Collections' is null. Public feeds fields must be initialized in the constructor.")));
			}

			if(_column1Visible is null)
			{
				_column1Visible = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property(nameof(Column1Visible), model.Column1Visible ?? throw new global::System.NullReferenceException("The feed property 'Column1Visible' is null. Public feeds fields must be initialized in the constructor.")));
			}

			if(_column1Collections is null)
			{
				_column1Collections = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Navigation.CardCollectionDto>>(this.Property(nameof(Column1Collections), model.Column1Collections ?? throw new global::System.NullReferenceException("The feed property 'Column1Collections' is null. Public feeds fields must be initialized in the constructor.")));
			}

			if(_column2Visible is null)
			{
				_column2Visible = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property(nameof(Column2Visible), model.Column2Visible ?? throw new global::System.NullReferenceException("The feed property 'Column2Visible' is null. Public feeds fields must be initialized in the constructor.")));
			}

			if(_column2Collections is null)
			{
				_column2Collections = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Navigation.CardCollectionDto>>(this.Property(nameof(Column2Collections), model.Column2Collections ?? throw new global::System.NullReferenceException("The feed property 'Column2Collections' is null. Public feeds fields must be initialized in the constructor.")));
			}

			// Only a model that implements INotifyPropertyChanged gets its events forwarded; for
			// any other model, no forwarding is set up.
			if(model is global::System.ComponentModel.INotifyPropertyChanged notifier)
			{
				notifier.PropertyChanged += __Reactive_OnModelPropertyChanged;
			}

		}

		/// <summary>
		/// Returns the arguments captured under full hot reload when present, else whatever the
		/// base class provides.
		/// </summary>
		protected override (System.Type Type, string Name, object Value)[] __Reactive_GetModelArguments()
		{
			return __reactiveModelArgs ?? base.__Reactive_GetModelArguments();
		}

		/// <summary>
		/// Switches this view model to a new model instance. The order matters: the old model is
		/// detached and unsubscribed before the new one is attached, so the old instance's events
		/// stop being forwarded. The final RaisePropertyChanged runs only after every member has
		/// been rebuilt and patched.
		/// </summary>
		protected sealed override void __Reactive_UpdateModel(object updatedModel)
		{
			// previousModel is null only when no model was ever set, and then there is nothing to
			// detach.
			var previousModel = __reactiveModel;
			__reactiveModel = updatedModel;
			// Detaching goes through dynamic, so the old model must expose a writable
			// __reactiveBindableViewModel at run time. The same holds when that member is set on
			// updatedModel right after this block.
			if(previousModel is not null)
			{
				((dynamic)previousModel).__reactiveBindableViewModel = null;
				// Removes the same instance-method handler that was added, which ends forwarding
				// from the previous model.
				if(previousModel is global::System.ComponentModel.INotifyPropertyChanged previousModelNotifier)
				{
					previousModelNotifier.PropertyChanged -= __Reactive_OnModelPropertyChanged;
				}

			}

			((dynamic)updatedModel).__reactiveBindableViewModel = this;
			// The cast requires updatedModel to implement IAsyncDisposable; otherwise it throws
			// InvalidCastException before any member is rebuilt.
			RegisterDisposable((global::System.IAsyncDisposable)updatedModel);
			// Rebuilding uses the updated model's own SourceContext, so a command recreated here
			// runs in the new context.
			__Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
			// Patching receives both the previous and the updated model and runs after the
			// rebuild.
			__Reactive_TryPatchBindableProperties(previousModel, updatedModel);
			// Subscribing last means no forwarded event arrives while members are being rebuilt.
			if(updatedModel is global::System.ComponentModel.INotifyPropertyChanged updatedModelNotifier)
			{
				updatedModelNotifier.PropertyChanged += __Reactive_OnModelPropertyChanged;
			}

			// An empty property name tells INotifyPropertyChanged listeners that every property
			// may have changed, so bound views reread all values.
			RaisePropertyChanged(string.Empty);
		}

		/// <summary>
		/// Rebuilds members against an updated model. Each member sits in its own try block, so a
		/// failure is logged at Warning, the remaining members are still attempted, and no
		/// exception escapes. The constructor has already set every bindable member, so the null
		/// guards skip them and only DismissCardsErrorAsync is recreated.
		/// </summary>
		protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
		{
			// The command rebuilt below captures this reference, so it calls into the updated
			// model rather than the previous one.
			var model = updatedModel as global::Galtaro.Shell.Presentation.Entity.GeneralInfoModel;
			try
			{
				// IsEnabled is checked first, so the trace message is skipped when trace logging
				// is off.
				if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'CurrentEntity' from the updated model.");
				}

				if(CurrentEntity is null)
				{
					CurrentEntity = new global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel(this.Property(nameof(CurrentEntity), model.CurrentEntity ?? throw new global::System.NullReferenceException("The feed field 'CurrentEntity' is null. Public feeds fields must be initialized in the constructor.")));
				}

			}

			catch(global::System.Exception __e)
			{
				// The caught exception is not passed to the logger; only the member name appears
				// in the warning.
				if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'CurrentEntity' from the updated model, this member is unlikely to work properly.");
				}

			}

			try
			{
				if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'ColumnCount' from the updated model.");
				}

				if(_columnCount is null)
				{
					_columnCount = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(this.Property(nameof(ColumnCount), model.ColumnCount ?? throw new global::System.NullReferenceException("The feed property 'ColumnCount' is null. Public feeds fields must be initialized in the constructor.")));
				}

			}

			catch(global::System.Exception __e)
			{
				if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'ColumnCount' from the updated model, this member is unlikely to work properly.");
				}

			}

			try
			{
				if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'IsCardsLoading' from the updated model.");
				}

				if(_isCardsLoading is null)
				{
					_isCardsLoading = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property(nameof(IsCardsLoading), model.IsCardsLoading ?? throw new global::System.NullReferenceException("The feed property 'IsCardsLoading' is null. Public feeds fields must be initialized in the constructor.")));
				}

			}

			catch(global::System.Exception __e)
			{
				if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'IsCardsLoading' from the updated model, this member is unlikely to work properly.");
				}

			}

			try
			{
				if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'CardsLoadFailed' from the updated model.");
				}

				if(_cardsLoadFailed is null)
				{
					_cardsLoadFailed = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property(nameof(CardsLoadFailed), model.CardsLoadFailed ?? throw new global::System.NullReferenceException("The feed property 'CardsLoadFailed' is null. Public feeds fields must be initialized in the constructor.")));
				}

			}

			catch(global::System.Exception __e)
			{
				if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'CardsLoadFailed' from the updated model, this member is unlikely to work properly.");
				}

			}

			try
			{
				if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'DismissCardsErrorAsync' from the updated model.");
				}

				// Rebuilt on every update, without a null guard, so that its Execute delegate
				// targets the updated model. The public property's setter is private, so only this
				// class replaces the command.
				DismissCardsErrorAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(DismissCardsErrorAsync), new global::Uno.Extensions.Reactive.Commands.CommandConfig[]{
					new global::Uno.Extensions.Reactive.Commands.CommandConfig()
					{
						Execute =  new global::Uno.Extensions.AsyncAction<object>(async (reactive_commandParameter, reactive_ct) => await model.DismissCardsErrorAsync(reactive_ct))
					}}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
			}

			catch(global::System.Exception __e)
			{
				if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'DismissCardsErrorAsync' from the updated model, this member is unlikely to work properly.");
				}

			}

			try
			{
				if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'CardCollections' from the updated model.");
				}

				if(_cardCollections is null)
				{
					_cardCollections = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Navigation.CardCollectionDto>>(this.Property(nameof(CardCollections), model.CardCollections ?? throw new global::System.NullReferenceException("The feed property 'CardCollections' is null. Public feeds fields must be initialized in the constructor.")));
				}

			}

			catch(global::System.Exception __e)
			{
				if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'CardCollections' from the updated model, this member is unlikely to work properly.");
				}

			}

			try
			{
				if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'CardCollectionsSeeder' from the updated model.");
				}

				if(_cardCollectionsSeeder is null)
				{
					_cardCollectionsSeeder = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Navigation.CardCollectionDto>>(this.Property(nameof(CardCollectionsSeeder), model.CardCollectionsSeeder ?? throw new global::System.NullReferenceException("The feed property 'CardCollectionsSeeder' is null. Public feeds fields must be initialized in the constructor.")));
				}

			}

			catch(global::System.Exception __e)
			{
				if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'CardCollectionsSeeder' from the updated model, this member is unlikely to work properly.");
				}

			}

			try
			{
				if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Column0Collections' from the updated model.");
				}

				if(_column0Collections is null)
				{
					_column0Collections = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Navigation.CardCollectionDto>>(this.Property(nameof(Column0Collections), model.Column0Collections ?? throw new global::System.NullReferenceException("The feed property 'Column0Collections' is null. Public feeds fields must be initialized in the constructor.")));
				}

			}

			catch(global::System.Exception __e)
			{
				if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Column0Collections' from the updated model, this member is unlikely to work properly.");
				}

			}

			try
			{
				if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Column1Visible' from the updated model.");
				}

				if(_column1Visible is null)
				{
					_column1Visible = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property(nameof(Column1Visible), model.Column1Visible ?? throw new global::System.NullReferenceException("The feed property 'Column1Visible' is null. Public feeds fields must be initialized in the constructor.")));
				}

			}

			catch(global::System.Exception __e)
			{
				if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Column1Visible' from the updated model, this member is unlikely to work properly.");
				}

			}

			try
			{
				if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Column1Collections' from the updated model.");
				}

				if(_column1Collections is null)
				{
					_column1Collections = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Navigation.CardCollectionDto>>(this.Property(nameof(Column1Collections), model.Column1Collections ?? throw new global::System.NullReferenceException("The feed property 'Column1Collections' is null. Public feeds fields must be initialized in the constructor.")));
				}

			}

			catch(global::System.Exception __e)
			{
				if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Column1Collections' from the updated model, this member is unlikely to work properly.");
				}

			}

			try
			{
				if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Column2Visible' from the updated model.");
				}

				if(_column2Visible is null)
				{
					_column2Visible = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property(nameof(Column2Visible), model.Column2Visible ?? throw new global::System.NullReferenceException("The feed property 'Column2Visible' is null. Public feeds fields must be initialized in the constructor.")));
				}

			}

			catch(global::System.Exception __e)
			{
				if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Column2Visible' from the updated model, this member is unlikely to work properly.");
				}

			}

			try
			{
				if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Column2Collections' from the updated model.");
				}

				if(_column2Collections is null)
				{
					_column2Collections = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Navigation.CardCollectionDto>>(this.Property(nameof(Column2Collections), model.Column2Collections ?? throw new global::System.NullReferenceException("The feed property 'Column2Collections' is null. Public feeds fields must be initialized in the constructor.")));
				}

			}

			catch(global::System.Exception __e)
			{
				if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Column2Collections' from the updated model, this member is unlikely to work properly.");
				}

			}

		}
		/// <summary>
		/// Re-raises the model's event under the same property name, so a view binding reacts only
		/// if this view model has a property of that name.
		/// </summary>
		private void __Reactive_OnModelPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
		{
			RaisePropertyChanged(args.PropertyName);
		}

		/// <summary>
		/// The cast throws InvalidCastException if __reactiveModel holds anything other than a
		/// GeneralInfoModel, for example after __Reactive_UpdateModel received another type.
		/// </summary>
		public global::Galtaro.Shell.Presentation.Entity.GeneralInfoModel Model => (global::Galtaro.Shell.Presentation.Entity.GeneralInfoModel)__reactiveModel;

		/// <summary>
		/// Set during construction. Rebuilding skips it once set, because of its null guard, so its
		/// reference is not replaced later.
		/// </summary>
		public global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel CurrentEntity
		{
			// DynamicDependency keeps the public properties of BindableCurrentEntityDtoViewModel
			// when the app is trimmed, since bindings reach them by reflection.
			[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel))]
			get => _currentEntity;
			private set => _currentEntity = value;
		}

		/// <summary>
		/// This property and the other Bindable-backed ones hold no state of their own: the getter
		/// reads the Bindable's current value and the setter hands the new value to the Bindable.
		/// </summary>
		public int ColumnCount
		{
			get => _columnCount.GetValue();
			set => _columnCount.SetValue(value);
		}

		public bool IsCardsLoading
		{
			get => _isCardsLoading.GetValue();
			set => _isCardsLoading.SetValue(value);
		}

		public bool CardsLoadFailed
		{
			get => _cardsLoadFailed.GetValue();
			set => _cardsLoadFailed.SetValue(value);
		}

		/// <summary>
		/// Exposed as IAsyncCommand so a view can bind to it; its setter is private and used only
		/// by the constructor and the rebuild after a model update.
		/// </summary>
		public global::Uno.Extensions.Reactive.IAsyncCommand DismissCardsErrorAsync { get; private set; }
		public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Navigation.CardCollectionDto> CardCollections
		{
			get => _cardCollections.GetValue();
			set => _cardCollections.SetValue(value);
		}

		public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Navigation.CardCollectionDto> CardCollectionsSeeder
		{
			get => _cardCollectionsSeeder.GetValue();
			set => _cardCollectionsSeeder.SetValue(value);
		}

		/// <summary>
		/// Column 0 has no visibility flag, unlike columns 1 and 2, so a view bound here cannot
		/// hide it through this view model.
		/// </summary>
		public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Navigation.CardCollectionDto> Column0Collections
		{
			get => _column0Collections.GetValue();
			set => _column0Collections.SetValue(value);
		}

		/// <summary>
		/// Pairs with Column1Collections; Column2Visible plays the same role for
		/// Column2Collections.
		/// </summary>
		public bool Column1Visible
		{
			get => _column1Visible.GetValue();
			set => _column1Visible.SetValue(value);
		}

		public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Navigation.CardCollectionDto> Column1Collections
		{
			get => _column1Collections.GetValue();
			set => _column1Collections.SetValue(value);
		}

		public bool Column2Visible
		{
			get => _column2Visible.GetValue();
			set => _column2Visible.SetValue(value);
		}

		public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Navigation.CardCollectionDto> Column2Collections
		{
			get => _column2Collections.GetValue();
			set => _column2Collections.SetValue(value);
		}

	}

}
