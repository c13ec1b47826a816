/*
 * Exposes a ContactEditorModel to data binding. The public constructor builds the model from a
 * client, an entity service and a cache, then delegates to the protected constructor. That
 * constructor shares the model's source context, takes ownership of the model, wraps each of the
 * eight feeds in a Bindable, wraps ToDto in an async command, and forwards the model's own
 * PropertyChanged events. Feed-backed properties read and write through their bindables, while
 * Client and the pending opt-in members read through the current model on every access. When hot
 * reload swaps the model, __Reactive_UpdateModel moves the back-reference and event subscription
 * to the new model, fills any missing bindables, rebuilds the command, patches the existing
 * bindables, and raises a change for every property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Bindings.Collections;
using Uno.Extensions.Reactive.Commands;
using Uno.Extensions.Reactive.Config;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

/// <summary>
/// Bindable wrapper around ContactEditorModel: each model feed is exposed as a two-way property,
/// plain members are forwarded to the model, and the model can be swapped in place during hot
/// reload.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
    [global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(ContactEditorModel))]
    public class ContactEditorViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
    {
        /// <summary>
        /// The current model is held as object, and Model and Client cast it back to
        /// ContactEditorModel on every read. A replacement stored by __Reactive_UpdateModel that is
        /// not that type therefore makes those reads throw InvalidCastException, while members that
        /// only go through the bindables keep working.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected object __reactiveModel;
        /// <summary>
        /// This stays null unless the public constructor ran with bindable-class hot reload
        /// enabled. When it is null, __Reactive_GetModelArguments falls back to the base
        /// implementation, so a view model built directly through the protected constructor reports
        /// no arguments of its own.
        /// </summary>
        private global::System.ValueTuple<System.Type, string, object>[] __reactiveModelArgs;

        /// <summary>
        /// The chained call runs first, so the model, its bindables and the ToDto command all exist
        /// before the hot reload flag below is checked. If the protected constructor throws because
        /// a feed is null, the argument array is never stored.
        /// </summary>
        public ContactEditorViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, ICurrentEntityService entityService, global::Galtaro.Shell.Services.Caching.ICacheService cache)
            : this(new ContactEditorModel(client, entityService, cache))
        {
            // The constructor arguments are kept only when hot reload of bindable classes is
            // enabled; they are what __Reactive_GetModelArguments returns so an updated model can
            // be built with the same client, entity service and cache.
            if (global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.BindableClasses))
            {
                // Each tuple holds the parameter type, the parameter name as written in this
                // constructor, and the instance passed in, in the same order as the constructor's
                // parameters. For example, the second entry is (ICurrentEntityService,
                // "entityService", entityService).
                __reactiveModelArgs = new global::System.ValueTuple<System.Type, string, object>[]
                {
                    (typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client),
                    (typeof(ICurrentEntityService), "entityService", entityService),
                    (typeof(global::Galtaro.Shell.Services.Caching.ICacheService), "cache", cache)
                };
            }
        }

        /// <summary>
        /// The order matters: the source context must be attached to this view model before any
        /// Property or command is created, because they are bound to that context.
        /// </summary>
        protected ContactEditorViewModel(ContactEditorModel model)
        {
            // The context is looked up or created for the model itself, so the model and this view
            // model share one context. The same __ctx is handed to the ToDto command at the end of
            // the constructor, so the command also runs in it.
            var __ctx = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(@model);
            global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, __ctx);
            // The view model owns the model from here on and disposes it together with its own
            // resources.
            this.RegisterDisposable(model);
            // Model, Client and the pending opt-in members all read this field. It must be set
            // before anything that reads those members can run, and it is the value
            // __Reactive_UpdateModel later treats as the old model.
            __reactiveModel = model;
            // The back-reference lets the model reach the view model that wraps it; it is cleared
            // again when the model is replaced.
            @model.__reactiveBindableViewModel = this;

            global::Uno.Extensions.Reactive.Bindings.Bindable<int> @__fThisContactDto;
            // The null check leaves alone a bindable a derived class may already have set; a null
            // model feed throws, since every public feed must be initialized in the model's
            // constructor.
            if (this.@_contactDto is null)
            {
                // Property registers a state under the name "ContactDto", which matches the public
                // property, so change notifications reach bindings under that name. The cast
                // applies to the model member before the null check: a null member becomes a null
                // IFeed<int>, and ?? then throws. That exception leaves the constructor, after the
                // model has already been registered for disposal.
                this.@_contactDto = @__fThisContactDto = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(this.Property<int>("ContactDto", (global::Uno.Extensions.Reactive.IFeed<int>)@model.ContactDto ?? throw new global::System.NullReferenceException("The feed property 'ContactDto' is null. Public feeds fields must be initialized in the constructor.")));
            }
            global::Uno.Extensions.Reactive.Bindings.Bindable<int> @__fThisContactId;
            if (this.@_contactId is null)
            {
                // Same pattern for ContactId. The name string must stay identical to the public
                // ContactId property, or bindings listening for that name will not refresh.
                this.@_contactId = @__fThisContactId = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(this.Property<int>("ContactId", (global::Uno.Extensions.Reactive.IFeed<int>)@model.ContactId ?? throw new global::System.NullReferenceException("The feed property 'ContactId' is null. Public feeds fields must be initialized in the constructor.")));
            }
            global::Uno.Extensions.Reactive.Bindings.Bindable<int> @__fThisEntityId;
            if (this.@_entityId is null)
            {
                // EntityId follows the same rule. If the model's EntityId is null, construction
                // stops here and the remaining bindables and the ToDto command are never created.
                this.@_entityId = @__fThisEntityId = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(this.Property<int>("EntityId", (global::Uno.Extensions.Reactive.IFeed<int>)@model.EntityId ?? throw new global::System.NullReferenceException("The feed property 'EntityId' is null. Public feeds fields must be initialized in the constructor.")));
            }
            global::Uno.Extensions.Reactive.Bindings.Bindable<int> @__fThisContactTypeId;
            if (this.@_contactTypeId is null)
            {
                // ContactTypeId gets its own bindable, separate from the ContactTypes list below.
                // Keeping the two in step is left to the model, since this class only mirrors each
                // feed on its own.
                this.@_contactTypeId = @__fThisContactTypeId = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(this.Property<int>("ContactTypeId", (global::Uno.Extensions.Reactive.IFeed<int>)@model.ContactTypeId ?? throw new global::System.NullReferenceException("The feed property 'ContactTypeId' is null. Public feeds fields must be initialized in the constructor.")));
            }
            global::Uno.Extensions.Reactive.Bindings.Bindable<string> @__fThisContact;
            if (this.@_contact is null)
            {
                // The Contact text feed is wrapped as Bindable<string>. Like every member here,
                // the value type must match the model's feed exactly, or the cast to IFeed<string>
                // fails at run time.
                this.@_contact = @__fThisContact = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>("Contact", (global::Uno.Extensions.Reactive.IFeed<string>)@model.Contact ?? throw new global::System.NullReferenceException("The feed property 'Contact' is null. Public feeds fields must be initialized in the constructor.")));
            }
            global::Uno.Extensions.Reactive.Bindings.Bindable<string> @__fThisNotes;
            if (this.@_notes is null)
            {
                // Notes is wrapped the same way as Contact; the two bindables are independent, and
                // a write to one does not touch the other.
                this.@_notes = @__fThisNotes = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>("Notes", (global::Uno.Extensions.Reactive.IFeed<string>)@model.Notes ?? throw new global::System.NullReferenceException("The feed property 'Notes' is null. Public feeds fields must be initialized in the constructor.")));
            }
            global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.ContactTypeDto>> @__fThisContactTypes;
            if (this.@_contactTypes is null)
            {
                // The whole list is a single bindable value, so the view sees a new list as one
                // change to ContactTypes. Nothing here tracks changes to individual items inside
                // the list.
                this.@_contactTypes = @__fThisContactTypes = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.ContactTypeDto>>(this.Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.ContactTypeDto>>("ContactTypes", (global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.ContactTypeDto>>)@model.ContactTypes ?? throw new global::System.NullReferenceException("The feed property 'ContactTypes' is null. Public feeds fields must be initialized in the constructor.")));
            }
            global::Uno.Extensions.Reactive.Bindings.Bindable<string> @__fThisSelectedMask;
            if (this.@_selectedMask is null)
            {
                // SelectedMask is the last feed wrapped. Once it is set, all eight backing fields
                // are non-null, and from then on the null checks in the update path always skip
                // creation.
                this.@_selectedMask = @__fThisSelectedMask = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>("SelectedMask", (global::Uno.Extensions.Reactive.IFeed<string>)@model.SelectedMask ?? throw new global::System.NullReferenceException("The feed property 'SelectedMask' is null. Public feeds fields must be initialized in the constructor.")));
            }
            // The command ignores its parameter and cancellation token and only awaits the model's
            // ToDto; failures go to the default command error handler.
            ToDto = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
                "ToDto",
                new global::Uno.Extensions.Reactive.Commands.CommandConfig[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig{ Execute = new global::Uno.Extensions.AsyncAction<object>(async (global::System.Object reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct) => { await @model.ToDto(); }) } },
                global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
                __ctx);

            // Models that raise PropertyChanged themselves have their notifications forwarded
            // under the same property name.
            var modelIBindable = @model as global::System.ComponentModel.INotifyPropertyChanged;
            // A model that does not implement INotifyPropertyChanged still works through its
            // feeds, but changes to its plain members, such as PendingOptInStatusId, are then not
            // announced to bindings by this class.
            if (modelIBindable is not null)
            {
                // The handler is a method group, and two such delegates compare equal when target
                // and method match. That is why the matching -= in __Reactive_UpdateModel actually
                // removes this subscription.
                modelIBindable.PropertyChanged += __Reactive_OnModelPropertyChanged;
            }
        }

        /// <inheritdoc />
        protected override global::System.ValueTuple<System.Type, string, object>[] __Reactive_GetModelArguments() 
            => __reactiveModelArgs ?? base.__Reactive_GetModelArguments();

        /// <inheritdoc />
        protected sealed override void __Reactive_UpdateModel(object updatedModel)
        {
            // The new model is stored before the old one is detached, so the Model property and
            // the forwarding members already read from the updated instance while the rest of the
            // swap runs.
            var oldModel = __reactiveModel;
            __reactiveModel = updatedModel;

            // The old model is null only if the swap runs before construction has stored one;
            // otherwise the old model's back-reference is cleared and its PropertyChanged handler
            // removed, so it stops raising notifications through this view model.
            if (oldModel is not null)
            {
                ((dynamic)oldModel).__reactiveBindableViewModel = null;
                // A model that does not implement INotifyPropertyChanged was never subscribed, so
                // there is nothing to remove.
                if (oldModel is global::System.ComponentModel.INotifyPropertyChanged fpc)
                {
                    // This removal is what stops the discarded model's later notifications from
                    // being raised again on this view model.
                    fpc.PropertyChanged -= __Reactive_OnModelPropertyChanged;
                }
            }

            ((dynamic)updatedModel).__reactiveBindableViewModel = this;

            // The updated model is registered for disposal with this view model, just as the first
            // one was in the protected constructor.
            base.RegisterDisposable(updatedModel);

            // Bindables are created here only for members whose backing field is still null;
            // existing ones are kept and are re-pointed by the patch step that follows.
            __Reactive_BindableInitializeForUpdatedModel(updatedModel,
                global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));

            // The patch step needs both the old and the updated model, which is why oldModel was
            // captured before the field was overwritten.
            __Reactive_TryPatchBindableProperties(oldModel, updatedModel);

            // The subscription comes only after initialization and patching. Events the updated
            // model raises during those steps therefore pass through no handler here, and the
            // single all-properties notification below covers them.
            if (updatedModel is global::System.ComponentModel.INotifyPropertyChanged fp)
            {
                // Adding this handler to a model that is already subscribed would forward each of
                // its events twice. Swapping to a new instance avoids that because the old model's
                // handler was removed above.
                fp.PropertyChanged += __Reactive_OnModelPropertyChanged;
            }

            // An empty property name tells bindings that every property may have changed, so the
            // view re-reads all values from the swapped model.
            RaisePropertyChanged(global::System.String.Empty);
        }

        /// <inheritdoc />
        protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext @ctx)
        {
                // The model is handled as dynamic because the updated instance comes from hot
                // reload and is passed in only as object; every member access on it binds at run
                // time and can throw if a member is missing.
                dynamic model = updatedModel;

                // Each member gets its own try block, so one member that fails to bind only logs a
                // warning and leaves the others to initialize.
                try
                {
                    // Each log call is guarded by IsEnabled, so no message is built when trace
                    // logging is off. Client has no bindable or command, because it is read from
                    // the current model on every access, so this block only logs.
                    if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                    {
                        this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Client' from the updated model.");
                    }
                }
                catch (global::System.Exception)
                {
                    // Only logging can throw inside the Client block, and the exception is dropped
                    // without being rethrown, so the remaining members still initialize.
                    if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                    {
                        this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Client' from the updated model, this member is unlikely to work properly.");
                    }
                }
                global::Uno.Extensions.Reactive.Bindings.Bindable<int> @__fThisContactDto;
                // Each block below has the same shape: a trace line, a null-guarded creation from
                // the updated model, and a warning if anything throws.
                try
                {
                    if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                    {
                        this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'ContactDto' from the updated model.");
                    }
                    // After the constructor has completed, this field is never null, so on a swap
                    // this branch is skipped. The existing bindable then relies entirely on
                    // __Reactive_TryPatchBindableProperties to follow the updated model.
                    if (this.@_contactDto is null)
                    {
                        // model is dynamic, so both the member read and the conversion to
                        // IFeed<int> are bound at run time. A missing member raises a binder
                        // exception, which the catch below turns into a warning and leaves
                        // _contactDto unchanged.
                        this.@_contactDto = @__fThisContactDto = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(this.Property<int>("ContactDto", (global::Uno.Extensions.Reactive.IFeed<int>)model.ContactDto ?? throw new global::System.NullReferenceException("The feed property 'ContactDto' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (global::System.Exception)
                {
                    // The exception itself is discarded, so the warning text is the only trace of
                    // the failure. __Reactive_UpdateModel goes on with the patch step regardless.
                    if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                    {
                        this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'ContactDto' from the updated model, this member is unlikely to work properly.");
                    }
                }
                global::Uno.Extensions.Reactive.Bindings.Bindable<int> @__fThisContactId;
                try
                {
                    if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                    {
                        this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'ContactId' from the updated model.");
                    }
                    if (this.@_contactId is null)
                    {
                        // If the updated model's ContactId cannot be converted to IFeed<int> at
                        // run time, the conversion throws here rather than at compile time, and
                        // only this member is affected.
                        this.@_contactId = @__fThisContactId = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(this.Property<int>("ContactId", (global::Uno.Extensions.Reactive.IFeed<int>)model.ContactId ?? throw new global::System.NullReferenceException("The feed property 'ContactId' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (global::System.Exception)
                {
                    if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                    {
                        this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'ContactId' from the updated model, this member is unlikely to work properly.");
                    }
                }
                global::Uno.Extensions.Reactive.Bindings.Bindable<int> @__fThisEntityId;
                try
                {
                    if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                    {
                        this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'EntityId' from the updated model.");
                    }
                    if (this.@_entityId is null)
                    {
                        // Same dynamic creation for EntityId. A null member still throws the
                        // NullReferenceException, which here is caught and logged instead of
                        // ending the swap.
                        this.@_entityId = @__fThisEntityId = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(this.Property<int>("EntityId", (global::Uno.Extensions.Reactive.IFeed<int>)model.EntityId ?? throw new global::System.NullReferenceException("The feed property 'EntityId' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (global::System.Exception)
                {
                    if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                    {
                        this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'EntityId' from the updated model, this member is unlikely to work properly.");
                    }
                }
                global::Uno.Extensions.Reactive.Bindings.Bindable<int> @__fThisContactTypeId;
                try
                {
                    if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                    {
                        this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'ContactTypeId' from the updated model.");
                    }
                    if (this.@_contactTypeId is null)
                    {
                        // ContactTypeId is recreated only when its field is null; otherwise this
                        // line is never reached.
                        this.@_contactTypeId = @__fThisContactTypeId = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(this.Property<int>("ContactTypeId", (global::Uno.Extensions.Reactive.IFeed<int>)model.ContactTypeId ?? throw new global::System.NullReferenceException("The feed property 'ContactTypeId' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (global::System.Exception)
                {
                    if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                    {
                        this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'ContactTypeId' from the updated model, this member is unlikely to work properly.");
                    }
                }
                global::Uno.Extensions.Reactive.Bindings.Bindable<string> @__fThisContact;
                try
                {
                    if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                    {
                        this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Contact' from the updated model.");
                    }
                    if (this.@_contact is null)
                    {
                        // Because the field check comes first, a changed type for Contact in the
                        // updated model goes unnoticed here when a bindable already exists; only
                        // the patch step sees the new model's member.
                        this.@_contact = @__fThisContact = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>("Contact", (global::Uno.Extensions.Reactive.IFeed<string>)model.Contact ?? throw new global::System.NullReferenceException("The feed property 'Contact' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (global::System.Exception)
                {
                    if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                    {
                        this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Contact' from the updated model, this member is unlikely to work properly.");
                    }
                }
                global::Uno.Extensions.Reactive.Bindings.Bindable<string> @__fThisNotes;
                try
                {
                    if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                    {
                        this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Notes' from the updated model.");
                    }
                    if (this.@_notes is null)
                    {
                        // Notes follows the same rule: creation from the updated model happens
                        // only when no bindable exists yet.
                        this.@_notes = @__fThisNotes = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>("Notes", (global::Uno.Extensions.Reactive.IFeed<string>)model.Notes ?? throw new global::System.NullReferenceException("The feed property 'Notes' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (global::System.Exception)
                {
                    if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                    {
                        this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Notes' from the updated model, this member is unlikely to work properly.");
                    }
                }
                global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.ContactTypeDto>> @__fThisContactTypes;
                try
                {
                    if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                    {
                        this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'ContactTypes' from the updated model.");
                    }
                    if (this.@_contactTypes is null)
                    {
                        // For ContactTypes, the full generic type must be converted through the
                        // dynamic value, so any difference in the list's element type makes this
                        // conversion fail and is logged as a warning.
                        this.@_contactTypes = @__fThisContactTypes = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.ContactTypeDto>>(this.Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.ContactTypeDto>>("ContactTypes", (global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.ContactTypeDto>>)model.ContactTypes ?? throw new global::System.NullReferenceException("The feed property 'ContactTypes' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (global::System.Exception)
                {
                    if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                    {
                        this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'ContactTypes' from the updated model, this member is unlikely to work properly.");
                    }
                }
                global::Uno.Extensions.Reactive.Bindings.Bindable<string> @__fThisSelectedMask;
                try
                {
                    if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                    {
                        this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SelectedMask' from the updated model.");
                    }
                    if (this.@_selectedMask is null)
                    {
                        // SelectedMask is the last bindable handled. A failure here leaves the
                        // earlier members as they were, since each has its own try block.
                        this.@_selectedMask = @__fThisSelectedMask = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>("SelectedMask", (global::Uno.Extensions.Reactive.IFeed<string>)model.SelectedMask ?? throw new global::System.NullReferenceException("The feed property 'SelectedMask' is null. Public feeds fields must be initialized in the constructor.")));
                    }
                }
                catch (global::System.Exception)
                {
                    if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                    {
                        this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SelectedMask' from the updated model, this member is unlikely to work properly.");
                    }
                }
                // PendingOptInStatusId, PendingAssignedTagIds and SetPendingOptIn are read
                // straight from Model on every access, so nothing is rebuilt here and these blocks
                // only log.
                try
                {
                    // These blocks cannot fail except through logging, so their warnings only
                    // appear if the logger itself throws.
                    if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                    {
                        this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'PendingOptInStatusId' from the updated model.");
                    }
                }
                catch (global::System.Exception)
                {
                    if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                    {
                        this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'PendingOptInStatusId' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                    {
                        this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'PendingAssignedTagIds' from the updated model.");
                    }
                }
                catch (global::System.Exception)
                {
                    if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                    {
                        this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'PendingAssignedTagIds' from the updated model, this member is unlikely to work properly.");
                    }
                }
                try
                {
                    if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                    {
                        this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SetPendingOptIn' from the updated model.");
                    }
                }
                catch (global::System.Exception)
                {
                    if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                    {
                        this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SetPendingOptIn' from the updated model, this member is unlikely to work properly.");
                    }
                }
                // ToDto is rebuilt in every case. Bindings to the ToDto property pick up the new
                // command only through the all-properties notification that __Reactive_UpdateModel
                // raises after this method returns.
                try
                {
                    if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                    {
                        // The lambda captures the dynamic model, so ToDto is resolved when the
                        // command runs, not here. If the updated model has no awaitable ToDto, the
                        // error appears only at execution and reaches the command's error handler,
                        // not the catch below.
                        this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'ToDto' from the updated model.");
                    }
                    // The command is rebuilt in every case, not only when it is null, so that it
                    // calls ToDto on the updated model and runs in the updated model's source
                    // context.
                    ToDto = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
                        "ToDto", 
                        new global::Uno.Extensions.Reactive.Commands.CommandConfig[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig{ Execute = new global::Uno.Extensions.AsyncAction<object>(async (global::System.Object reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct) => { await model.ToDto(); }) } },
                        global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
                        @ctx);
                }
                catch (global::System.Exception)
                {
                    // If rebuilding fails, the property keeps the previous command, which still
                    // calls ToDto on the model that __Reactive_UpdateModel has just detached.
                    if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                    {
                        this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'ToDto' from the updated model, this member is unlikely to work properly.");
                    }
                }

        }

        /// <summary>
        /// Forwards a model property change under the same name, so a binding on the view model
        /// refreshes when the model changes.
        /// </summary>
        private void __Reactive_OnModelPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
            => RaisePropertyChanged(args.PropertyName);

        /// <summary>
        /// The underlying <see cref="Model"/>.
        /// </summary>
        public global::Galtaro.Shell.Presentation.Entity.GeneralInfo.ContactEditorModel Model => (global::Galtaro.Shell.Presentation.Entity.GeneralInfo.ContactEditorModel)this.__reactiveModel;
        /// <summary>
        /// Bindable backing fields for the model's feeds; they stay null until the constructor, or
        /// the update path for a swapped model, fills them.
        /// </summary>
        private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _contactDto { get; set; }
        /// <summary>
        /// Like _contactDto, this is read by its public property with no null check, so reading
        /// ContactId before the constructor has filled it throws NullReferenceException.
        /// </summary>
        private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _contactId { get; set; }
        private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _entityId { get; set; }
        private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _contactTypeId { get; set; }
        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _contact { get; set; }
        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _notes { get; set; }
        private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.ContactTypeDto>> _contactTypes { get; set; }
        /// <summary>
        /// Only this class can assign these private setters, and no code here assigns null, so
        /// after construction each bindable instance stays fixed across model swaps.
        /// </summary>
        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _selectedMask { get; set; }
        /// <inheritdoc cref="global::Galtaro.Shell.Presentation.Entity.GeneralInfo.ContactEditorModel.Client" />
        public global::Galtaro.Api.Client.Infrastructure.IGaltaroClient Client => ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.ContactEditorModel)this.__reactiveModel).Client;
        /// <inheritdoc cref="global::Galtaro.Shell.Presentation.Entity.GeneralInfo.ContactEditorModel.ContactDto" />
        public int ContactDto
        {
            // Reads return the bindable's current value, and writes push the value back into the
            // model's feed.
            get => this._contactDto.GetValue();
            // The value goes to the bindable, not to the model object directly, so the model sees
            // it only through its ContactDto feed.
            set => this._contactDto.SetValue(value);
        }
        /// <inheritdoc cref="global::Galtaro.Shell.Presentation.Entity.GeneralInfo.ContactEditorModel.ContactId" />
        public int ContactId
        {
            // ContactId reads and writes _contactId, which was registered under the name
            // "ContactId", so the property name and the state name agree.
            get => this._contactId.GetValue();
            set => this._contactId.SetValue(value);
        }
        /// <inheritdoc cref="global::Galtaro.Shell.Presentation.Entity.GeneralInfo.ContactEditorModel.EntityId" />
        public int EntityId
        {
            get => this._entityId.GetValue();
            set => this._entityId.SetValue(value);
        }
        /// <inheritdoc cref="global::Galtaro.Shell.Presentation.Entity.GeneralInfo.ContactEditorModel.ContactTypeId" />
        public int ContactTypeId
        {
            // ContactTypeId is bound independently of ContactTypes; setting one here does not
            // change the other.
            get => this._contactTypeId.GetValue();
            set => this._contactTypeId.SetValue(value);
        }
        /// <inheritdoc cref="global::Galtaro.Shell.Presentation.Entity.GeneralInfo.ContactEditorModel.Contact" />
        public string Contact
        {
            get => this._contact.GetValue();
            set => this._contact.SetValue(value);
        }
        /// <inheritdoc cref="global::Galtaro.Shell.Presentation.Entity.GeneralInfo.ContactEditorModel.Notes" />
        public string Notes
        {
            get => this._notes.GetValue();
            set => this._notes.SetValue(value);
        }
        /// <inheritdoc cref="global::Galtaro.Shell.Presentation.Entity.GeneralInfo.ContactEditorModel.ContactTypes" />
        public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.ContactTypeDto> ContactTypes
        {
            // The getter returns whatever list the bindable currently holds, and the setter
            // replaces the whole list as one value, matching how the bindable was created.
            get => this._contactTypes.GetValue();
            set => this._contactTypes.SetValue(value);
        }
        /// <inheritdoc cref="global::Galtaro.Shell.Presentation.Entity.GeneralInfo.ContactEditorModel.SelectedMask" />
        public string SelectedMask
        {
            // SelectedMask is writable from the view like the other feed-backed properties, and
            // its value reaches the model only through the SelectedMask feed.
            get => this._selectedMask.GetValue();
            set => this._selectedMask.SetValue(value);
        }
        /// <inheritdoc cref="global::Galtaro.Shell.Presentation.Entity.GeneralInfo.ContactEditorModel.PendingOptInStatusId" />
        public int PendingOptInStatusId => Model.PendingOptInStatusId;
        /// <inheritdoc cref="global::Galtaro.Shell.Presentation.Entity.GeneralInfo.ContactEditorModel.PendingAssignedTagIds" />
        public global::System.Collections.Generic.IReadOnlyList<int> PendingAssignedTagIds => Model.PendingAssignedTagIds;
        /// <inheritdoc cref="global::Galtaro.Shell.Presentation.Entity.GeneralInfo.ContactEditorModel.SetPendingOptIn(int, IReadOnlyList&lt;int&gt;)" />
        public void SetPendingOptIn(int optInStatusId, global::System.Collections.Generic.IReadOnlyList<int> assignedTagIds) => Model.SetPendingOptIn(optInStatusId, assignedTagIds);
        /// <inheritdoc cref="global::Galtaro.Shell.Presentation.Entity.GeneralInfo.ContactEditorModel.ToDto()" />
        public global::Uno.Extensions.Reactive.IAsyncCommand ToDto { get; private set; }
    }
