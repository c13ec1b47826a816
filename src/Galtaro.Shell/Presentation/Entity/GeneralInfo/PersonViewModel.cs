/*
 * Exposes the state of PersonModel to data binding. Each model feed or state is wrapped in a
 * bindable field and surfaced as a plain property, and the model's upsert and delete calls become
 * parameterized async commands. The protected constructor wires everything against one model
 * instance, and every command shares that model's source context. The public constructor first
 * builds the model from its three services. When a replacement model is pushed in,
 * __Reactive_UpdateModel moves the back-reference and the property-change subscription to the new
 * model, rebuilds the commands against it, and then signals that every property changed.
 */
namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

/// <summary>
/// Binding-facing wrapper whose properties mirror PersonModel's public feeds by name, so a view
/// binds to IsBusy, Persons, PagedPersons and the rest without handling feeds itself.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonModel))]
public class PersonViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
    /// <summary>
    /// Holds the current model typed as object, so it can be swapped for another instance in
    /// __Reactive_UpdateModel; the Model property casts it back to PersonModel.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    protected object? __reactiveModel;
    /// <summary>
    /// Constructor arguments recorded as type, name and value triples. The field stays null unless
    /// the create flag is on in the effective hot reload support, and only then does
    /// __Reactive_GetModelArguments return it instead of the base result.
    /// </summary>
    private readonly (global::System.Type type, string name, object? value)[]? __reactiveModelArgs;
    /// <summary>
    /// The two DTO states are wrapped in their own bindable view model types rather than in a plain
    /// Bindable&lt;T&gt; like the scalar and list members below.
    /// </summary>
    private global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel? _currentEntity;
    private global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel? _generalInfo;
    /// <summary>
    /// Each Bindable field is assigned only while it is null, either in the constructor or in
    /// __Reactive_BindableInitializeForUpdatedModel, and backs the public property of the same
    /// name.
    /// </summary>
    Uno.Extensions.Reactive.Bindings.Bindable<bool> _isBusy { get; set; } 
    Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityPersonDto>> _persons { get; set; } 
    Uno.Extensions.Reactive.Bindings.Bindable<uint> _currentPage { get; set; } 
    Uno.Extensions.Reactive.Bindings.Bindable<uint> _pageSize { get; set; } 
    /// <summary>
    /// Follows the model feed that counts Persons, so it reads 0 when the person list is null or
    /// empty.
    /// </summary>
    Uno.Extensions.Reactive.Bindings.Bindable<uint> _totalCount { get; set; } 
    /// <summary>
    /// Slice of Persons chosen by the CurrentPage and PageSize states, which the model starts at 1
    /// and 10.
    /// </summary>
    Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityPersonDto>> _pagedPersons { get; set; } 
    /// <summary>
    /// Sample list from the model. For current entity id 7 it yields First1/Last1 through
    /// First100/Last100, each with EntityId 7. Id 0, which includes having no current entity, makes
    /// every item null, so the filter leaves an empty list.
    /// </summary>
    Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityPersonDto>> _personsSeeder { get; set; } 
    /// <summary>
    /// Builds PersonModel from the same three services. All binding setup happens in the protected
    /// constructor, which runs before this body.
    /// </summary>
    public PersonViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, global::Galtaro.Shell.Services.ICurrentEntityService entityContext, global::Galtaro.Shell.Services.Caching.ICacheService cacheService) 
        : this(new global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonModel(client, entityContext, cacheService))
    {
        // Arguments are kept only when the create flag is set; otherwise __reactiveModelArgs stays
        // null.
        if (global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.Create))
        {
            // Order and names match the model constructor parameters client, entityContext and
            // cacheService.
            __reactiveModelArgs = new (global::System.Type ContructorType, string argument, object? value)[]
            {
                (typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client), (typeof(global::Galtaro.Shell.Services.ICurrentEntityService), "entityContext", entityContext), (typeof(global::Galtaro.Shell.Services.Caching.ICacheService), "cacheService", cacheService)
            };
        }
    }

    /// <summary>
    /// Ties this wrapper to one model instance. It shares the model's source context, links the
    /// model's disposal to this object, creates a bindable for each feed, builds the two commands
    /// and forwards model property changes.
    /// </summary>
    protected PersonViewModel(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonModel model)
    {
        // The context is fetched or created for the model and then assigned to this object, so the
        // feeds read through the model and the commands created below share one context.
        var ctx__ = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
        global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, ctx__);

        // The cast requires the model to implement IAsyncDisposable; registering it disposes the
        // model together with this wrapper.
        this.RegisterDisposable((global::System.IAsyncDisposable)model);
        __reactiveModel = model;
        // Back-reference from the model to this wrapper; __Reactive_UpdateModel clears it on the
        // old model and sets it on the new one.
        model.__reactiveBindableViewModel = this;
        // The null checks let the same assignments appear again in
        // __Reactive_BindableInitializeForUpdatedModel without replacing a bindable that already
        // exists.
        if (_isBusy is null)
        {
            // A null feed from the model throws here and names the member, so construction stops
            // before any property is read.
            _isBusy = new Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>(nameof(IsBusy), model.IsBusy ?? throw new global::System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
        }

        if (_currentEntity is null)
        {
            // The bindable is keyed by nameof(CurrentEntity), the same name as the public property
            // declared below.
            _currentEntity = new global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.CurrentEntityDto>(nameof(CurrentEntity), model.CurrentEntity ?? throw new global::System.NullReferenceException("The feed field 'CurrentEntity' is null. Public feeds fields must be initialized in the constructor.")));
        }

        if (_generalInfo is null)
        {
            _generalInfo = new global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto>(nameof(GeneralInfo), model.GeneralInfo ?? throw new global::System.NullReferenceException("The feed field 'GeneralInfo' is null. Public feeds fields must be initialized in the constructor.")));
        }

        if (_persons is null)
        {
            // Wraps the model feed that loads people for the cached current entity's id; when
            // there is no entity, the model asks with id 0.
            _persons = new Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityPersonDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityPersonDto>>(nameof(Persons), model.Persons ?? throw new global::System.NullReferenceException("The feed property 'Persons' is null. Public feeds fields must be initialized in the constructor.")));
        }

        if (_currentPage is null)
        {
            // CurrentPage and PageSize are writable states, so the setters below change the paging
            // that PagedPersons is derived from.
            _currentPage = new Uno.Extensions.Reactive.Bindings.Bindable<uint>(Property<uint>(nameof(CurrentPage), model.CurrentPage ?? throw new global::System.NullReferenceException("The feed property 'CurrentPage' is null. Public feeds fields must be initialized in the constructor.")));
        }

        if (_pageSize is null)
        {
            _pageSize = new Uno.Extensions.Reactive.Bindings.Bindable<uint>(Property<uint>(nameof(PageSize), model.PageSize ?? throw new global::System.NullReferenceException("The feed property 'PageSize' is null. Public feeds fields must be initialized in the constructor.")));
        }

        if (_totalCount is null)
        {
            // Read-only in the model, derived from the Persons list count.
            _totalCount = new Uno.Extensions.Reactive.Bindings.Bindable<uint>(Property<uint>(nameof(TotalCount), model.TotalCount ?? throw new global::System.NullReferenceException("The feed property 'TotalCount' is null. Public feeds fields must be initialized in the constructor.")));
        }

        if (_pagedPersons is null)
        {
            // Derived in the model from Persons, CurrentPage and PageSize together.
            _pagedPersons = new Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityPersonDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityPersonDto>>(nameof(PagedPersons), model.PagedPersons ?? throw new global::System.NullReferenceException("The feed property 'PagedPersons' is null. Public feeds fields must be initialized in the constructor.")));
        }

        if (_personsSeeder is null)
        {
            _personsSeeder = new Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityPersonDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityPersonDto>>(nameof(PersonsSeeder), model.PersonsSeeder ?? throw new global::System.NullReferenceException("The feed property 'PersonsSeeder' is null. Public feeds fields must be initialized in the constructor.")));
        }

        // Upsert accepts only an EntityPersonDto parameter: CanExecute returns false for null or
        // any other type. Execute casts the parameter and awaits model.UpsertAsync with the
        // command's cancellation token. Errors go to the default handler, and the command runs in
        // the context set above.
        UpsertAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(UpsertAsync), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig() { CanExecute = reactive_commandParameter => { if (!(reactive_commandParameter is Galtaro.Data.Dto.Entities.EntityPersonDto)) { return false; } if (reactive_commandParameter is not Galtaro.Data.Dto.Entities.EntityPersonDto) { return false; } return true; }, Execute = async (reactive_commandParameter, reactive_ct) => await model.UpsertAsync((Galtaro.Data.Dto.Entities.EntityPersonDto)reactive_commandParameter!, reactive_ct) } }, Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx__);
        // Delete accepts only a boxed int id, so a long, a string or null makes CanExecute false.
        // For example, a parameter of 5 calls model.DeleteAsync(5, token), while "5" is refused.
        DeleteAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(DeleteAsync), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig() { CanExecute = reactive_commandParameter => { if (!(reactive_commandParameter is int)) { return false; } return true; }, Execute = async (reactive_commandParameter, reactive_ct) => await model.DeleteAsync((int)reactive_commandParameter!, reactive_ct) } }, Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx__);

        // Only models that raise INotifyPropertyChanged are subscribed;
        // __Reactive_OnModelPropertyChanged re-raises their notifications on this object under the
        // same property name.
        if (model is global::System.ComponentModel.INotifyPropertyChanged npc)
        {
            npc.PropertyChanged += __Reactive_OnModelPropertyChanged;
        }
    }

    /// <inheritdoc />
    protected override (global::System.Type type, string name, object? value)[]? __Reactive_GetModelArguments() => __reactiveModelArgs ?? base.__Reactive_GetModelArguments();

    /// <inheritdoc />
    protected sealed override void __Reactive_UpdateModel(object updatedModel)
    {
        // __reactiveModel points at the new model first, so Model returns it for the rest of this
        // method. The old one is held in previous until its back-reference and subscription are
        // released below.
        var previous = __reactiveModel;
        __reactiveModel = updatedModel;

        // previous is null when no model was stored before, and then there is nothing to detach.
        if (previous is not null)
        {
            ((dynamic)previous).__reactiveBindableViewModel = null;

            // Unsubscribing stops notifications from the replaced model from reaching this wrapper
            // after the swap.
            if (previous is global::System.ComponentModel.INotifyPropertyChanged oldNpc)
            {
                oldNpc.PropertyChanged -= __Reactive_OnModelPropertyChanged;
            }
        }

        ((dynamic)updatedModel).__reactiveBindableViewModel = this;

        // As in the constructor, the cast needs the new model to implement IAsyncDisposable, and
        // the new model's disposal is then tied to this wrapper.
        RegisterDisposable((global::System.IAsyncDisposable)updatedModel);

        // The new model's context is passed on, so the rebuilt commands run in it rather than in
        // the context captured at construction.
        var ctx__ = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel);
        // Fills any bindable field that is still null and rebuilds both commands against the new
        // model.
        __Reactive_BindableInitializeForUpdatedModel(updatedModel, ctx__);
        // Receives both the old and the new model, which is why previous was kept above.
        __Reactive_TryPatchBindableProperties(previous, updatedModel);

        // Re-subscribes the same handler the constructor used, now on the new model.
        if (updatedModel is global::System.ComponentModel.INotifyPropertyChanged newNpc)
        {
            newNpc.PropertyChanged += __Reactive_OnModelPropertyChanged;
        }

        // An empty property name in PropertyChanged means all properties changed, so bound views
        // reread every property after the swap.
        RaisePropertyChanged(string.Empty);
    }

    /// <summary>Initialize the reactive fields from the updated model.</summary>
    protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
    {
        // Each member gets its own try block, so a failure for one member, such as a member the
        // dynamic access cannot find on the updated model, is only logged and the remaining
        // members are still initialized.
        try
        {
            // IsEnabled is checked first so the message is logged only when trace output is on.
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, $"(RE)initializing 'IsBusy' from the updated model.");
            }

            // Bindables created in the constructor are not replaced here. Only a field that is
            // still null is filled, by reading the member from the updated model through dynamic
            // access and casting it to the matching feed type.
            if (_isBusy is null)
            {
                // If the member's runtime type is not IFeed<bool>, the cast fails and control goes
                // to the catch below.
                _isBusy = new Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>(nameof(IsBusy), ((global::Uno.Extensions.Reactive.IFeed<bool>)((dynamic)updatedModel).IsBusy) ?? throw new global::System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch
        {
            // Only a warning is logged, and the field is left as it was.
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, $"Failed to initialize 'IsBusy' from the updated model, this member is unlikely to work properly.");
            }
        }

        try
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, $"(RE)initializing 'CurrentEntity' from the updated model.");
            }

            if (_currentEntity is null)
            {
                _currentEntity = new global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.CurrentEntityDto>(nameof(CurrentEntity), ((global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.Entities.CurrentEntityDto>)((dynamic)updatedModel).CurrentEntity) ?? throw new global::System.NullReferenceException("The feed field 'CurrentEntity' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, $"Failed to initialize 'CurrentEntity' from the updated model, this member is unlikely to work properly.");
            }
        }

        try
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, $"(RE)initializing 'GeneralInfo' from the updated model.");
            }

            if (_generalInfo is null)
            {
                _generalInfo = new global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto>(nameof(GeneralInfo), ((global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto>)((dynamic)updatedModel).GeneralInfo) ?? throw new global::System.NullReferenceException("The feed field 'GeneralInfo' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, $"Failed to initialize 'GeneralInfo' from the updated model, this member is unlikely to work properly.");
            }
        }

        try
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, $"(RE)initializing 'Persons' from the updated model.");
            }

            if (_persons is null)
            {
                _persons = new Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityPersonDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityPersonDto>>(nameof(Persons), ((global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityPersonDto>>)((dynamic)updatedModel).Persons) ?? throw new global::System.NullReferenceException("The feed property 'Persons' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, $"Failed to initialize 'Persons' from the updated model, this member is unlikely to work properly.");
            }
        }

        try
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, $"(RE)initializing 'CurrentPage' from the updated model.");
            }

            if (_currentPage is null)
            {
                _currentPage = new Uno.Extensions.Reactive.Bindings.Bindable<uint>(Property<uint>(nameof(CurrentPage), ((global::Uno.Extensions.Reactive.IFeed<uint>)((dynamic)updatedModel).CurrentPage) ?? throw new global::System.NullReferenceException("The feed property 'CurrentPage' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, $"Failed to initialize 'CurrentPage' from the updated model, this member is unlikely to work properly.");
            }
        }

        try
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, $"(RE)initializing 'PageSize' from the updated model.");
            }

            if (_pageSize is null)
            {
                _pageSize = new Uno.Extensions.Reactive.Bindings.Bindable<uint>(Property<uint>(nameof(PageSize), ((global::Uno.Extensions.Reactive.IFeed<uint>)((dynamic)updatedModel).PageSize) ?? throw new global::System.NullReferenceException("The feed property 'PageSize' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, $"Failed to initialize 'PageSize' from the updated model, this member is unlikely to work properly.");
            }
        }

        try
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, $"(RE)initializing 'TotalCount' from the updated model.");
            }

            if (_totalCount is null)
            {
                _totalCount = new Uno.Extensions.Reactive.Bindings.Bindable<uint>(Property<uint>(nameof(TotalCount), ((global::Uno.Extensions.Reactive.IFeed<uint>)((dynamic)updatedModel).TotalCount) ?? throw new global::System.NullReferenceException("The feed property 'TotalCount' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, $"Failed to initialize 'TotalCount' from the updated model, this member is unlikely to work properly.");
            }
        }

        try
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, $"(RE)initializing 'PagedPersons' from the updated model.");
            }

            if (_pagedPersons is null)
            {
                _pagedPersons = new Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityPersonDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityPersonDto>>(nameof(PagedPersons), ((global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityPersonDto>>)((dynamic)updatedModel).PagedPersons) ?? throw new global::System.NullReferenceException("The feed property 'PagedPersons' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, $"Failed to initialize 'PagedPersons' from the updated model, this member is unlikely to work properly.");
            }
        }

        try
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, $"(RE)initializing 'PersonsSeeder' from the updated model.");
            }

            if (_personsSeeder is null)
            {
                _personsSeeder = new Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityPersonDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityPersonDto>>(nameof(PersonsSeeder), ((global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityPersonDto>>)((dynamic)updatedModel).PersonsSeeder) ?? throw new global::System.NullReferenceException("The feed property 'PersonsSeeder' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, $"Failed to initialize 'PersonsSeeder' from the updated model, this member is unlikely to work properly.");
            }
        }

        try
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, $"(RE)initializing 'UpsertAsync' from the updated model.");
            }

            // Unlike the bindables, the commands are rebuilt on every update, so they call
            // UpsertAsync on the updated model through dynamic dispatch and run in the context
            // passed in. The parameter rule is the same as in the constructor.
            UpsertAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(UpsertAsync), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig() { CanExecute = reactive_commandParameter => { if (!(reactive_commandParameter is Galtaro.Data.Dto.Entities.EntityPersonDto)) { return false; } if (reactive_commandParameter is not Galtaro.Data.Dto.Entities.EntityPersonDto) { return false; } return true; }, Execute = async (reactive_commandParameter, reactive_ct) => await ((dynamic)updatedModel).UpsertAsync((Galtaro.Data.Dto.Entities.EntityPersonDto)reactive_commandParameter!, reactive_ct) } }, Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
        }
        catch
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

            // Also rebuilt on every update with the same boxed int rule, now calling DeleteAsync
            // on the updated model.
            DeleteAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(DeleteAsync), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig() { CanExecute = reactive_commandParameter => { if (!(reactive_commandParameter is int)) { return false; } return true; }, Execute = async (reactive_commandParameter, reactive_ct) => await ((dynamic)updatedModel).DeleteAsync((int)reactive_commandParameter!, reactive_ct) } }, Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
        }
        catch
        {
            if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                __Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, $"Failed to initialize 'DeleteAsync' from the updated model, this member is unlikely to work properly.");
            }
        }
    }

    /// <summary>Propagate INotifyPropertyChanged notifications from the underlying model.</summary>
    private void __Reactive_OnModelPropertyChanged(object? sender, global::System.ComponentModel.PropertyChangedEventArgs args) => RaisePropertyChanged(args.PropertyName);

    /// <summary>
    /// Typed view of the current model; after an update, this is the model that was passed to
    /// __Reactive_UpdateModel.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonModel Model => (global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PersonModel)__reactiveModel!;

    /// <summary>
    /// Reads and writes go through the bindable created from model.IsBusy, which starts as false.
    /// </summary>
    public global::System.Boolean IsBusy
    {
        get
        {
            return _isBusy.GetValue();
        }
        set
        {
            _isBusy.SetValue(value);
        }
    }

    /// <summary>
    /// The DynamicDependency attribute keeps the public properties of the wrapper type during
    /// trimming, so members that are reached only by name stay available.
    /// </summary>
    public global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel CurrentEntity
    {
        [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel))]
        get
        {
            // The null-forgiving operator relies on the constructor having assigned the field.
            return _currentEntity!;
        }
        // The setter is private, so only this class can replace the wrapper instance.
        private set
        {
                _currentEntity = value;
        }
    }

    public global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel GeneralInfo
    {
        [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel))]
        get
        {
            return _generalInfo!;
        }
        private set
        {
                _generalInfo = value;
        }
    }

    /// <summary>
    /// Holds the latest list delivered by the model's Persons feed for the current entity.
    /// </summary>
    public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityPersonDto> Persons
    {
        get
        {
            return _persons.GetValue();
        }
        set
        {
            _persons.SetValue(value);
        }
    }

    /// <summary>
    /// Setting a page number here changes which items PagedPersons holds.
    /// </summary>
    public global::System.UInt32 CurrentPage
    {
        get
        {
            return _currentPage.GetValue();
        }
        set
        {
            _currentPage.SetValue(value);
        }
    }

    public global::System.UInt32 PageSize
    {
        get
        {
            return _pageSize.GetValue();
        }
        set
        {
            _pageSize.SetValue(value);
        }
    }

    /// <summary>
    /// Holds the number of items in Persons, as counted in the model.
    /// </summary>
    public global::System.UInt32 TotalCount
    {
        get
        {
            return _totalCount.GetValue();
        }
        set
        {
            _totalCount.SetValue(value);
        }
    }

    /// <summary>
    /// Holds the current page of Persons, as derived in the model from Persons, CurrentPage and
    /// PageSize.
    /// </summary>
    public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityPersonDto> PagedPersons
    {
        get
        {
            return _pagedPersons.GetValue();
        }
        set
        {
            _pagedPersons.SetValue(value);
        }
    }

    /// <summary>
    /// Holds the 100 sample entries for a nonzero entity id, or an empty list otherwise.
    /// </summary>
    public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityPersonDto> PersonsSeeder
    {
        get
        {
            return _personsSeeder.GetValue();
        }
        set
        {
            _personsSeeder.SetValue(value);
        }
    }

    /// <summary>
    /// Set only in the protected constructor and in __Reactive_BindableInitializeForUpdatedModel;
    /// its parameter must be an EntityPersonDto.
    /// </summary>
    public global::Uno.Extensions.Reactive.IAsyncCommand UpsertAsync { get; private set; } 

    /// <summary>
    /// Expects the person id as a boxed int command parameter; any other parameter keeps the
    /// command disabled.
    /// </summary>
    public global::Uno.Extensions.Reactive.IAsyncCommand DeleteAsync { get; private set; } 

}
