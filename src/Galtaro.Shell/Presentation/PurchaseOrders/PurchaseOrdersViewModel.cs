/*
 * Exposes a purchase order model to data binding by wrapping each of its feeds in a bindable
 * property or list and each of its async methods in a command. All of these are created inside the
 * model's source context. The public constructor builds the model from a client and an entity
 * service, and records those arguments when model hot reload is on; the protected constructor does
 * all the wiring. When hot reload replaces the model, __Reactive_UpdateModel moves the back
 * reference, fills in members that are still null, rebuilds the commands against the new model and
 * then refreshes every binding. Property change events from whichever model is current are
 * forwarded to the view by name.
 */
using System;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Commands;
using Uno.Extensions.Reactive.Config;
using Uno.Extensions.Reactive.Core;
using Galtaro.Api.Client.Infrastructure;

namespace Galtaro.Shell.Presentation.PurchaseOrders
{
  /// <summary>
  /// The Bindable attribute names PurchaseOrdersModel as the source type, and every feed-backed
  /// member below reads a member of that model with the same name. Renaming a member on one side
  /// without the other breaks the wiring in both initialisation paths.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ViewModelGenTool_3", "3")]
  [global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrdersModel))]
  public class PurchaseOrdersViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
  {
      /// <summary>
      /// The current model is held as object rather than as PurchaseOrdersModel so that the hot
      /// reload path can store whatever instance it is handed. It is written by the constructor and
      /// by __Reactive_UpdateModel, and read back through Model.
      /// </summary>
      [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
      protected object __reactiveModel;
      /// <summary>
      /// Holds the constructor arguments as type, name and value triples. It stays null unless
      /// model hot reload was enabled while the public constructor ran, and
      /// __Reactive_GetModelArguments returns it.
      /// </summary>
      private (global::System.Type type, string name, object value)[] __reactiveModelArgs;
      /// <summary>
      /// These backing bindables start out null. The "is null" guards in both initialisation paths
      /// depend on that, so only members not yet created get built. The public properties read and
      /// write through them.
      /// </summary>
      global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isBusy { get; set; }
      global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isPaneOpen { get; set; }
      /// <summary>
      /// Paging values are carried as uint, so page number, page size and total count have no
      /// negative state between the view and the model.
      /// </summary>
      global::Uno.Extensions.Reactive.Bindings.Bindable<uint> _currentPage { get; set; }
      global::Uno.Extensions.Reactive.Bindings.Bindable<uint> _pageSize { get; set; }
      global::Uno.Extensions.Reactive.Bindings.Bindable<uint> _totalCount { get; set; }
      /// <summary>
      /// The display text is exposed as plain strings. Any formatting of the total happens in the
      /// model feed, not here.
      /// </summary>
      global::Uno.Extensions.Reactive.Bindings.Bindable<string> _grandTotalDisplay { get; set; }
      /// <summary>
      /// The three chip strings are wired after the commands in the constructor. Each member is
      /// built independently, so their order relative to the others does not affect the result.
      /// </summary>
      global::Uno.Extensions.Reactive.Bindings.Bindable<string> _statusChip { get; set; }
      global::Uno.Extensions.Reactive.Bindings.Bindable<string> _typeChip { get; set; }
      global::Uno.Extensions.Reactive.Bindings.Bindable<string> _dateChip { get; set; }
      /// <summary>
      /// Builds its own model from the client and the current entity service. The arguments are
      /// kept only when model hot reload is enabled, because they are only needed to rebuild the
      /// model later.
      /// </summary>
      public PurchaseOrdersViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, global::Galtaro.Shell.Services.ICurrentEntityService entityContext) : this (new global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrdersModel(client, entityContext))
      {
          // The flag is read once, at construction. If model hot reload is switched on later, this
          // instance keeps no arguments and falls back to the base arguments.
          if (global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.Models))
          {
              // Each entry pairs the declared parameter type and name with the value passed in,
              // listed in the same order as the constructor parameters: client first, then
              // entityContext.
              this.__reactiveModelArgs = new (global::System.Type type, string name, object value)[] { (typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", (object)client), (typeof(global::Galtaro.Shell.Services.ICurrentEntityService), "entityContext", (object)entityContext) };
          }
      }

      /// <summary>
      /// Order matters here: the view model shares the model's source context before any feed is
      /// wrapped, so the bindables, list states and commands below all run in that context.
      /// </summary>
      protected PurchaseOrdersViewModel(global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrdersModel model)
      {
          // GetOrCreate returns the context already tied to the model, or makes one if there is
          // none. The feeds inside the model and the wrappers built here therefore share one
          // context.
          var ctx = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);

          // Once the context is set on this view model, it is looked up from the view model as
          // well as from the model. Every list state below is created from this same ctx.
          global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, ctx);

          // The view model takes ownership of the model and disposes it along with itself.
          base.RegisterDisposable(model);
          // The model is stored only after it has been registered for disposal. Model reads this
          // field, so it returns this instance until __Reactive_UpdateModel replaces it.
          this.__reactiveModel = model;
          // The model keeps a back reference to this view model; the hot reload path clears it on
          // the old model before setting it on the new one.
          model.__reactiveBindableViewModel = this;

          // Every public feed on the model must already be non-null by the time the model
          // constructor returns; a null feed throws here and stops the view model from being
          // built.
          if (this._isBusy is null) { string name = "IsBusy"; var feed = model.IsBusy; this._isBusy = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property<bool>(name, feed ?? throw new global::System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));  };
          // Each feed-backed member follows the same pattern. The feed is read once from the typed
          // model, passed to Property under its public name, and wrapped in a Bindable whose value
          // type matches the feed.
          if (this._isPaneOpen is null) { string name = "IsPaneOpen"; var feed = model.IsPaneOpen; this._isPaneOpen = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property<bool>(name, feed ?? throw new global::System.NullReferenceException("The feed property 'IsPaneOpen' is null. Public feeds fields must be initialized in the constructor.")));  };
          // SelectedItem is wrapped in BindablePurchaseOrderListRowViewModel rather than in a
          // plain Bindable. The view binds to that wrapper object, and it stays the same instance
          // for the life of the view model.
          if (this.SelectedItem is null) { string name = "SelectedItem"; var feed = model.SelectedItem; this.SelectedItem = new global::Galtaro.Shell.Presentation.PurchaseOrders.BindablePurchaseOrderListRowViewModel(this.Property<global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrderListRow>(name, feed ?? throw new global::System.NullReferenceException("The feed field 'SelectedItem' is null. Public feeds fields must be initialized in the constructor.")));  };
          // CurrentPage, PageSize and TotalCount are separate bindables. Nothing here derives one
          // from another, so any link between them, such as a page count, has to come from the
          // model's feeds.
          if (this._currentPage is null) { string name = "CurrentPage"; var feed = model.CurrentPage; this._currentPage = new global::Uno.Extensions.Reactive.Bindings.Bindable<uint>(this.Property<uint>(name, feed ?? throw new global::System.NullReferenceException("The feed property 'CurrentPage' is null. Public feeds fields must be initialized in the constructor.")));  };
          if (this._pageSize is null) { string name = "PageSize"; var feed = model.PageSize; this._pageSize = new global::Uno.Extensions.Reactive.Bindings.Bindable<uint>(this.Property<uint>(name, feed ?? throw new global::System.NullReferenceException("The feed property 'PageSize' is null. Public feeds fields must be initialized in the constructor.")));  };
          if (this._totalCount is null) { string name = "TotalCount"; var feed = model.TotalCount; this._totalCount = new global::Uno.Extensions.Reactive.Bindings.Bindable<uint>(this.Property<uint>(name, feed ?? throw new global::System.NullReferenceException("The feed property 'TotalCount' is null. Public feeds fields must be initialized in the constructor.")));  };
          // GrandTotalDisplay reaches the view exactly as the model's string feed produces it.
          if (this._grandTotalDisplay is null) { string name = "GrandTotalDisplay"; var feed = model.GrandTotalDisplay; this._grandTotalDisplay = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>(name, feed ?? throw new global::System.NullReferenceException("The feed property 'GrandTotalDisplay' is null. Public feeds fields must be initialized in the constructor.")));  };
          // Filter uses its own bindable wrapper type in the same way as SelectedItem, so the
          // filter object stays the same instance while its contents change through the property.
          if (this.Filter is null) { string name = "Filter"; var feed = model.Filter; this.Filter = new global::Galtaro.Shell.Presentation.PurchaseOrders.BindablePurchaseOrderListFilterViewModel(this.Property<global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrderListFilter>(name, feed ?? throw new global::System.NullReferenceException("The feed field 'Filter' is null. Public feeds fields must be initialized in the constructor.")));  };
          // The immutable list feed is turned into a list feed and backed by a list state from the
          // shared context, so the view binds to item-level changes instead of the whole list.
          if (this.PurchaseOrders is null) { var feed = model.PurchaseOrders; var listFeed = (feed ?? throw new global::System.NullReferenceException("The list feed property 'PurchaseOrders' is null. Public feeds properties must be initialized in the constructor.")).ToListFeed<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrderListRow>, global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrderListRow>(); var listState = ctx.GetOrCreateListState(listFeed); this.PurchaseOrders = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList("PurchaseOrders", listState);  };
          // PurchaseOrdersState is wrapped the same way as PurchaseOrders but gets its own
          // bindable list.
          if (this.PurchaseOrdersState is null) { var feed = model.PurchaseOrdersState; var listFeed = (feed ?? throw new global::System.NullReferenceException("The list feed property 'PurchaseOrdersState' is null. Public feeds properties must be initialized in the constructor.")).ToListFeed<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrderListRow>, global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrderListRow>(); var listState = ctx.GetOrCreateListState(listFeed); this.PurchaseOrdersState = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList("PurchaseOrdersState", listState);  };
          // Commands use the default error handler and the shared context, so an exception from
          // the model method goes to that handler instead of the caller.
          this.RefreshAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("RefreshAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
          {
              new global::Uno.Extensions.Reactive.Commands.CommandConfig
              {
                  // Execute ignores both the command parameter and the cancellation token.
                  // RefreshAsync on the model is called with no arguments, so cancelling the
                  // command does not reach that call.
                  Execute = async (reactive_commandParameter, reactive_ct) => {
                      // The lambda captures the typed model passed to this constructor. These
                      // first commands keep calling this instance until __Reactive_UpdateModel
                      // replaces them.
                      await model.RefreshAsync();
                  },
              }
          }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx) ;
          // SelectAsync is the only command here that checks its parameter. The other two accept
          // any parameter and ignore it.
          this.SelectAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("SelectAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
          {
              new global::Uno.Extensions.Reactive.Commands.CommandConfig
              {
                  // CanExecute rejects null and any parameter that is not a PurchaseOrderListRow,
                  // which is what keeps the direct cast below from throwing.
                  CanExecute = reactive_commandParameter => reactive_commandParameter is global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrderListRow,
                  Execute = async (reactive_commandParameter, reactive_ct) => {
                      // The cast runs only after CanExecute has accepted the parameter, so it is
                      // typed as a row at this point.
                      global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrderListRow row = (global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrderListRow)reactive_commandParameter;
                      // The row is passed to the model exactly as the view supplied it. No copy or
                      // lookup happens here.
                      await model.SelectAsync(row);
                  },
              }
          }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx) ;
          // No CanExecute is given, so this config places no condition on the parameter; whatever
          // is passed is ignored by Execute.
          this.ClearFiltersAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ClearFiltersAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
          {
              new global::Uno.Extensions.Reactive.Commands.CommandConfig
              {
                  // As with RefreshAsync, the cancellation token is not forwarded to the model
                  // method.
                  Execute = async (reactive_commandParameter, reactive_ct) => {
                      // The filter reset itself is done entirely by the model. The view model adds
                      // nothing before or after the call.
                      await model.ClearFiltersAsync();
                  },
              }
          }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx) ;
          // StatusChip, TypeChip and DateChip are built like the other string bindables. A null
          // feed on any of them throws and stops the constructor at that member.
          if (this._statusChip is null) { string name = "StatusChip"; var feed = model.StatusChip; this._statusChip = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>(name, feed ?? throw new global::System.NullReferenceException("The feed property 'StatusChip' is null. Public feeds fields must be initialized in the constructor.")));  };
          if (this._typeChip is null) { string name = "TypeChip"; var feed = model.TypeChip; this._typeChip = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>(name, feed ?? throw new global::System.NullReferenceException("The feed property 'TypeChip' is null. Public feeds fields must be initialized in the constructor.")));  };
          if (this._dateChip is null) { string name = "DateChip"; var feed = model.DateChip; this._dateChip = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>(name, feed ?? throw new global::System.NullReferenceException("The feed property 'DateChip' is null. Public feeds fields must be initialized in the constructor.")));  };
          // Only models that implement INotifyPropertyChanged are forwarded; other models raise no
          // change events through this view model.
          if (model is global::System.ComponentModel.INotifyPropertyChanged inpc)
          {
              // The handler is a method group, so the same handler can later be removed with -=
              // when the model is swapped.
              inpc.PropertyChanged += this.__Reactive_OnModelPropertyChanged;
          }
      }

      /// <summary>
      /// Falls back to the base arguments when the constructor did not record any, which happens
      /// when model hot reload is off or the protected constructor was used.
      /// </summary>
      protected override (global::System.Type type, string name, object value)[] __Reactive_GetModelArguments()
      {
          // For example, with hot reload on at construction this returns the two-entry array of
          // client and entityContext; with it off, the field is null and the base method supplies
          // the result.
          return this.__reactiveModelArgs ?? base.__Reactive_GetModelArguments();
      }

      /// <summary>
      /// Swaps the view model onto a new model instance when model hot reload replaces it. Steps
      /// run in a fixed order: detach the old model, attach the new one, register it for disposal,
      /// fill any missing members, patch the bindable properties from old to new, subscribe to
      /// change events, then refresh every binding.
      /// </summary>
      protected sealed override void __Reactive_UpdateModel(object updatedModel)
      {
          // The old model is captured before the field is overwritten, because the steps below
          // need it both to detach it and to patch properties from it.
          var oldRecord = this.__reactiveModel;
          // The field is updated first, so Model already returns the new instance while the
          // remaining steps run.
          this.__reactiveModel = updatedModel;

          // The old model is null only if no model was ever attached; otherwise its back reference
          // is cleared and its PropertyChanged handler removed so it stops forwarding changes into
          // this view model.
          if (oldRecord is not null)
          {
              ((dynamic)oldRecord).__reactiveBindableViewModel = null;
              // Only models that implement INotifyPropertyChanged were subscribed to, so only
              // those need the handler removed.
              if (oldRecord is global::System.ComponentModel.INotifyPropertyChanged inpc)
              {
                  // Removal matches the method-group delegate added earlier. If the old model was
                  // never subscribed, this is a no-op.
                  inpc.PropertyChanged -= this.__Reactive_OnModelPropertyChanged;
              }
          }

          ((dynamic)updatedModel).__reactiveBindableViewModel = this;
          // The updated model is registered for disposal like the first one, so every model
          // attached over the view model's lifetime is disposed with it. The cast throws if the
          // updated model does not implement IAsyncDisposable.
          base.RegisterDisposable((global::System.IAsyncDisposable)updatedModel);

          // The context passed here comes from the updated model, not from the one set on this
          // view model in the constructor. The rebuilt commands and any newly created list state
          // therefore run in the new model's context.
          this.__Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));

          // This runs after the missing members are created, so patching sees the full set of
          // bindables built for the updated model.
          this.__Reactive_TryPatchBindableProperties(oldRecord, updatedModel);

          // Subscribing happens after the old model's handler has been removed, so change events
          // arrive from only one model at a time.
          if (updatedModel is global::System.ComponentModel.INotifyPropertyChanged inpc2)
          {
              inpc2.PropertyChanged += this.__Reactive_OnModelPropertyChanged;
          }

          // An empty property name tells bindings that every property may have changed, so the
          // view re-reads all of them after the swap.
          this.RaisePropertyChanged("");
      }

      /// <summary>
      /// Being virtual, this method lets a derived view model add its own members. Because the
      /// feed-backed members keep their null guards, only bindables that are still null are built,
      /// while all three commands are replaced on every call.
      /// </summary>
      protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
      {
          // The updated model arrives as an untyped object, so every member is read through
          // dynamic and cast to the expected feed type; a member removed or retyped in the new
          // model fails here at runtime instead of at build time.
          dynamic model = updatedModel;
          // Each member is initialised in its own try block so that one failing member only logs a
          // warning and the rest of the view model still binds to the updated model.
          try
          {
              // Every member logs at trace level before its attempt and at warning level after a
              // failure. Both log calls check IsEnabled first, so they cost nothing when those
              // levels are off.
              if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
              {
                  this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'IsBusy' from the updated model.");
              }

              // The null guard means a bindable that already exists is kept rather than rebuilt;
              // only members that are still null get created from the updated model.
              if (this._isBusy is null) { string name = "IsBusy"; var feed = (global::Uno.Extensions.Reactive.IFeed<bool>)model.IsBusy; this._isBusy = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property<bool>(name, feed ?? throw new global::System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));  };
          }
          catch (global::System.Exception)
          {
              // The catch takes any exception, including a null feed, a failed cast, or a member
              // missing from the dynamic model. The field then keeps whatever value it had before,
              // which stays null if it was never built.
              if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
              {
                  this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'IsBusy' from the updated model, this member is unlikely to work properly.");
              }
          }

          // IsPaneOpen is handled the same way as IsBusy. Its bindable already exists after the
          // constructor, so the guard skips it and only the trace line is written.
          try
          {
              if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
              {
                  this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'IsPaneOpen' from the updated model.");
              }

              if (this._isPaneOpen is null) { string name = "IsPaneOpen"; var feed = (global::Uno.Extensions.Reactive.IFeed<bool>)model.IsPaneOpen; this._isPaneOpen = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property<bool>(name, feed ?? throw new global::System.NullReferenceException("The feed property 'IsPaneOpen' is null. Public feeds fields must be initialized in the constructor.")));  };
          }
          catch (global::System.Exception)
          {
              if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
              {
                  this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'IsPaneOpen' from the updated model, this member is unlikely to work properly.");
              }
          }

          try
          {
              if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
              {
                  this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SelectedItem' from the updated model.");
              }

              // The cast to IFeed of PurchaseOrderListRow turns the dynamic read into a typed
              // feed. If the new model exposes SelectedItem with another row type, the cast throws
              // and this member only logs a warning.
              if (this.SelectedItem is null) { string name = "SelectedItem"; var feed = (global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrderListRow>)model.SelectedItem; this.SelectedItem = new global::Galtaro.Shell.Presentation.PurchaseOrders.BindablePurchaseOrderListRowViewModel(this.Property<global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrderListRow>(name, feed ?? throw new global::System.NullReferenceException("The feed field 'SelectedItem' is null. Public feeds fields must be initialized in the constructor.")));  };
          }
          catch (global::System.Exception)
          {
              if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
              {
                  this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SelectedItem' from the updated model, this member is unlikely to work properly.");
              }
          }

          try
          {
              if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
              {
                  this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'CurrentPage' from the updated model.");
              }

              // CurrentPage is cast to IFeed of uint. A new model that changes the paging type to
              // int fails this cast, and the existing bindable stays in place.
              if (this._currentPage is null) { string name = "CurrentPage"; var feed = (global::Uno.Extensions.Reactive.IFeed<uint>)model.CurrentPage; this._currentPage = new global::Uno.Extensions.Reactive.Bindings.Bindable<uint>(this.Property<uint>(name, feed ?? throw new global::System.NullReferenceException("The feed property 'CurrentPage' is null. Public feeds fields must be initialized in the constructor.")));  };
          }
          catch (global::System.Exception)
          {
              if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
              {
                  this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'CurrentPage' from the updated model, this member is unlikely to work properly.");
              }
          }

          try
          {
              if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
              {
                  this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'PageSize' from the updated model.");
              }

              // PageSize follows the CurrentPage pattern with the same uint cast and the same
              // fallback.
              if (this._pageSize is null) { string name = "PageSize"; var feed = (global::Uno.Extensions.Reactive.IFeed<uint>)model.PageSize; this._pageSize = new global::Uno.Extensions.Reactive.Bindings.Bindable<uint>(this.Property<uint>(name, feed ?? throw new global::System.NullReferenceException("The feed property 'PageSize' is null. Public feeds fields must be initialized in the constructor.")));  };
          }
          catch (global::System.Exception)
          {
              if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
              {
                  this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'PageSize' from the updated model, this member is unlikely to work properly.");
              }
          }

          try
          {
              if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
              {
                  this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'TotalCount' from the updated model.");
              }

              // TotalCount is handled like the other paging values.
              if (this._totalCount is null) { string name = "TotalCount"; var feed = (global::Uno.Extensions.Reactive.IFeed<uint>)model.TotalCount; this._totalCount = new global::Uno.Extensions.Reactive.Bindings.Bindable<uint>(this.Property<uint>(name, feed ?? throw new global::System.NullReferenceException("The feed property 'TotalCount' is null. Public feeds fields must be initialized in the constructor.")));  };
          }
          catch (global::System.Exception)
          {
              if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
              {
                  this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'TotalCount' from the updated model, this member is unlikely to work properly.");
              }
          }

          try
          {
              if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
              {
                  this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'GrandTotalDisplay' from the updated model.");
              }

              // GrandTotalDisplay expects an IFeed of string from the updated model.
              if (this._grandTotalDisplay is null) { string name = "GrandTotalDisplay"; var feed = (global::Uno.Extensions.Reactive.IFeed<string>)model.GrandTotalDisplay; this._grandTotalDisplay = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>(name, feed ?? throw new global::System.NullReferenceException("The feed property 'GrandTotalDisplay' is null. Public feeds fields must be initialized in the constructor.")));  };
          }
          catch (global::System.Exception)
          {
              if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
              {
                  this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'GrandTotalDisplay' from the updated model, this member is unlikely to work properly.");
              }
          }

          try
          {
              if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
              {
                  this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Filter' from the updated model.");
              }

              // Filter is rebuilt only when it is null, so an existing filter wrapper and its
              // current contents survive the model swap.
              if (this.Filter is null) { string name = "Filter"; var feed = (global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrderListFilter>)model.Filter; this.Filter = new global::Galtaro.Shell.Presentation.PurchaseOrders.BindablePurchaseOrderListFilterViewModel(this.Property<global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrderListFilter>(name, feed ?? throw new global::System.NullReferenceException("The feed field 'Filter' is null. Public feeds fields must be initialized in the constructor.")));  };
          }
          catch (global::System.Exception)
          {
              if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
              {
                  this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Filter' from the updated model, this member is unlikely to work properly.");
              }
          }

          try
          {
              if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
              {
                  this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'PurchaseOrders' from the updated model.");
              }

              // When this list is null, the list state comes from the updated model's context
              // rather than from the context the constructor used.
              if (this.PurchaseOrders is null) { var feed = (global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrderListRow>>)model.PurchaseOrders; var listFeed = (feed ?? throw new global::System.NullReferenceException("The list feed property 'PurchaseOrders' is null. Public feeds properties must be initialized in the constructor.")).ToListFeed<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrderListRow>, global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrderListRow>(); var listState = ctx.GetOrCreateListState(listFeed); this.PurchaseOrders = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList("PurchaseOrders", listState);  };
          }
          catch (global::System.Exception)
          {
              if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
              {
                  this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'PurchaseOrders' from the updated model, this member is unlikely to work properly.");
              }
          }

          try
          {
              if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
              {
                  this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'PurchaseOrdersState' from the updated model.");
              }

              // PurchaseOrdersState is handled independently of PurchaseOrders. A failure on one
              // list does not stop the other from being built.
              if (this.PurchaseOrdersState is null) { var feed = (global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrderListRow>>)model.PurchaseOrdersState; var listFeed = (feed ?? throw new global::System.NullReferenceException("The list feed property 'PurchaseOrdersState' is null. Public feeds properties must be initialized in the constructor.")).ToListFeed<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrderListRow>, global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrderListRow>(); var listState = ctx.GetOrCreateListState(listFeed); this.PurchaseOrdersState = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList("PurchaseOrdersState", listState);  };
          }
          catch (global::System.Exception)
          {
              if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
              {
                  this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'PurchaseOrdersState' from the updated model, this member is unlikely to work properly.");
              }
          }

          try
          {
              if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
              {
                  this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'RefreshAsync' from the updated model.");
              }

              // Commands are rebuilt without a null guard, unlike the feed-backed members, so
              // after an update they always call into the updated model instead of the one they
              // were first built on.
              this.RefreshAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("RefreshAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
              {
                  new global::Uno.Extensions.Reactive.Commands.CommandConfig
                  {
                      Execute = async (reactive_commandParameter, reactive_ct) => {
                          // Here model is dynamic, so the RefreshAsync call and the await on its
                          // result are bound at runtime. A model without a matching parameterless
                          // method fails only when the command runs, not when it is created.
                          await model.RefreshAsync();
                      },
                  }
              }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx) ;
          }
          catch (global::System.Exception)
          {
              if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
              {
                  this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'RefreshAsync' from the updated model, this member is unlikely to work properly.");
              }
          }

          try
          {
              if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
              {
                  this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SelectAsync' from the updated model.");
              }

              // The new SelectAsync command keeps the same CanExecute rule as the one built in the
              // constructor. The view sees the same parameter handling before and after a swap.
              this.SelectAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("SelectAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
              {
                  new global::Uno.Extensions.Reactive.Commands.CommandConfig
                  {
                      // Command parameters that are not a PurchaseOrderListRow, including null,
                      // make the command non-executable, so the cast in Execute never receives
                      // another type.
                      CanExecute = reactive_commandParameter => reactive_commandParameter is global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrderListRow,
                      Execute = async (reactive_commandParameter, reactive_ct) => {
                          // This cast is still needed even though model is dynamic, because
                          // CanExecute accepts any object and the cast restores the static row
                          // type before the call.
                          global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrderListRow row = (global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrderListRow)reactive_commandParameter;
                          // The dynamic call picks a SelectAsync overload on the updated model by
                          // the row's runtime type, so the new model must accept a
                          // PurchaseOrderListRow.
                          await model.SelectAsync(row);
                      },
                  }
              }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx) ;
          }
          catch (global::System.Exception)
          {
              if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
              {
                  this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SelectAsync' from the updated model, this member is unlikely to work properly.");
              }
          }

          try
          {
              if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
              {
                  this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'ClearFiltersAsync' from the updated model.");
              }

              // ClearFiltersAsync is rebuilt the same way as RefreshAsync, and the same runtime
              // binding applies to the call inside it.
              this.ClearFiltersAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ClearFiltersAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
              {
                  new global::Uno.Extensions.Reactive.Commands.CommandConfig
                  {
                      Execute = async (reactive_commandParameter, reactive_ct) => {
                          await model.ClearFiltersAsync();
                      },
                  }
              }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx) ;
          }
          catch (global::System.Exception)
          {
              if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
              {
                  this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'ClearFiltersAsync' from the updated model, this member is unlikely to work properly.");
              }
          }

          try
          {
              if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
              {
                  this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'StatusChip' from the updated model.");
              }

              // StatusChip is rebuilt only when its bindable is missing, like the other chip
              // strings.
              if (this._statusChip is null) { string name = "StatusChip"; var feed = (global::Uno.Extensions.Reactive.IFeed<string>)model.StatusChip; this._statusChip = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>(name, feed ?? throw new global::System.NullReferenceException("The feed property 'StatusChip' is null. Public feeds fields must be initialized in the constructor.")));  };
          }
          catch (global::System.Exception)
          {
              if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
              {
                  this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'StatusChip' from the updated model, this member is unlikely to work properly.");
              }
          }

          try
          {
              if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
              {
                  this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'TypeChip' from the updated model.");
              }

              // TypeChip follows the same pattern as StatusChip.
              if (this._typeChip is null) { string name = "TypeChip"; var feed = (global::Uno.Extensions.Reactive.IFeed<string>)model.TypeChip; this._typeChip = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>(name, feed ?? throw new global::System.NullReferenceException("The feed property 'TypeChip' is null. Public feeds fields must be initialized in the constructor.")));  };
          }
          catch (global::System.Exception)
          {
              if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
              {
                  this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'TypeChip' from the updated model, this member is unlikely to work properly.");
              }
          }

          try
          {
              if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
              {
                  this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'DateChip' from the updated model.");
              }

              // DateChip is the last member tried. Even if every member before it threw, it still
              // gets its own attempt.
              if (this._dateChip is null) { string name = "DateChip"; var feed = (global::Uno.Extensions.Reactive.IFeed<string>)model.DateChip; this._dateChip = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>(name, feed ?? throw new global::System.NullReferenceException("The feed property 'DateChip' is null. Public feeds fields must be initialized in the constructor.")));  };
          }
          catch (global::System.Exception)
          {
              if (this.__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
              {
                  this.__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'DateChip' from the updated model, this member is unlikely to work properly.");
              }
          }
      }

      /// <summary>
      /// Forwards the model's property name unchanged, so a model property must have the same name
      /// here for the binding to update.
      /// </summary>
      private void __Reactive_OnModelPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args) => this.RaisePropertyChanged(args.PropertyName);

      /// <summary>
      /// The cast throws if the hot reload path has attached a model of a different type.
      /// </summary>
      public global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrdersModel Model => (global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrdersModel)this.__reactiveModel;
      /// <summary>
      /// IsBusy is read and written through its bindable, so the view model keeps no separate copy
      /// of the value.
      /// </summary>
      public bool IsBusy
      {
          // The null-forgiving operator relies on the constructor having created every bindable;
          // reading a property before that throws a NullReferenceException.
          get => this._isBusy!.GetValue();
          // Setting the property hands the value to the bindable instead of storing it in a field
          // here.
          set => this._isBusy!.SetValue(value);
      }
      /// <summary>
      /// IsPaneOpen has a setter, so the view can write the value back through the bindable as well
      /// as read it.
      /// </summary>
      public bool IsPaneOpen
      {
          get => this._isPaneOpen!.GetValue();
          set => this._isPaneOpen!.SetValue(value);
      }
      /// <summary>
      /// SelectedItem and Filter wrap the model feed in their own bindable view models, so their
      /// setters are private and are assigned only during initialisation.
      /// </summary>
      public global::Galtaro.Shell.Presentation.PurchaseOrders.BindablePurchaseOrderListRowViewModel SelectedItem { [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Shell.Presentation.PurchaseOrders.BindablePurchaseOrderListRowViewModel))] get; private set;}
      /// <summary>
      /// CurrentPage is read and written as uint through its bindable, so a page change made in the
      /// view goes to the bindable rather than into this class.
      /// </summary>
      public uint CurrentPage
      {
          get => this._currentPage!.GetValue();
          set => this._currentPage!.SetValue(value);
      }
      /// <summary>
      /// PageSize is exposed with both get and set, like CurrentPage.
      /// </summary>
      public uint PageSize
      {
          get => this._pageSize!.GetValue();
          set => this._pageSize!.SetValue(value);
      }
      /// <summary>
      /// TotalCount also has a setter, but like every property here it only reads or writes its
      /// bindable.
      /// </summary>
      public uint TotalCount
      {
          get => this._totalCount!.GetValue();
          set => this._totalCount!.SetValue(value);
      }
      /// <summary>
      /// GrandTotalDisplay returns whatever string the bindable currently holds.
      /// </summary>
      public string GrandTotalDisplay
      {
          get => this._grandTotalDisplay!.GetValue();
          set => this._grandTotalDisplay!.SetValue(value);
      }
      /// <summary>
      /// The DynamicDependency on Filter keeps the public properties of its wrapper type reachable
      /// for bindings that find them by reflection.
      /// </summary>
      public global::Galtaro.Shell.Presentation.PurchaseOrders.BindablePurchaseOrderListFilterViewModel Filter { [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Shell.Presentation.PurchaseOrders.BindablePurchaseOrderListFilterViewModel))] get; private set;}
      /// <summary>
      /// The DynamicDependency keeps the public properties of the row type from being trimmed,
      /// because bindings reach them by reflection.
      /// </summary>
      public global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrderListRow> PurchaseOrders { [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrderListRow))] get; private set; }
      /// <summary>
      /// PurchaseOrdersState has the same element type and attribute as PurchaseOrders, but it is
      /// backed by its own list state created from a separate model feed.
      /// </summary>
      public global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrderListRow> PurchaseOrdersState { [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrderListRow))] get; private set; }
      /// <summary>
      /// The three command setters are private because only the two initialisation paths assign
      /// them. After a swap, a view holding the old command instance picks up the new one through
      /// the property change raised with the empty name.
      /// </summary>
      public global::Uno.Extensions.Reactive.IAsyncCommand RefreshAsync { get; private set; }
      public global::Uno.Extensions.Reactive.IAsyncCommand SelectAsync { get; private set; }
      public global::Uno.Extensions.Reactive.IAsyncCommand ClearFiltersAsync { get; private set; }
      /// <summary>
      /// StatusChip, TypeChip and DateChip expose string bindables with the same get and set
      /// pattern as GrandTotalDisplay.
      /// </summary>
      public string StatusChip
      {
          get => this._statusChip!.GetValue();
          set => this._statusChip!.SetValue(value);
      }
      public string TypeChip
      {
          get => this._typeChip!.GetValue();
          set => this._typeChip!.SetValue(value);
      }
      public string DateChip
      {
          get => this._dateChip!.GetValue();
          set => this._dateChip!.SetValue(value);
      }
  }
}
