/*
 * Adapts EntitySearchModel for XAML binding by wrapping each model feed in a Bindable, a list
 * state or a bindable wrapper view model, and each model method in an AsyncCommand, all tied to
 * one SourceContext. The public constructor builds the model from a client, an entity context and
 * a cache service, and the protected constructor then does all the wiring. Under view-model hot
 * reload, __Reactive_UpdateModel detaches the outgoing model, attaches the new one and rebuilds
 * the commands through __Reactive_BindableInitializeForUpdatedModel, and the base class repoints
 * the existing bindables. Changes raised by the model come back through
 * __Reactive_OnModelPropertyChanged, and writes to the public properties go out through the
 * Bindables.
 */
namespace Galtaro.Shell.Presentation.Entity;
/// <summary>
/// Exposes EntitySearchModel to the UI. Feed-backed members become bindable properties and model
/// methods become async commands. Each model has one view model that owns it, and the model can be
/// swapped at runtime when view-model hot reload is on.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(global::Galtaro.Shell.Presentation.Entity.EntitySearchModel))]
public class EntitySearchViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
    /// <summary>
    /// Typed as object rather than EntitySearchModel, so a model of a reloaded type can be stored
    /// here without a cast. Model casts it back on every read, and __Reactive_UpdateModel reads the
    /// outgoing instance from here before it overwrites the field. EditorBrowsable Never hides it
    /// from IntelliSense, although derived classes can still reach it.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    protected object __reactiveModel;
    /// <summary>
    /// Each entry pairs a parameter type and name with the value that was passed in, in the order
    /// of the model constructor's parameters. Only the public constructor fills the array, and only
    /// when hot reload covers view models. An instance built through the protected constructor
    /// keeps null here for its whole life.
    /// </summary>
    private (global::System.Type Type, string Name, object Value)[] __reactiveModelArgs;

    /// <summary>
    /// Backing Bindable for SearchString. It is a private auto-property that is assigned once,
    /// during construction. A later model swap keeps the same instance, and the base class repoints
    /// it at the new model's feed instead of replacing it.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _searchString { get; set; }
    /// <summary>
    /// Backing Bindable for IsSearchRefreshing, wrapping a bool feed from the model. Like the other
    /// Bindables, it is created only on a pass that finds it null.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isSearchRefreshing { get; set; }
    /// <summary>
    /// Backing field of Config. Unlike the Bindable members, it holds a generated wrapper view
    /// model, so bindings can reach single fields of EntitySearchConfig and not only the whole
    /// record.
    /// </summary>
    private BindableEntitySearchConfigViewModel
        _config;
    /// <summary>
    /// Backing field of DraftConfig. It is a second wrapper of the same type as _config but is fed
    /// from the model's DraftConfig feed, so a value written through one wrapper does not show up
    /// in the other.
    /// </summary>
    private BindableEntitySearchConfigViewModel
        _draftConfig;
    /// <summary>
    /// Bindable over the model's Companies feed. Each value of the feed is a whole read-only list,
    /// so the Companies setter replaces the list as a unit and never edits single items.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>>
        _companies
    { get; set; }
    /// <summary>
    /// Bindable over the model's EntityTypes feed, built the same way as _companies but with
    /// EntityTypeDto items.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTypeDto>>
        _entityTypes
    { get; set; }
    /// <summary>
    /// Bindable over the model's EntityTags feed, with the same shape as the other list Bindables
    /// and EntityTagDto items.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTagDto>>
        _entityTags
    { get; set; }
    /// <summary>
    /// Bindable over the model's EntityGroups feed, with EntityGroupDto items.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityGroupDto>>
        _entityGroups
    { get; set; }
    /// <summary>
    /// Bindable over CompaniesWithAny. It has the same item type as _companies but wraps a separate
    /// model feed, so the two properties can hold different lists at the same time.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>>
        _companiesWithAny
    { get; set; }
    /// <summary>
    /// Counterpart of _entityTypes, fed from the model's EntityTypesWithAny feed and not from
    /// EntityTypes.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTypeDto>>
        _entityTypesWithAny
    { get; set; }
    /// <summary>
    /// Counterpart of _entityTags, fed from the model's EntityTagsWithAny feed.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTagDto>>
        _entityTagsWithAny
    { get; set; }
    /// <summary>
    /// Counterpart of _entityGroups, fed from the model's EntityGroupsWithAny feed.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityGroupDto>>
        _entityGroupsWithAny
    { get; set; }
    /// <summary>
    /// Bindable for CompanyChipText. It is one of five string chip members (company, entity type,
    /// tag, group and search-on), and each wraps its own model feed. This class computes none of
    /// the chip text.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _companyChipText { get; set; }
    /// <summary>
    /// Chip text for the entity type filter, wrapping the model's EntityTypeChipText feed.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _entityTypeChipText { get; set; }
    /// <summary>
    /// Chip text for the tag filter, wrapping the model's EntityTagChipText feed.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _entityTagChipText { get; set; }
    /// <summary>
    /// Chip text for the group filter, wrapping the model's EntityGroupChipText feed.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _entityGroupChipText { get; set; }
    /// <summary>
    /// The one chip member typed bool rather than string. It wraps IFeed&lt;bool&gt;, so the model
    /// feed behind it must carry bool values.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _includeInactiveChip { get; set; }
    /// <summary>
    /// Chip text wrapping the model's SearchOnChipText feed.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _searchOnChipText { get; set; }
    /// <summary>
    /// Holds the bindable list built over the model's Results list state, not the model's feed
    /// object itself. The Results property returns this value.
    /// </summary>
    private global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.Entities.EntitySearchResultDto>
        _results;
    /// <summary>
    /// Bindable for SelectedIndex, over an int feed.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _selectedIndex { get; set; }
    /// <summary>
    /// Backing field of SelectedResult. It holds a wrapper view model over a single
    /// EntitySearchResultDto value.
    /// </summary>
    private global::Galtaro.Data.Dto.Entities.BindableEntitySearchResultDtoViewModel
        _selectedResult;
    /// <summary>
    /// Builds the model from the three injected services and hands it to the protected constructor
    /// through the this(...) chain. That chained constructor runs to completion before this body
    /// starts, so every command and bindable is already wired when the hot-reload check below runs.
    /// </summary>
    public EntitySearchViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, global::Galtaro.Shell.Services.ICurrentEntityService entityContext, global::Galtaro.Shell.Services.Caching.ICacheService cacheService)
        : this(new global::Galtaro.Shell.Presentation.Entity.EntitySearchModel(client, entityContext, cacheService))
    {
        // The constructor arguments are kept only when view-model hot reload is enabled, so the
        // model can be rebuilt with the same services later. Otherwise __reactiveModelArgs stays
        // null and __Reactive_GetModelArguments falls back to the base implementation.
        if (global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.ViewModels))
        {
            // For example, with hot reload on, the array holds three entries: client,
            // entityContext and cacheService. They appear in that order and under the names of the
            // model constructor's parameters, and __Reactive_GetModelArguments later returns this
            // same array.
            __reactiveModelArgs = [
                (typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client),
                (typeof(global::Galtaro.Shell.Services.ICurrentEntityService), "entityContext", entityContext),
                (typeof(global::Galtaro.Shell.Services.Caching.ICacheService), "cacheService", cacheService),
            ];
        }
    }

    /// <summary>
    /// Does all the wiring for a given model. When it is called directly, for example from a
    /// derived class, no constructor arguments are recorded, so __Reactive_GetModelArguments defers
    /// to the base implementation for that instance.
    /// </summary>
    protected EntitySearchViewModel(global::Galtaro.Shell.Presentation.Entity.EntitySearchModel model)
    {
        // The model and this view model share one SourceContext. Every command and list state
        // created below uses ctx, so feeds read through the view model resolve against the same
        // states the model writes to. This must run before any command or property is wired.
        var ctx = Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
        // GetOrCreate returns the model's context if it already has one. Set then attaches that
        // same context to this view model instead of creating a second one.
        global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, ctx);

        // This view model owns the model and disposes it with itself. Nothing else should dispose
        // the model while this view model is alive.
        this.RegisterDisposable(model);
        // Stored before any member is wired, so Model already returns this instance while the
        // bindables below are being created.
        __reactiveModel = model;
        // Back-reference from the model to the view model that wraps it. __Reactive_UpdateModel
        // clears it on the outgoing model and sets it on the incoming one.
        model.__reactiveBindableViewModel = this;
        // CanExecute passes only for a non-null EntitySearchResultDto, so null or any other
        // parameter leaves the command disabled. Execute casts without checking and relies on that
        // gate.
        SelectEntityAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("SelectEntityAsync", [
        new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is global::Galtaro.Data.Dto.Entities.EntitySearchResultDto reactive_result && reactive_result is not null, Execute = new global::Uno.Extensions.AsyncAction<object>(async (reactive_commandParameter, reactive_ct) => { var result = (global::Galtaro.Data.Dto.Entities.EntitySearchResultDto)reactive_commandParameter; var ct = reactive_ct; await model.SelectEntityAsync(result, ct); }) }], global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
        // Each bindable is created only if still null. A derived class or an earlier pass may
        // already have set it, and a second creation would orphan the existing bindings. A null
        // feed on the model fails at once with NullReferenceException instead of producing a
        // property that breaks later.
        if (_searchString is null)
        {
            // The ?? throw sits inside the argument list, so it is evaluated before Property is
            // called. A null feed therefore throws before any property named SearchString is
            // registered. nameof keeps the registered name in step with the public property if
            // that property is renamed.
            _searchString = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>(nameof(SearchString), model.SearchString ?? throw new global::System.NullReferenceException("The feed property 'SearchString' is null. Public feeds fields must be initialized in the constructor.")));
        }

        if (_isSearchRefreshing is null)
        {
            // Same construction as SearchString, but with a bool feed. The exception text names
            // the model member, so a missing feed can be traced from the exception alone.
            _isSearchRefreshing = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property<bool>(nameof(IsSearchRefreshing), model.IsSearchRefreshing ?? throw new global::System.NullReferenceException("The feed property 'IsSearchRefreshing' is null. Public feeds fields must be initialized in the constructor.")));
        }

        // Config and DraftConfig wrap the same record type in separate bindable view models. The
        // committed config and the draft being edited in the filter pane therefore stay
        // independent until CommitDraftAsync or ClearDraftAsync runs.
        if (Config is null)
        {
            // The wrapper gets a typed Property rather than the raw feed. It reads and writes
            // EntitySearchConfig values through this view model under the name Config.
            Config = new BindableEntitySearchConfigViewModel(this.Property<global::Galtaro.Shell.Presentation.Entity.EntitySearchConfig>(nameof(Config), model.Config ?? throw new global::System.NullReferenceException("The feed field 'Config' is null. Public feeds fields must be initialized in the constructor.")));
        }

        if (DraftConfig is null)
        {
            // Same wiring as Config, but against model.DraftConfig. A null DraftConfig throws here
            // even when Config was wired without error, and the whole constructor then fails.
            DraftConfig = new BindableEntitySearchConfigViewModel(this.Property<global::Galtaro.Shell.Presentation.Entity.EntitySearchConfig>(nameof(DraftConfig), model.DraftConfig ?? throw new global::System.NullReferenceException("The feed field 'DraftConfig' is null. Public feeds fields must be initialized in the constructor.")));
        }

        if (_companies is null)
        {
            // Wired from model.Companies under the name Companies. The list Bindables below differ
            // only in item type, source feed and name.
            _companies = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>>(this.Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>>(nameof(Companies), model.Companies ?? throw new global::System.NullReferenceException("The feed property 'Companies' is null. Public feeds fields must be initialized in the constructor.")));
        }

        if (_entityTypes is null)
        {
            // EntityTypes is wired like Companies, with EntityTypeDto as the item type.
            _entityTypes = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTypeDto>>(this.Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTypeDto>>(nameof(EntityTypes), model.EntityTypes ?? throw new global::System.NullReferenceException("The feed property 'EntityTypes' is null. Public feeds fields must be initialized in the constructor.")));
        }

        if (_entityTags is null)
        {
            // EntityTags is wired like Companies, with EntityTagDto as the item type.
            _entityTags = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTagDto>>(this.Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTagDto>>(nameof(EntityTags), model.EntityTags ?? throw new global::System.NullReferenceException("The feed property 'EntityTags' is null. Public feeds fields must be initialized in the constructor.")));
        }

        if (_entityGroups is null)
        {
            // EntityGroups is wired like Companies, with EntityGroupDto as the item type.
            _entityGroups = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityGroupDto>>(this.Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityGroupDto>>(nameof(EntityGroups), model.EntityGroups ?? throw new global::System.NullReferenceException("The feed property 'EntityGroups' is null. Public feeds fields must be initialized in the constructor.")));
        }

        // The *WithAny lists are bound separately from the plain lists, so the filter pickers and
        // any other consumer of the plain lists can each read their own feed.
        if (_companiesWithAny is null)
        {
            // Wired from model.CompaniesWithAny, not model.Companies. Swapping the two source
            // feeds here would put one list where the other is expected, and because the types
            // match, the compiler would not catch it.
            _companiesWithAny = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>>(this.Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>>(nameof(CompaniesWithAny), model.CompaniesWithAny ?? throw new global::System.NullReferenceException("The feed property 'CompaniesWithAny' is null. Public feeds fields must be initialized in the constructor.")));
        }

        if (_entityTypesWithAny is null)
        {
            // EntityTypesWithAny reads its own model feed, separate from EntityTypes.
            _entityTypesWithAny = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTypeDto>>(this.Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTypeDto>>(nameof(EntityTypesWithAny), model.EntityTypesWithAny ?? throw new global::System.NullReferenceException("The feed property 'EntityTypesWithAny' is null. Public feeds fields must be initialized in the constructor.")));
        }

        if (_entityTagsWithAny is null)
        {
            // EntityTagsWithAny reads its own model feed, separate from EntityTags.
            _entityTagsWithAny = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTagDto>>(this.Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTagDto>>(nameof(EntityTagsWithAny), model.EntityTagsWithAny ?? throw new global::System.NullReferenceException("The feed property 'EntityTagsWithAny' is null. Public feeds fields must be initialized in the constructor.")));
        }

        if (_entityGroupsWithAny is null)
        {
            // EntityGroupsWithAny reads its own model feed, separate from EntityGroups.
            _entityGroupsWithAny = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityGroupDto>>(this.Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityGroupDto>>(nameof(EntityGroupsWithAny), model.EntityGroupsWithAny ?? throw new global::System.NullReferenceException("The feed property 'EntityGroupsWithAny' is null. Public feeds fields must be initialized in the constructor.")));
        }

        if (_companyChipText is null)
        {
            // The chip text Bindables follow the same pattern with string feeds. Their values come
            // entirely from the model, and this constructor only connects them.
            _companyChipText = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>(nameof(CompanyChipText), model.CompanyChipText ?? throw new global::System.NullReferenceException("The feed property 'CompanyChipText' is null. Public feeds fields must be initialized in the constructor.")));
        }

        if (_entityTypeChipText is null)
        {
            // Entity type chip text, from model.EntityTypeChipText.
            _entityTypeChipText = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>(nameof(EntityTypeChipText), model.EntityTypeChipText ?? throw new global::System.NullReferenceException("The feed property 'EntityTypeChipText' is null. Public feeds fields must be initialized in the constructor.")));
        }

        if (_entityTagChipText is null)
        {
            // Tag chip text, from model.EntityTagChipText.
            _entityTagChipText = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>(nameof(EntityTagChipText), model.EntityTagChipText ?? throw new global::System.NullReferenceException("The feed property 'EntityTagChipText' is null. Public feeds fields must be initialized in the constructor.")));
        }

        if (_entityGroupChipText is null)
        {
            // Group chip text, from model.EntityGroupChipText.
            _entityGroupChipText = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>(nameof(EntityGroupChipText), model.EntityGroupChipText ?? throw new global::System.NullReferenceException("The feed property 'EntityGroupChipText' is null. Public feeds fields must be initialized in the constructor.")));
        }

        if (_includeInactiveChip is null)
        {
            // The inactive chip is a bool, so its Property and its Bindable are both typed bool,
            // and the model's IncludeInactiveChip must be an IFeed<bool>.
            _includeInactiveChip = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property<bool>(nameof(IncludeInactiveChip), model.IncludeInactiveChip ?? throw new global::System.NullReferenceException("The feed property 'IncludeInactiveChip' is null. Public feeds fields must be initialized in the constructor.")));
        }

        if (_searchOnChipText is null)
        {
            // Search-on chip text, from model.SearchOnChipText. It is the last of the five string
            // chips.
            _searchOnChipText = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>(nameof(SearchOnChipText), model.SearchOnChipText ?? throw new global::System.NullReferenceException("The feed property 'SearchOnChipText' is null. Public feeds fields must be initialized in the constructor.")));
        }

        // Results is a list feed, not a single-value feed, so it goes through a list state instead
        // of a Bindable. GetOrCreateListState returns the existing state if this feed already has
        // one in ctx, which keeps model and UI on one list.
        if (Results is null)
        {
            // Read once into a local, so the null test and GetOrCreateListState both act on the
            // same instance.
            var results = model.Results;
            // A null Results feed throws before any list state is created, so the context never
            // holds a state for a missing feed.
            var resultsState = results is null ? throw new global::System.NullReferenceException("The list feed property 'Results' is null. Public feeds properties must be initialized in the constructor.") : ctx.GetOrCreateListState(results);
            // The name is passed as a literal that matches the Results property. The bindable list
            // returned here is what the UI enumerates.
            Results = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList("Results", resultsState);
        }

        if (_selectedIndex is null)
        {
            // SelectedIndex and SelectedResult are wired from two separate model feeds. Nothing in
            // this class keeps them in step, so any link between the index and the result has to
            // come from the model.
            _selectedIndex = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(this.Property<int>(nameof(SelectedIndex), model.SelectedIndex ?? throw new global::System.NullReferenceException("The feed property 'SelectedIndex' is null. Public feeds fields must be initialized in the constructor.")));
        }

        // SelectedResult is wrapped in its own bindable view model so the UI can bind to the
        // fields of the selected result, not only to the object as a whole.
        if (SelectedResult is null)
        {
            // The wrapper gets a Property of EntitySearchResultDto named SelectedResult and backed
            // by model.SelectedResult. Bindings then address fields such as
            // SelectedResult.SomeField through the wrapper.
            SelectedResult = new global::Galtaro.Data.Dto.Entities.BindableEntitySearchResultDtoViewModel(this.Property<global::Galtaro.Data.Dto.Entities.EntitySearchResultDto>(nameof(SelectedResult), model.SelectedResult ?? throw new global::System.NullReferenceException("The feed field 'SelectedResult' is null. Public feeds fields must be initialized in the constructor.")));
        }

        // These three commands take no parameter and have no CanExecute, so they are always
        // enabled. Any parameter passed is ignored, and so is the cancellation token.
        OpenConfigureAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OpenConfigureAsync", [
        new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = new global::Uno.Extensions.AsyncAction<object>(async (reactive_commandParameter, reactive_ct) => { await model.OpenConfigureAsync(); }) }], global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
        // An exception thrown by model.CommitDraftAsync goes to Command.DefaultErrorHandler, the
        // handler passed in here, as it does for every command in this class.
        CommitDraftAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("CommitDraftAsync", [
        new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = new global::Uno.Extensions.AsyncAction<object>(async (reactive_commandParameter, reactive_ct) => { await model.CommitDraftAsync(); }) }], global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
        // Built with the same ctx as the other commands. All four commands and the Results list
        // state therefore belong to one SourceContext.
        ClearDraftAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ClearDraftAsync", [
        new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = new global::Uno.Extensions.AsyncAction<object>(async (reactive_commandParameter, reactive_ct) => { await model.ClearDraftAsync(); }) }], global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
        // Property changes raised by the model are re-raised here under the same name, so bindings
        // on this view model see them. The handler is removed again when the model is swapped.
        if (model is global::System.ComponentModel.INotifyPropertyChanged npc)
        {
            // Only a model that implements INotifyPropertyChanged is subscribed. For any other
            // model nothing is forwarded, and the view model depends on its bindables alone.
            npc.PropertyChanged += __Reactive_OnModelPropertyChanged;
        }
    }

    /// <summary>
    /// Returns the stored constructor arguments when hot reload recorded them, so a replacement
    /// model can be built with the same client, entity context and cache service.
    /// </summary>
    protected override global::System.ValueTuple<global::System.Type, string, object>[] __Reactive_GetModelArguments()
    {
        // Read once into a local and then tested, so the check and the return see the same array.
        var args = __reactiveModelArgs;
        // Non-null only when the public constructor ran with view-model hot reload enabled.
        if (args is not null)
        {
            // Returns the array itself, holding client, entityContext and cacheService in that
            // order.
            return args;
        }

        // Reached for instances built through the protected constructor, or when hot reload was
        // off at construction time.
        return base.__Reactive_GetModelArguments();
    }

    /// <summary>
    /// Swaps in a new model instance during hot reload. The old model must be detached before the
    /// new one is attached; otherwise both would push property changes and both would point back at
    /// this view model.
    /// </summary>
    protected sealed override void __Reactive_UpdateModel(object updatedModel)
    {
        // The field is replaced first, so Model already returns the new instance while the rest of
        // the swap runs.
        var previousModel = __reactiveModel;
        // From this assignment on, the field holds updatedModel, even if a later step of the swap
        // throws.
        __reactiveModel = updatedModel;
        // On the very first swap there may be no previous model to detach.
        if (previousModel is not null)
        {
            ((dynamic)previousModel).__reactiveBindableViewModel = null;
            // Resolved at run time through dynamic, because the outgoing model may be of an older
            // compiled type. If that type has no assignable __reactiveBindableViewModel member,
            // the assignment throws here and the remaining steps of the swap do not run.
            if (previousModel is global::System.ComponentModel.INotifyPropertyChanged npc0)
            {
                // Removing the handler stops changes raised by the outgoing model from reaching
                // __Reactive_OnModelPropertyChanged. Without it, the old model could still raise
                // notifications on this view model after the swap.
                npc0.PropertyChanged -= __Reactive_OnModelPropertyChanged;
            }
        }

        ((dynamic)updatedModel).__reactiveBindableViewModel = this;
        // The new model is registered for disposal with this view model. The cast throws
        // InvalidCastException if the model does not implement IAsyncDisposable, and the swap then
        // stops part-way.
        this.RegisterDisposable((global::System.IAsyncDisposable)updatedModel);
        // The new model gets its own SourceContext. Commands are rebuilt against it here, before
        // the base patches the existing bindable properties onto the new model's feeds.
        __Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
        // The bindables created in the constructor are kept and repointed. This is why
        // __Reactive_BindableInitializeForUpdatedModel creates them only when they are still null.
        base.__Reactive_TryPatchBindableProperties(previousModel, updatedModel);
        // The handler is subscribed after patching, so events from the new model cannot arrive
        // while its properties are still half-wired.
        if (updatedModel is global::System.ComponentModel.INotifyPropertyChanged npc)
        {
            // Each swap removes the outgoing model's subscription and adds one for the incoming
            // model, so only the current model's changes are forwarded.
            npc.PropertyChanged += __Reactive_OnModelPropertyChanged;
        }

        // Raised last, once every member points at the new model, so bindings re-read their values
        // in one pass.
        this.RaisePropertyChanged("");
    }

    /// <summary>
    /// Rebinds every member to a model of possibly changed shape. The model is dynamic because the
    /// reloaded type may differ from EntitySearchModel at compile time.
    /// </summary>
    protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, Uno.Extensions.Reactive.Core.SourceContext ctx)
    {
        // Held as dynamic, so member lookups such as model.SearchString bind at run time against
        // the reloaded type. The lambdas below capture this local, so the recreated commands call
        // into updatedModel.
        dynamic model = updatedModel;
        // Each member is wrapped in its own try. A member that the new model lacks, or that
        // changed type, only logs a warning and leaves that member broken while the rest still
        // rebind.
        try
        {
            // The level check skips building the log call when trace logging is off.
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                // Each trace and warning message names its member, so the log shows which members
                // of a swap were rebuilt and which failed, in the order of the try blocks.
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SelectEntityAsync' from the updated model.");
            }

            // Commands are always recreated, never kept. Their delegates capture the model, so
            // keeping them would keep invoking the old instance.
            SelectEntityAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("SelectEntityAsync", [
            new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is global::Galtaro.Data.Dto.Entities.EntitySearchResultDto reactive_result && reactive_result is not null, Execute = new global::Uno.Extensions.AsyncAction<object>(async (object reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct) => { var result = (global::Galtaro.Data.Dto.Entities.EntitySearchResultDto)reactive_commandParameter; var ct = reactive_ct; await model.SelectEntityAsync(result, ct); }) }], global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
        }
        catch (global::System.Exception)
        {
            // The exception is not bound to a variable, so the warning names the member but
            // carries no detail from the exception. Execution then continues with the next block.
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                // Logged at Warning, which is above Trace, so it can still appear when the Trace
                // messages above are filtered out.
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SelectEntityAsync' from the updated model, this member is unlikely to work properly.");
            }
        }

        // The SearchString block is the first bindable after the SelectEntityAsync command. Each
        // later block repeats its shape: trace, create if null, log a warning on failure.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                // Written before the null check, so the trace line appears even when the Bindable
                // already exists and nothing is created.
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SearchString' from the updated model.");
            }

            // Bindables are created here only if missing. An existing one is patched by the base
            // class after this method returns.
            if (_searchString is null)
            {
                // The dynamic value is cast to the expected feed type. A type change in the
                // reloaded model throws here and lands in the catch below.
                _searchString = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>(nameof(SearchString), (global::Uno.Extensions.Reactive.IFeed<string>)model.SearchString ?? throw new global::System.NullReferenceException("The feed property 'SearchString' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception)
        {
            // This catch also receives the NullReferenceException from the null-feed check. During
            // a swap a missing feed therefore only logs a warning, while the same case in the
            // constructor propagates and fails construction.
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SearchString' from the updated model, this member is unlikely to work properly.");
            }
        }

        // IsSearchRefreshing block. The cast target is IFeed<bool>, so a reloaded model that
        // exposes another value type fails this member alone.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'IsSearchRefreshing' from the updated model.");
            }

            if (_isSearchRefreshing is null)
            {
                _isSearchRefreshing = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property<bool>(nameof(IsSearchRefreshing), (global::Uno.Extensions.Reactive.IFeed<bool>)model.IsSearchRefreshing ?? throw new global::System.NullReferenceException("The feed property 'IsSearchRefreshing' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'IsSearchRefreshing' from the updated model, this member is unlikely to work properly.");
            }
        }

        // Config block. The cast target is IFeed<EntitySearchConfig>, so changing the type of the
        // model's Config member makes this block log a warning.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Config' from the updated model.");
            }

            // Config is checked through its property because it has no Bindable field. The wrapper
            // view model is then held directly.
            if (Config is null)
            {
                Config = new BindableEntitySearchConfigViewModel(this.Property<global::Galtaro.Shell.Presentation.Entity.EntitySearchConfig>(nameof(Config), (global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Shell.Presentation.Entity.EntitySearchConfig>)model.Config ?? throw new global::System.NullReferenceException("The feed field 'Config' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Config' from the updated model, this member is unlikely to work properly.");
            }
        }

        // DraftConfig has its own try, so it succeeds or fails independently of Config even though
        // both use the same record type.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'DraftConfig' from the updated model.");
            }

            if (DraftConfig is null)
            {
                DraftConfig = new BindableEntitySearchConfigViewModel(this.Property<global::Galtaro.Shell.Presentation.Entity.EntitySearchConfig>(nameof(DraftConfig), (global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Shell.Presentation.Entity.EntitySearchConfig>)model.DraftConfig ?? throw new global::System.NullReferenceException("The feed field 'DraftConfig' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'DraftConfig' from the updated model, this member is unlikely to work properly.");
            }
        }

        // The four plain list blocks cast to an IFeed of an IReadOnlyList of their DTO type. A
        // model that exposes a different element type fails the cast for that member only.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Companies' from the updated model.");
            }

            if (_companies is null)
            {
                _companies = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>>(this.Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>>(nameof(Companies), (global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>>)model.Companies ?? throw new global::System.NullReferenceException("The feed property 'Companies' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Companies' from the updated model, this member is unlikely to work properly.");
            }
        }

        // EntityTypes block, with the cast to a feed of EntityTypeDto lists.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'EntityTypes' from the updated model.");
            }

            if (_entityTypes is null)
            {
                _entityTypes = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTypeDto>>(this.Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTypeDto>>(nameof(EntityTypes), (global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTypeDto>>)model.EntityTypes ?? throw new global::System.NullReferenceException("The feed property 'EntityTypes' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'EntityTypes' from the updated model, this member is unlikely to work properly.");
            }
        }

        // EntityTags block, with the cast to a feed of EntityTagDto lists.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'EntityTags' from the updated model.");
            }

            if (_entityTags is null)
            {
                _entityTags = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTagDto>>(this.Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTagDto>>(nameof(EntityTags), (global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTagDto>>)model.EntityTags ?? throw new global::System.NullReferenceException("The feed property 'EntityTags' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'EntityTags' from the updated model, this member is unlikely to work properly.");
            }
        }

        // EntityGroups block, with the cast to a feed of EntityGroupDto lists.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'EntityGroups' from the updated model.");
            }

            if (_entityGroups is null)
            {
                _entityGroups = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityGroupDto>>(this.Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityGroupDto>>(nameof(EntityGroups), (global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityGroupDto>>)model.EntityGroups ?? throw new global::System.NullReferenceException("The feed property 'EntityGroups' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'EntityGroups' from the updated model, this member is unlikely to work properly.");
            }
        }

        // The WithAny blocks mirror the plain list blocks, with separate fields and separate
        // feeds. A failure in Companies has no effect on CompaniesWithAny.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'CompaniesWithAny' from the updated model.");
            }

            if (_companiesWithAny is null)
            {
                _companiesWithAny = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>>(this.Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>>(nameof(CompaniesWithAny), (global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>>)model.CompaniesWithAny ?? throw new global::System.NullReferenceException("The feed property 'CompaniesWithAny' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'CompaniesWithAny' from the updated model, this member is unlikely to work properly.");
            }
        }

        // EntityTypesWithAny block, independent of the EntityTypes block above.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'EntityTypesWithAny' from the updated model.");
            }

            if (_entityTypesWithAny is null)
            {
                _entityTypesWithAny = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTypeDto>>(this.Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTypeDto>>(nameof(EntityTypesWithAny), (global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTypeDto>>)model.EntityTypesWithAny ?? throw new global::System.NullReferenceException("The feed property 'EntityTypesWithAny' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'EntityTypesWithAny' from the updated model, this member is unlikely to work properly.");
            }
        }

        // EntityTagsWithAny block, independent of the EntityTags block above.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'EntityTagsWithAny' from the updated model.");
            }

            if (_entityTagsWithAny is null)
            {
                _entityTagsWithAny = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTagDto>>(this.Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTagDto>>(nameof(EntityTagsWithAny), (global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTagDto>>)model.EntityTagsWithAny ?? throw new global::System.NullReferenceException("The feed property 'EntityTagsWithAny' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'EntityTagsWithAny' from the updated model, this member is unlikely to work properly.");
            }
        }

        // EntityGroupsWithAny block, the last of the list members.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'EntityGroupsWithAny' from the updated model.");
            }

            if (_entityGroupsWithAny is null)
            {
                _entityGroupsWithAny = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityGroupDto>>(this.Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityGroupDto>>(nameof(EntityGroupsWithAny), (global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityGroupDto>>)model.EntityGroupsWithAny ?? throw new global::System.NullReferenceException("The feed property 'EntityGroupsWithAny' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'EntityGroupsWithAny' from the updated model, this member is unlikely to work properly.");
            }
        }

        // The chip text blocks cast to IFeed<string>. A model that changes a chip's type fails
        // only that chip.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'CompanyChipText' from the updated model.");
            }

            if (_companyChipText is null)
            {
                _companyChipText = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>(nameof(CompanyChipText), (global::Uno.Extensions.Reactive.IFeed<string>)model.CompanyChipText ?? throw new global::System.NullReferenceException("The feed property 'CompanyChipText' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'CompanyChipText' from the updated model, this member is unlikely to work properly.");
            }
        }

        // EntityTypeChipText block.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'EntityTypeChipText' from the updated model.");
            }

            if (_entityTypeChipText is null)
            {
                _entityTypeChipText = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>(nameof(EntityTypeChipText), (global::Uno.Extensions.Reactive.IFeed<string>)model.EntityTypeChipText ?? throw new global::System.NullReferenceException("The feed property 'EntityTypeChipText' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'EntityTypeChipText' from the updated model, this member is unlikely to work properly.");
            }
        }

        // EntityTagChipText block.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'EntityTagChipText' from the updated model.");
            }

            if (_entityTagChipText is null)
            {
                _entityTagChipText = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>(nameof(EntityTagChipText), (global::Uno.Extensions.Reactive.IFeed<string>)model.EntityTagChipText ?? throw new global::System.NullReferenceException("The feed property 'EntityTagChipText' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'EntityTagChipText' from the updated model, this member is unlikely to work properly.");
            }
        }

        // EntityGroupChipText block.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'EntityGroupChipText' from the updated model.");
            }

            if (_entityGroupChipText is null)
            {
                _entityGroupChipText = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>(nameof(EntityGroupChipText), (global::Uno.Extensions.Reactive.IFeed<string>)model.EntityGroupChipText ?? throw new global::System.NullReferenceException("The feed property 'EntityGroupChipText' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'EntityGroupChipText' from the updated model, this member is unlikely to work properly.");
            }
        }

        // IncludeInactiveChip casts to IFeed<bool>, unlike the string chips around it.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'IncludeInactiveChip' from the updated model.");
            }

            if (_includeInactiveChip is null)
            {
                _includeInactiveChip = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(this.Property<bool>(nameof(IncludeInactiveChip), (global::Uno.Extensions.Reactive.IFeed<bool>)model.IncludeInactiveChip ?? throw new global::System.NullReferenceException("The feed property 'IncludeInactiveChip' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'IncludeInactiveChip' from the updated model, this member is unlikely to work properly.");
            }
        }

        // SearchOnChipText block, the last chip member.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SearchOnChipText' from the updated model.");
            }

            if (_searchOnChipText is null)
            {
                _searchOnChipText = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(this.Property<string>(nameof(SearchOnChipText), (global::Uno.Extensions.Reactive.IFeed<string>)model.SearchOnChipText ?? throw new global::System.NullReferenceException("The feed property 'SearchOnChipText' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SearchOnChipText' from the updated model, this member is unlikely to work properly.");
            }
        }

        // Results block. Unlike the constructor, it throws its null error inside the try, so a
        // missing Results feed is logged rather than propagated.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Results' from the updated model.");
            }

            if (Results is null)
            {
                // The cast doubles as a shape check. If Results is no longer an IListFeed of
                // EntitySearchResultDto, the cast throws and only Results is reported.
                var results = (global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.Entities.EntitySearchResultDto>)model.Results ?? throw new global::System.NullReferenceException("The list feed property 'Results' is null. Public feeds properties must be initialized in the constructor.");
                // The list state is looked up in the ctx passed in, which comes from the updated
                // model, not in the context attached to this view model in the constructor.
                var resultsState = ctx.GetOrCreateListState(results);
                Results = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList("Results", resultsState);
            }
        }
        catch (global::System.Exception)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Results' from the updated model, this member is unlikely to work properly.");
            }
        }

        // SelectedIndex block. It casts to IFeed<int>.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SelectedIndex' from the updated model.");
            }

            if (_selectedIndex is null)
            {
                _selectedIndex = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(this.Property<int>(nameof(SelectedIndex), (global::Uno.Extensions.Reactive.IFeed<int>)model.SelectedIndex ?? throw new global::System.NullReferenceException("The feed property 'SelectedIndex' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SelectedIndex' from the updated model, this member is unlikely to work properly.");
            }
        }

        // SelectedResult block. It casts to IFeed<EntitySearchResultDto>, so a reloaded model
        // whose SelectedResult carries another type logs a warning here.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SelectedResult' from the updated model.");
            }

            // As with Config, SelectedResult is created only when absent. An existing wrapper is
            // left for the base patching step.
            if (SelectedResult is null)
            {
                SelectedResult = new global::Galtaro.Data.Dto.Entities.BindableEntitySearchResultDtoViewModel(this.Property<global::Galtaro.Data.Dto.Entities.EntitySearchResultDto>(nameof(SelectedResult), (global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.Entities.EntitySearchResultDto>)model.SelectedResult ?? throw new global::System.NullReferenceException("The feed field 'SelectedResult' is null. Public feeds fields must be initialized in the constructor.")));
            }
        }
        catch (global::System.Exception)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SelectedResult' from the updated model, this member is unlikely to work properly.");
            }
        }

        // Because model is dynamic, model.OpenConfigureAsync() is bound when the command executes,
        // not when it is built. A reloaded model without that method passes this block and fails
        // later, on execution, through the error handler.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'OpenConfigureAsync' from the updated model.");
            }

            // Recreated so that the captured model is the updated one. It stays parameterless and
            // always enabled, as in the constructor.
            OpenConfigureAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("OpenConfigureAsync", [
            new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = new global::Uno.Extensions.AsyncAction<object>(async (object reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct) => { await model.OpenConfigureAsync(); }) }], global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
        }
        catch (global::System.Exception)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'OpenConfigureAsync' from the updated model, this member is unlikely to work properly.");
            }
        }

        // CommitDraftAsync block. The await also binds at run time, so the reloaded method must
        // return something awaitable for the command to complete.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'CommitDraftAsync' from the updated model.");
            }

            CommitDraftAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("CommitDraftAsync", [
            new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = new global::Uno.Extensions.AsyncAction<object>(async (object reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct) => { await model.CommitDraftAsync(); }) }], global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
        }
        catch (global::System.Exception)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'CommitDraftAsync' from the updated model, this member is unlikely to work properly.");
            }
        }

        // ClearDraftAsync block, the last member rebuilt. It has the same run-time binding as the
        // two commands above.
        try
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'ClearDraftAsync' from the updated model.");
            }

            ClearDraftAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ClearDraftAsync", [
            new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = new global::Uno.Extensions.AsyncAction<object>(async (object reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct) => { await model.ClearDraftAsync(); }) }], global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
        }
        catch (global::System.Exception)
        {
            if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
            {
                this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'ClearDraftAsync' from the updated model, this member is unlikely to work properly.");
            }
        }
    }

    /// <summary>
    /// Forwards the model's property name unchanged, so names on the model must match the names of
    /// this view model's properties for bindings to update.
    /// </summary>
    private void __Reactive_OnModelPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
    {
        // The sender is ignored, so every subscribed model is treated alike. After a swap only the
        // current model remains subscribed, and only its changes arrive here.
        this.RaisePropertyChanged(args.PropertyName);
    }

    /// <summary>
    /// Typed access to the current model. The cast throws InvalidCastException if hot reload
    /// installed a model of another type.
    /// </summary>
    public Galtaro.Shell.Presentation.Entity.EntitySearchModel Model => ((Galtaro.Shell.Presentation.Entity.EntitySearchModel)__reactiveModel);
    /// <summary>
    /// Set in the constructor and replaced on every model swap, so callers should not hold on to
    /// the instance.
    /// </summary>
    public global::Uno.Extensions.Reactive.IAsyncCommand SelectEntityAsync { get; private set; }

    /// <summary>
    /// Reads and writes go through the Bindable. Setting the value pushes it into the model's
    /// state, and reading returns the last value the feed produced.
    /// </summary>
    public string SearchString
    {
        get => _searchString.GetValue();
        set => _searchString.SetValue(value);
    }
    /// <summary>
    /// Reflects the model's IsSearchRefreshing feed. The setter is public, so a two-way binding can
    /// also write the flag back through the Bindable.
    /// </summary>
    public bool IsSearchRefreshing
    {
        get => _isSearchRefreshing.GetValue();
        set => _isSearchRefreshing.SetValue(value);
    }
    /// <summary>
    /// DynamicDependency keeps the wrapper's public properties when trimming, because bindings
    /// reach them only by reflection.
    /// </summary>
    public BindableEntitySearchConfigViewModel Config { [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Shell.Presentation.Entity.BindableEntitySearchConfigViewModel))] get => _config; private set => _config = value; }

    /// <summary>
    /// The draft config is edited here. The committed Config changes only through the commands.
    /// </summary>
    public BindableEntitySearchConfigViewModel DraftConfig { [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Shell.Presentation.Entity.BindableEntitySearchConfigViewModel))] get => _draftConfig; private set => _draftConfig = value; }

    /// <summary>
    /// Each list property returns the latest list from its Bindable. Its setter replaces the whole
    /// list, since IReadOnlyList allows no item edits.
    /// </summary>
    public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto> Companies
    {
        get => _companies.GetValue();
        set => _companies.SetValue(value);
    }
    /// <summary>
    /// Same pattern as Companies, over the EntityTypes feed.
    /// </summary>
    public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTypeDto> EntityTypes
    {
        get => _entityTypes.GetValue();
        set => _entityTypes.SetValue(value);
    }
    /// <summary>
    /// Same pattern as Companies, over the EntityTags feed.
    /// </summary>
    public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTagDto> EntityTags
    {
        get => _entityTags.GetValue();
        set => _entityTags.SetValue(value);
    }
    /// <summary>
    /// Same pattern as Companies, over the EntityGroups feed.
    /// </summary>
    public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityGroupDto> EntityGroups
    {
        get => _entityGroups.GetValue();
        set => _entityGroups.SetValue(value);
    }
    /// <summary>
    /// Reads the WithAny feed, which is separate from the Companies feed, so it can return a
    /// different list from Companies.
    /// </summary>
    public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto> CompaniesWithAny
    {
        get => _companiesWithAny.GetValue();
        set => _companiesWithAny.SetValue(value);
    }
    /// <summary>
    /// WithAny counterpart of EntityTypes.
    /// </summary>
    public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTypeDto> EntityTypesWithAny
    {
        get => _entityTypesWithAny.GetValue();
        set => _entityTypesWithAny.SetValue(value);
    }
    /// <summary>
    /// WithAny counterpart of EntityTags.
    /// </summary>
    public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTagDto> EntityTagsWithAny
    {
        get => _entityTagsWithAny.GetValue();
        set => _entityTagsWithAny.SetValue(value);
    }
    /// <summary>
    /// WithAny counterpart of EntityGroups.
    /// </summary>
    public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityGroupDto> EntityGroupsWithAny
    {
        get => _entityGroupsWithAny.GetValue();
        set => _entityGroupsWithAny.SetValue(value);
    }
    /// <summary>
    /// The chip texts are settable as well, although their values come from model feeds. A write
    /// goes through the Bindable in the same way as for any other property.
    /// </summary>
    public string CompanyChipText
    {
        get => _companyChipText.GetValue();
        set => _companyChipText.SetValue(value);
    }
    /// <summary>
    /// Entity type chip text, read from and written through its Bindable.
    /// </summary>
    public string EntityTypeChipText
    {
        get => _entityTypeChipText.GetValue();
        set => _entityTypeChipText.SetValue(value);
    }
    /// <summary>
    /// Tag chip text, read from and written through its Bindable.
    /// </summary>
    public string EntityTagChipText
    {
        get => _entityTagChipText.GetValue();
        set => _entityTagChipText.SetValue(value);
    }
    /// <summary>
    /// Group chip text, read from and written through its Bindable.
    /// </summary>
    public string EntityGroupChipText
    {
        get => _entityGroupChipText.GetValue();
        set => _entityGroupChipText.SetValue(value);
    }
    /// <summary>
    /// Bool chip, read from and written through a bool Bindable.
    /// </summary>
    public bool IncludeInactiveChip
    {
        get => _includeInactiveChip.GetValue();
        set => _includeInactiveChip.SetValue(value);
    }
    /// <summary>
    /// Search-on chip text, the last of the string chips.
    /// </summary>
    public string SearchOnChipText
    {
        get => _searchOnChipText.GetValue();
        set => _searchOnChipText.SetValue(value);
    }
    /// <summary>
    /// Bound as a list so the UI tracks item changes. The DynamicDependency keeps the result DTO's
    /// public properties for reflection-based item bindings.
    /// </summary>
    public global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.Entities.EntitySearchResultDto> Results { [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Entities.EntitySearchResultDto))] get => _results; private set => _results = value; }

    /// <summary>
    /// The selected position in Results, kept in its own feed apart from SelectedResult. The setter
    /// writes back to the model's state.
    /// </summary>
    public int SelectedIndex
    {
        // Returns the last index the feed produced. Writing it leaves SelectedResult untouched in
        // this class.
        get => _selectedIndex.GetValue();
        set => _selectedIndex.SetValue(value);
    }

    /// <summary>
    /// Holds the wrapper around the selected result. The wrapper is fixed once created, and its
    /// contents follow the model's SelectedResult feed.
    /// </summary>
    public global::Galtaro.Data.Dto.Entities.BindableEntitySearchResultDtoViewModel SelectedResult { [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Entities.BindableEntitySearchResultDtoViewModel))] get => _selectedResult; private set => _selectedResult = value; }

    /// <summary>
    /// Opens filter configuration through the model and takes no parameter.
    /// </summary>
    public global::Uno.Extensions.Reactive.IAsyncCommand OpenConfigureAsync { get; private set; }

    /// <summary>
    /// Applies the draft filters through the model.
    /// </summary>
    public global::Uno.Extensions.Reactive.IAsyncCommand CommitDraftAsync { get; private set; }

    /// <summary>
    /// Clears the draft filters through the model.
    /// </summary>
    public global::Uno.Extensions.Reactive.IAsyncCommand ClearDraftAsync { get; private set; }
}
