// ReSharper disable RedundantNameQualifier

namespace Galtaro.Shell.Presentation.AdvancedSearch
{
    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
    [global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(AdvancedEntitySearchModel))]
    public class AdvancedEntitySearchViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
    {
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected object __reactiveModel;
        private global::System.ValueTuple<global::System.Type, string, object>[] __reactiveModelArgs;

        /// <summary>
        ///  Creates a new instance of <see cref="AdvancedEntitySearchViewModel" />, and automatically determines the Model instance to use based on ViewModel constructor parameters.
        /// </summary>
        /// <remarks>
        ///  This constructor should be identical to the corresponding <see cref="AdvancedEntitySearchViewModel" />(<see cref="AdvancedEntitySearchModel" />) constructor and automatically creates a new <see cref="AdvancedEntitySearchModel" />(...) to be used as the underlying Model.
        /// </remarks>
        public AdvancedEntitySearchViewModel(global::Galtaro.Shell.Services.Caching.ICacheService cacheService) : this(new AdvancedEntitySearchModel(cacheService))
        {
            // The cache service argument is kept only when hot reload covers view models. A
            // replacement model can then be built with the same argument. In every other case the
            // array stays null.
            if((global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload & global::Uno.Extensions.Reactive.Config.HotReloadSupport.ViewModel) == global::Uno.Extensions.Reactive.Config.HotReloadSupport.ViewModel)
            {
                __reactiveModelArgs = new global::System.ValueTuple<global::System.Type, string, object>[]{ new global::System.ValueTuple<global::System.Type, string, object>(typeof(global::Galtaro.Shell.Services.Caching.ICacheService), "cacheService", cacheService) };
            }
        }

        /// <summary>
        ///   Creates a new instance of the <see cref="AdvancedEntitySearchViewModel" />, using the <see cref="AdvancedEntitySearchModel" /> passed as parameter.
        /// </summary>
        /// <param name="model">The underlying Model instance.</param>
        protected AdvancedEntitySearchViewModel(AdvancedEntitySearchModel model)
        {
            // One SourceContext is shared by the model and this view model. Feeds read through the
            // bindables and the two commands below therefore run in the same context as the model.
            var ctx = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
            global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, ctx);
            // The model is disposed with this view model. Callers must not dispose it separately.
            RegisterDisposable(model);
            __reactiveModel = model;
            // The back-reference lets the model reach the bindable view model that wraps it.
            model.__reactiveBindableViewModel = this;
            // On first construction every field is null, so each bindable is created here. The
            // same null guard in the reinitialize path is what keeps existing bindables there.
            if(_companyId is null)
            {
                // A model whose feed field is still null fails the whole constructor with this
                // exception, so every public feed on the model must be assigned in the model's own
                // constructor.
                _companyId = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(Property<int>(nameof(CompanyId), model.CompanyId ?? throw new global::System.NullReferenceException("The feed property 'CompanyId' is null. Public feeds fields must be initialized in the constructor.")));
            }
            if(_subdivisionId is null)
            {
                _subdivisionId = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(Property<int>(nameof(SubdivisionId), model.SubdivisionId ?? throw new global::System.NullReferenceException("The feed property 'SubdivisionId' is null. Public feeds fields must be initialized in the constructor.")));
            }
            if(_includeInactive is null)
            {
                _includeInactive = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>(nameof(IncludeInactive), model.IncludeInactive ?? throw new global::System.NullReferenceException("The feed property 'IncludeInactive' is null. Public feeds fields must be initialized in the constructor.")));
            }
            if(_firstName is null)
            {
                _firstName = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(FirstName), model.FirstName ?? throw new global::System.NullReferenceException("The feed property 'FirstName' is null. Public feeds fields must be initialized in the constructor.")));
            }
            if(_lastName is null)
            {
                _lastName = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(LastName), model.LastName ?? throw new global::System.NullReferenceException("The feed property 'LastName' is null. Public feeds fields must be initialized in the constructor.")));
            }
            if(_entityIdText is null)
            {
                _entityIdText = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(EntityIdText), model.EntityIdText ?? throw new global::System.NullReferenceException("The feed property 'EntityIdText' is null. Public feeds fields must be initialized in the constructor.")));
            }
            if(_contact is null)
            {
                _contact = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(Contact), model.Contact ?? throw new global::System.NullReferenceException("The feed property 'Contact' is null. Public feeds fields must be initialized in the constructor.")));
            }
            if(_creditCardLastFour is null)
            {
                _creditCardLastFour = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(CreditCardLastFour), model.CreditCardLastFour ?? throw new global::System.NullReferenceException("The feed property 'CreditCardLastFour' is null. Public feeds fields must be initialized in the constructor.")));
            }
            if(_street is null)
            {
                _street = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(Street), model.Street ?? throw new global::System.NullReferenceException("The feed property 'Street' is null. Public feeds fields must be initialized in the constructor.")));
            }
            if(_city is null)
            {
                _city = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(City), model.City ?? throw new global::System.NullReferenceException("The feed property 'City' is null. Public feeds fields must be initialized in the constructor.")));
            }
            if(_addressState is null)
            {
                _addressState = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(AddressState), model.AddressState ?? throw new global::System.NullReferenceException("The feed property 'AddressState' is null. Public feeds fields must be initialized in the constructor.")));
            }
            if(_zipFrom is null)
            {
                _zipFrom = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(ZipFrom), model.ZipFrom ?? throw new global::System.NullReferenceException("The feed property 'ZipFrom' is null. Public feeds fields must be initialized in the constructor.")));
            }
            if(_zipTo is null)
            {
                _zipTo = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(ZipTo), model.ZipTo ?? throw new global::System.NullReferenceException("The feed property 'ZipTo' is null. Public feeds fields must be initialized in the constructor.")));
            }
            if(_county is null)
            {
                _county = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(County), model.County ?? throw new global::System.NullReferenceException("The feed property 'County' is null. Public feeds fields must be initialized in the constructor.")));
            }
            if(_territory is null)
            {
                _territory = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(Territory), model.Territory ?? throw new global::System.NullReferenceException("The feed property 'Territory' is null. Public feeds fields must be initialized in the constructor.")));
            }
            if(_sourceCode is null)
            {
                _sourceCode = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(SourceCode), model.SourceCode ?? throw new global::System.NullReferenceException("The feed property 'SourceCode' is null. Public feeds fields must be initialized in the constructor.")));
            }
            if(_customerSinceFrom is null)
            {
                _customerSinceFrom = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?>(Property<global::System.DateTimeOffset?>(nameof(CustomerSinceFrom), model.CustomerSinceFrom ?? throw new global::System.NullReferenceException("The feed property 'CustomerSinceFrom' is null. Public feeds fields must be initialized in the constructor.")));
            }
            if(_customerSinceTo is null)
            {
                _customerSinceTo = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?>(Property<global::System.DateTimeOffset?>(nameof(CustomerSinceTo), model.CustomerSinceTo ?? throw new global::System.NullReferenceException("The feed property 'CustomerSinceTo' is null. Public feeds fields must be initialized in the constructor.")));
            }
            if(_dateCreatedFrom is null)
            {
                _dateCreatedFrom = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?>(Property<global::System.DateTimeOffset?>(nameof(DateCreatedFrom), model.DateCreatedFrom ?? throw new global::System.NullReferenceException("The feed property 'DateCreatedFrom' is null. Public feeds fields must be initialized in the constructor.")));
            }
            if(_dateCreatedTo is null)
            {
                _dateCreatedTo = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?>(Property<global::System.DateTimeOffset?>(nameof(DateCreatedTo), model.DateCreatedTo ?? throw new global::System.NullReferenceException("The feed property 'DateCreatedTo' is null. Public feeds fields must be initialized in the constructor.")));
            }
            if(_criteriaSummary is null)
            {
                _criteriaSummary = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(CriteriaSummary), model.CriteriaSummary ?? throw new global::System.NullReferenceException("The feed property 'CriteriaSummary' is null. Public feeds fields must be initialized in the constructor.")));
            }
            if(_companiesWithAny is null)
            {
                _companiesWithAny = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>>(nameof(CompaniesWithAny), model.CompaniesWithAny ?? throw new global::System.NullReferenceException("The feed property 'CompaniesWithAny' is null. Public feeds fields must be initialized in the constructor.")));
            }
            if(_subdivisionsWithAny is null)
            {
                _subdivisionsWithAny = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.SubdivisionDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.SubdivisionDto>>(nameof(SubdivisionsWithAny), model.SubdivisionsWithAny ?? throw new global::System.NullReferenceException("The feed property 'SubdivisionsWithAny' is null. Public feeds fields must be initialized in the constructor.")));
            }
            if(_entityTypeChips is null)
            {
                _entityTypeChips = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>(nameof(EntityTypeChips), model.EntityTypeChips ?? throw new global::System.NullReferenceException("The feed property 'EntityTypeChips' is null. Public feeds fields must be initialized in the constructor.")));
            }
            if(_entityTagChips is null)
            {
                _entityTagChips = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>(nameof(EntityTagChips), model.EntityTagChips ?? throw new global::System.NullReferenceException("The feed property 'EntityTagChips' is null. Public feeds fields must be initialized in the constructor.")));
            }
            if(_entityGroupChips is null)
            {
                _entityGroupChips = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>(nameof(EntityGroupChips), model.EntityGroupChips ?? throw new global::System.NullReferenceException("The feed property 'EntityGroupChips' is null. Public feeds fields must be initialized in the constructor.")));
            }
            if(_sourceChips is null)
            {
                _sourceChips = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>(nameof(SourceChips), model.SourceChips ?? throw new global::System.NullReferenceException("The feed property 'SourceChips' is null. Public feeds fields must be initialized in the constructor.")));
            }
            // The command name is the member name, which keeps bindings and the command in step if
            // the method is renamed.
            PrepareSearchAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(PrepareSearchAsync), new[]
            {
            new global::Uno.Extensions.Reactive.Commands.CommandConfig
            {
            // The command parameter from the UI is ignored; only the cancellation token reaches
            // the model. Exceptions go to the default command error handler rather than to the
            // caller.
            Execute = async (reactive_commandParameter, reactive_ct) => await model.PrepareSearchAsync(reactive_ct),
            }
            }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
            ClearAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(ClearAsync), new[]
            {
            new global::Uno.Extensions.Reactive.Commands.CommandConfig
            {
            // Clear follows the same rule: no parameter is passed on, and exceptions go to the
            // default error handler.
            Execute = async (reactive_commandParameter, reactive_ct) => await model.ClearAsync(reactive_ct),
            }
            }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
            // Models that raise PropertyChanged themselves have each change re-raised under the
            // same name by this view model.
            if(model is global::System.ComponentModel.INotifyPropertyChanged reactive_modelNPC)
            {
                reactive_modelNPC.PropertyChanged += __Reactive_OnModelPropertyChanged;
            }
        }

        /// <summary>
        /// Returns the constructor arguments that were captured only under view-model hot reload.
        /// When they were not captured, the base class supplies its own.
        /// </summary>
        protected override global::System.ValueTuple<global::System.Type, string, object>[] __Reactive_GetModelArguments() => __reactiveModelArgs ?? base.__Reactive_GetModelArguments();

        protected sealed override void __Reactive_UpdateModel(object updatedModel)
        {
            var oldModel = __reactiveModel;
            __reactiveModel = updatedModel;
            // The old model is null only when no model was ever attached. In that case there is no
            // back-reference to clear and no handler to detach.
            if(oldModel is not null)
            {
                ((dynamic)oldModel).__reactiveBindableViewModel = null;
                if(oldModel is global::System.ComponentModel.INotifyPropertyChanged reactive_oldModelNPC)
                {
                    // The handler is detached from the old model before it is attached to the new
                    // one. Otherwise both models would raise change notifications through this
                    // view model.
                    reactive_oldModelNPC.PropertyChanged -= __Reactive_OnModelPropertyChanged;
                }
            }
            ((dynamic)updatedModel).__reactiveBindableViewModel = this;
            // The replacement model is registered for disposal together with this view model. The
            // cast assumes it is async-disposable; a model that is not would throw here, before
            // any bindable is reinitialized.
            RegisterDisposable((global::System.IAsyncDisposable)updatedModel);
            // The new model's bindables and commands are built before the old values are patched
            // in on the next line. Reversing the order would leave the patch step with no
            // bindables to carry the UI state into.
            __Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
            // Patching runs only after every bindable exists. Bindables that survived from the old
            // model keep their current UI values, so text already typed into the search fields is
            // not lost when the model is replaced.
            __Reactive_TryPatchBindableProperties(oldModel, updatedModel);
            if(updatedModel is global::System.ComponentModel.INotifyPropertyChanged reactive_modelNPC)
            {
                reactive_modelNPC.PropertyChanged += __Reactive_OnModelPropertyChanged;
            }
            // An empty property name tells bindings that every property may have changed. That
            // makes the UI re-read all fields, chip lists and commands from the new model in one
            // pass.
            RaisePropertyChanged(global::System.String.Empty);
        }

        /// <summary>
        /// Rebuilds the members against a replacement model. Each member sits in its own try block,
        /// so a failure only logs a warning and the remaining members are still wired up.
        /// </summary>
        protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
        {
            // Only bindables still null are created. Existing ones stay in place and take their
            // values from the patch step that runs after this method.
            global::Uno.Extensions.Reactive.Bindings.Bindable<int> reactive_bindable_CompanyId;
            try
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    // The IsEnabled check keeps the trace message from being built when trace
                    // logging is off.
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'CompanyId' from the updated model.");
                }
                if(_companyId is null)
                {
                    _companyId = reactive_bindable_CompanyId = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(Property<int>(nameof(CompanyId), ((global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedEntitySearchModel)updatedModel).CompanyId ?? throw new global::System.NullReferenceException("The feed property 'CompanyId' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch(global::System.Exception)
            {
                // A failure is swallowed so that one broken member does not abort the model swap.
                // The affected property may then throw or show stale data.
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'CompanyId' from the updated model, this member is unlikely to work properly.");
                }
            }
            global::Uno.Extensions.Reactive.Bindings.Bindable<int> reactive_bindable_SubdivisionId;
            try
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SubdivisionId' from the updated model.");
                }
                if(_subdivisionId is null)
                {
                    _subdivisionId = reactive_bindable_SubdivisionId = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(Property<int>(nameof(SubdivisionId), ((global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedEntitySearchModel)updatedModel).SubdivisionId ?? throw new global::System.NullReferenceException("The feed property 'SubdivisionId' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch(global::System.Exception)
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SubdivisionId' from the updated model, this member is unlikely to work properly.");
                }
            }
            global::Uno.Extensions.Reactive.Bindings.Bindable<bool> reactive_bindable_IncludeInactive;
            try
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'IncludeInactive' from the updated model.");
                }
                if(_includeInactive is null)
                {
                    _includeInactive = reactive_bindable_IncludeInactive = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>(nameof(IncludeInactive), ((global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedEntitySearchModel)updatedModel).IncludeInactive ?? throw new global::System.NullReferenceException("The feed property 'IncludeInactive' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch(global::System.Exception)
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'IncludeInactive' from the updated model, this member is unlikely to work properly.");
                }
            }
            global::Uno.Extensions.Reactive.Bindings.Bindable<string> reactive_bindable_FirstName;
            try
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'FirstName' from the updated model.");
                }
                if(_firstName is null)
                {
                    _firstName = reactive_bindable_FirstName = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(FirstName), ((global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedEntitySearchModel)updatedModel).FirstName ?? throw new global::System.NullReferenceException("The feed property 'FirstName' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch(global::System.Exception)
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'FirstName' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'LastName' from the updated model.");
                }
                if(_lastName is null)
                {
                    _lastName = reactive_bindable_FirstName = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(LastName), ((global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedEntitySearchModel)updatedModel).LastName ?? throw new global::System.NullReferenceException("The feed property 'LastName' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch(global::System.Exception)
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'LastName' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'EntityIdText' from the updated model.");
                }
                if(_entityIdText is null)
                {
                    _entityIdText = reactive_bindable_FirstName = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(EntityIdText), ((global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedEntitySearchModel)updatedModel).EntityIdText ?? throw new global::System.NullReferenceException("The feed property 'EntityIdText' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch(global::System.Exception)
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'EntityIdText' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Contact' from the updated model.");
                }
                if(_contact is null)
                {
                    _contact = reactive_bindable_FirstName = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(Contact), ((global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedEntitySearchModel)updatedModel).Contact ?? throw new global::System.NullReferenceException("The feed property 'Contact' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch(global::System.Exception)
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Contact' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'CreditCardLastFour' from the updated model.");
                }
                if(_creditCardLastFour is null)
                {
                    _creditCardLastFour = reactive_bindable_FirstName = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(CreditCardLastFour), ((global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedEntitySearchModel)updatedModel).CreditCardLastFour ?? throw new global::System.NullReferenceException("The feed property 'CreditCardLastFour' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch(global::System.Exception)
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'CreditCardLastFour' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Street' from the updated model.");
                }
                if(_street is null)
                {
                    _street = reactive_bindable_FirstName = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(Street), ((global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedEntitySearchModel)updatedModel).Street ?? throw new global::System.NullReferenceException("The feed property 'Street' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch(global::System.Exception)
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Street' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'City' from the updated model.");
                }
                if(_city is null)
                {
                    _city = reactive_bindable_FirstName = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(City), ((global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedEntitySearchModel)updatedModel).City ?? throw new global::System.NullReferenceException("The feed property 'City' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch(global::System.Exception)
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'City' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'AddressState' from the updated model.");
                }
                if(_addressState is null)
                {
                    _addressState = reactive_bindable_FirstName = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(AddressState), ((global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedEntitySearchModel)updatedModel).AddressState ?? throw new global::System.NullReferenceException("The feed property 'AddressState' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch(global::System.Exception)
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'AddressState' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'ZipFrom' from the updated model.");
                }
                if(_zipFrom is null)
                {
                    _zipFrom = reactive_bindable_FirstName = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(ZipFrom), ((global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedEntitySearchModel)updatedModel).ZipFrom ?? throw new global::System.NullReferenceException("The feed property 'ZipFrom' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch(global::System.Exception)
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'ZipFrom' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'ZipTo' from the updated model.");
                }
                if(_zipTo is null)
                {
                    _zipTo = reactive_bindable_FirstName = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(ZipTo), ((global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedEntitySearchModel)updatedModel).ZipTo ?? throw new global::System.NullReferenceException("The feed property 'ZipTo' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch(global::System.Exception)
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'ZipTo' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'County' from the updated model.");
                }
                if(_county is null)
                {
                    _county = reactive_bindable_FirstName = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(County), ((global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedEntitySearchModel)updatedModel).County ?? throw new global::System.NullReferenceException("The feed property 'County' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch(global::System.Exception)
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'County' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Territory' from the updated model.");
                }
                if(_territory is null)
                {
                    _territory = reactive_bindable_FirstName = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(Territory), ((global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedEntitySearchModel)updatedModel).Territory ?? throw new global::System.NullReferenceException("The feed property 'Territory' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch(global::System.Exception)
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Territory' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SourceCode' from the updated model.");
                }
                if(_sourceCode is null)
                {
                    _sourceCode = reactive_bindable_FirstName = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(SourceCode), ((global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedEntitySearchModel)updatedModel).SourceCode ?? throw new global::System.NullReferenceException("The feed property 'SourceCode' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch(global::System.Exception)
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SourceCode' from the updated model, this member is unlikely to work properly.");
                }
            }
            global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?> reactive_bindable_CustomerSinceFrom;
            try
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'CustomerSinceFrom' from the updated model.");
                }
                if(_customerSinceFrom is null)
                {
                    _customerSinceFrom = reactive_bindable_CustomerSinceFrom = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?>(Property<global::System.DateTimeOffset?>(nameof(CustomerSinceFrom), ((global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedEntitySearchModel)updatedModel).CustomerSinceFrom ?? throw new global::System.NullReferenceException("The feed property 'CustomerSinceFrom' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch(global::System.Exception)
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'CustomerSinceFrom' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'CustomerSinceTo' from the updated model.");
                }
                if(_customerSinceTo is null)
                {
                    _customerSinceTo = reactive_bindable_CustomerSinceFrom = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?>(Property<global::System.DateTimeOffset?>(nameof(CustomerSinceTo), ((global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedEntitySearchModel)updatedModel).CustomerSinceTo ?? throw new global::System.NullReferenceException("The feed property 'CustomerSinceTo' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch(global::System.Exception)
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'CustomerSinceTo' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'DateCreatedFrom' from the updated model.");
                }
                if(_dateCreatedFrom is null)
                {
                    _dateCreatedFrom = reactive_bindable_CustomerSinceFrom = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?>(Property<global::System.DateTimeOffset?>(nameof(DateCreatedFrom), ((global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedEntitySearchModel)updatedModel).DateCreatedFrom ?? throw new global::System.NullReferenceException("The feed property 'DateCreatedFrom' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch(global::System.Exception)
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'DateCreatedFrom' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'DateCreatedTo' from the updated model.");
                }
                if(_dateCreatedTo is null)
                {
                    _dateCreatedTo = reactive_bindable_CustomerSinceFrom = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?>(Property<global::System.DateTimeOffset?>(nameof(DateCreatedTo), ((global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedEntitySearchModel)updatedModel).DateCreatedTo ?? throw new global::System.NullReferenceException("The feed property 'DateCreatedTo' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch(global::System.Exception)
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'DateCreatedTo' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'CriteriaSummary' from the updated model.");
                }
                if(_criteriaSummary is null)
                {
                    _criteriaSummary = reactive_bindable_FirstName = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(nameof(CriteriaSummary), ((global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedEntitySearchModel)updatedModel).CriteriaSummary ?? throw new global::System.NullReferenceException("The feed property 'CriteriaSummary' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch(global::System.Exception)
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'CriteriaSummary' from the updated model, this member is unlikely to work properly.");
                }
            }
            global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>> reactive_bindable_CompaniesWithAny;
            try
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'CompaniesWithAny' from the updated model.");
                }
                if(_companiesWithAny is null)
                {
                    _companiesWithAny = reactive_bindable_CompaniesWithAny = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>>(nameof(CompaniesWithAny), ((global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedEntitySearchModel)updatedModel).CompaniesWithAny ?? throw new global::System.NullReferenceException("The feed property 'CompaniesWithAny' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch(global::System.Exception)
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'CompaniesWithAny' from the updated model, this member is unlikely to work properly.");
                }
            }
            global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.SubdivisionDto>> reactive_bindable_SubdivisionsWithAny;
            try
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SubdivisionsWithAny' from the updated model.");
                }
                if(_subdivisionsWithAny is null)
                {
                    _subdivisionsWithAny = reactive_bindable_SubdivisionsWithAny = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.SubdivisionDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.SubdivisionDto>>(nameof(SubdivisionsWithAny), ((global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedEntitySearchModel)updatedModel).SubdivisionsWithAny ?? throw new global::System.NullReferenceException("The feed property 'SubdivisionsWithAny' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch(global::System.Exception)
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SubdivisionsWithAny' from the updated model, this member is unlikely to work properly.");
                }
            }
            global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>> reactive_bindable_EntityTypeChips;
            try
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'EntityTypeChips' from the updated model.");
                }
                if(_entityTypeChips is null)
                {
                    _entityTypeChips = reactive_bindable_EntityTypeChips = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>(nameof(EntityTypeChips), ((global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedEntitySearchModel)updatedModel).EntityTypeChips ?? throw new global::System.NullReferenceException("The feed property 'EntityTypeChips' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch(global::System.Exception)
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'EntityTypeChips' from the updated model, this member is unlikely to work properly.");
                }
            }
            // The save delegates have no bindable; their properties read the current Model on each
            // access, so they need no rebuild here.
            try
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SaveEntityTypesDelegate' from the updated model.");
                }
            }
            catch(global::System.Exception)
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SaveEntityTypesDelegate' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'EntityTagChips' from the updated model.");
                }
                if(_entityTagChips is null)
                {
                    _entityTagChips = reactive_bindable_EntityTypeChips = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>(nameof(EntityTagChips), ((global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedEntitySearchModel)updatedModel).EntityTagChips ?? throw new global::System.NullReferenceException("The feed property 'EntityTagChips' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch(global::System.Exception)
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'EntityTagChips' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SaveEntityTagsDelegate' from the updated model.");
                }
            }
            catch(global::System.Exception)
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SaveEntityTagsDelegate' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'EntityGroupChips' from the updated model.");
                }
                if(_entityGroupChips is null)
                {
                    _entityGroupChips = reactive_bindable_EntityTypeChips = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>(nameof(EntityGroupChips), ((global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedEntitySearchModel)updatedModel).EntityGroupChips ?? throw new global::System.NullReferenceException("The feed property 'EntityGroupChips' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch(global::System.Exception)
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'EntityGroupChips' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SaveEntityGroupsDelegate' from the updated model.");
                }
            }
            catch(global::System.Exception)
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SaveEntityGroupsDelegate' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SourceChips' from the updated model.");
                }
                if(_sourceChips is null)
                {
                    _sourceChips = reactive_bindable_EntityTypeChips = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>(nameof(SourceChips), ((global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedEntitySearchModel)updatedModel).SourceChips ?? throw new global::System.NullReferenceException("The feed property 'SourceChips' is null. Public feeds fields must be initialized in the constructor.")));
                }
            }
            catch(global::System.Exception)
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SourceChips' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SaveSourcesDelegate' from the updated model.");
                }
            }
            catch(global::System.Exception)
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SaveSourcesDelegate' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'PrepareSearchAsync' from the updated model.");
                }
                // The commands are always replaced, unlike the bindables, because the old commands
                // still call into the old model.
                PrepareSearchAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(PrepareSearchAsync), new[]
                {
                new global::Uno.Extensions.Reactive.Commands.CommandConfig
                {
                // Dynamic dispatch is used because a reloaded model may be a new type. A missing
                // PrepareSearchAsync surfaces only when the command runs, not here.
                Execute = async (reactive_commandParameter, reactive_ct) => await ((dynamic)updatedModel).PrepareSearchAsync(reactive_ct),
                }
                }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
            }
            catch(global::System.Exception)
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'PrepareSearchAsync' from the updated model, this member is unlikely to work properly.");
                }
            }
            try
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'ClearAsync' from the updated model.");
                }
                ClearAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(ClearAsync), new[]
                {
                new global::Uno.Extensions.Reactive.Commands.CommandConfig
                {
                // Bound at run time for the same reason; a missing ClearAsync fails only on
                // execute.
                Execute = async (reactive_commandParameter, reactive_ct) => await ((dynamic)updatedModel).ClearAsync(reactive_ct),
                }
                }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
            }
            catch(global::System.Exception)
            {
                if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
                {
                    global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'ClearAsync' from the updated model, this member is unlikely to work properly.");
                }
            }
        }

        /// <summary>
        /// The sender is not checked. Any model that still has this handler attached raises changes
        /// on this view model.
        /// </summary>
        private void __Reactive_OnModelPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args) => RaisePropertyChanged(args.PropertyName);



        /// <summary>
        /// The underlying Model instance.
        /// </summary>
        public global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedEntitySearchModel Model => (global::Galtaro.Shell.Presentation.AdvancedSearch.AdvancedEntitySearchModel)__reactiveModel;

        #region Properties
        /// <summary>
        /// Assigned only while its value is null. On a model swap an existing bindable is reused
        /// rather than replaced.
        /// </summary>
        private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _companyId { get; set; }

        /// <summary>
        ///  /// The current data corresponding to <see cref="AdvancedEntitySearchModel.CompanyId"/>.
        ///  This property is used within XAML binding expressions and only reflects values present in the UI.
        ///  Use <see cref="Model.CompanyId"/> (.Select(), .Where(), etc.) if you want to enumerate this same same feed values from your own code.
        /// </summary>
        public int CompanyId
        {
            // Throws a NullReferenceException if the bindable was never created, which happens
            // when its initialization failed.
            get => _companyId.GetValue();
            // Setting this value pushes it into the model's CompanyId state; it is not only a
            // local field.
            set => _companyId.SetValue(value);
        }

        private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _subdivisionId { get; set; }

        /// <summary>
        ///  /// The current data corresponding to <see cref="AdvancedEntitySearchModel.SubdivisionId"/>.
        ///  This property is used within XAML binding expressions and only reflects values present in the UI.
        ///  Use <see cref="Model.SubdivisionId"/> (.Select(), .Where(), etc.) if you want to enumerate this same same feed values from your own code.
        /// </summary>
        public int SubdivisionId
        {
            // Same rule as CompanyId: it is null if initialization failed, and setting it writes
            // to the model.
            get => _subdivisionId.GetValue();
            set => _subdivisionId.SetValue(value);
        }

        private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _includeInactive { get; set; }

        /// <summary>
        ///  /// The current data corresponding to <see cref="AdvancedEntitySearchModel.IncludeInactive"/>.
        ///  This property is used within XAML binding expressions and only reflects values present in the UI.
        ///  Use <see cref="Model.IncludeInactive"/> (.Select(), .Where(), etc.) if you want to enumerate this same same feed values from your own code.
        /// </summary>
        public bool IncludeInactive
        {
            // The bool defaults to false until the model state provides a value.
            get => _includeInactive.GetValue();
            set => _includeInactive.SetValue(value);
        }

        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _firstName { get; set; }

        /// <summary>
        ///  /// The current data corresponding to <see cref="AdvancedEntitySearchModel.FirstName"/>.
        ///  This property is used within XAML binding expressions and only reflects values present in the UI.
        ///  Use <see cref="Model.FirstName"/> (.Select(), .Where(), etc.) if you want to enumerate this same same feed values from your own code.
        /// </summary>
        public string FirstName
        {
            // The string may be null when the model state has no value yet. Bindings must handle
            // null.
            get => _firstName.GetValue();
            set => _firstName.SetValue(value);
        }

        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _lastName { get; set; }

        /// <summary>
        ///  /// The current data corresponding to <see cref="AdvancedEntitySearchModel.LastName"/>.
        ///  This property is used within XAML binding expressions and only reflects values present in the UI.
        ///  Use <see cref="Model.LastName"/> (.Select(), .Where(), etc.) if you want to enumerate this same same feed values from your own code.
        /// </summary>
        public string LastName
        {
            get => _lastName.GetValue();
            set => _lastName.SetValue(value);
        }

        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _entityIdText { get; set; }

        /// <summary>
        ///  /// The current data corresponding to <see cref="AdvancedEntitySearchModel.EntityIdText"/>.
        ///  This property is used within XAML binding expressions and only reflects values present in the UI.
        ///  Use <see cref="Model.EntityIdText"/> (.Select(), .Where(), etc.) if you want to enumerate this same same feed values from your own code.
        /// </summary>
        public string EntityIdText
        {
            // The identifier is held as text, so any parsing happens in the model, not here.
            get => _entityIdText.GetValue();
            set => _entityIdText.SetValue(value);
        }

        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _contact { get; set; }

        /// <summary>
        ///  /// The current data corresponding to <see cref="AdvancedEntitySearchModel.Contact"/>.
        ///  This property is used within XAML binding expressions and only reflects values present in the UI.
        ///  Use <see cref="Model.Contact"/> (.Select(), .Where(), etc.) if you want to enumerate this same same feed values from your own code.
        /// </summary>
        public string Contact
        {
            get => _contact.GetValue();
            set => _contact.SetValue(value);
        }

        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _creditCardLastFour { get; set; }

        /// <summary>
        ///  /// The current data corresponding to <see cref="AdvancedEntitySearchModel.CreditCardLastFour"/>.
        ///  This property is used within XAML binding expressions and only reflects values present in the UI.
        ///  Use <see cref="Model.CreditCardLastFour"/> (.Select(), .Where(), etc.) if you want to enumerate this same same feed values from your own code.
        /// </summary>
        public string CreditCardLastFour
        {
            // Kept as text as well; the view model imposes no format or length rule.
            get => _creditCardLastFour.GetValue();
            set => _creditCardLastFour.SetValue(value);
        }

        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _street { get; set; }

        /// <summary>
        ///  /// The current data corresponding to <see cref="AdvancedEntitySearchModel.Street"/>.
        ///  This property is used within XAML binding expressions and only reflects values present in the UI.
        ///  Use <see cref="Model.Street"/> (.Select(), .Where(), etc.) if you want to enumerate this same same feed values from your own code.
        /// </summary>
        public string Street
        {
            get => _street.GetValue();
            set => _street.SetValue(value);
        }

        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _city { get; set; }

        /// <summary>
        ///  /// The current data corresponding to <see cref="AdvancedEntitySearchModel.City"/>.
        ///  This property is used within XAML binding expressions and only reflects values present in the UI.
        ///  Use <see cref="Model.City"/> (.Select(), .Where(), etc.) if you want to enumerate this same same feed values from your own code.
        /// </summary>
        public string City
        {
            get => _city.GetValue();
            set => _city.SetValue(value);
        }

        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _addressState { get; set; }

        /// <summary>
        ///  /// The current data corresponding to <see cref="AdvancedEntitySearchModel.AddressState"/>.
        ///  This property is used within XAML binding expressions and only reflects values present in the UI.
        ///  Use <see cref="Model.AddressState"/> (.Select(), .Where(), etc.) if you want to enumerate this same same feed values from your own code.
        /// </summary>
        public string AddressState
        {
            get => _addressState.GetValue();
            set => _addressState.SetValue(value);
        }

        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _zipFrom { get; set; }

        /// <summary>
        ///  /// The current data corresponding to <see cref="AdvancedEntitySearchModel.ZipFrom"/>.
        ///  This property is used within XAML binding expressions and only reflects values present in the UI.
        ///  Use <see cref="Model.ZipFrom"/> (.Select(), .Where(), etc.) if you want to enumerate this same same feed values from your own code.
        /// </summary>
        public string ZipFrom
        {
            // Both range ends are independent strings, and nothing here enforces any order between
            // them.
            get => _zipFrom.GetValue();
            set => _zipFrom.SetValue(value);
        }

        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _zipTo { get; set; }

        /// <summary>
        ///  /// The current data corresponding to <see cref="AdvancedEntitySearchModel.ZipTo"/>.
        ///  This property is used within XAML binding expressions and only reflects values present in the UI.
        ///  Use <see cref="Model.ZipTo"/> (.Select(), .Where(), etc.) if you want to enumerate this same same feed values from your own code.
        /// </summary>
        public string ZipTo
        {
            get => _zipTo.GetValue();
            set => _zipTo.SetValue(value);
        }

        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _county { get; set; }

        /// <summary>
        ///  /// The current data corresponding to <see cref="AdvancedEntitySearchModel.County"/>.
        ///  This property is used within XAML binding expressions and only reflects values present in the UI.
        ///  Use <see cref="Model.County"/> (.Select(), .Where(), etc.) if you want to enumerate this same same feed values from your own code.
        /// </summary>
        public string County
        {
            get => _county.GetValue();
            set => _county.SetValue(value);
        }

        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _territory { get; set; }

        /// <summary>
        ///  /// The current data corresponding to <see cref="AdvancedEntitySearchModel.Territory"/>.
        ///  This property is used within XAML binding expressions and only reflects values present in the UI.
        ///  Use <see cref="Model.Territory"/> (.Select(), .Where(), etc.) if you want to enumerate this same same feed values from your own code.
        /// </summary>
        public string Territory
        {
            get => _territory.GetValue();
            set => _territory.SetValue(value);
        }

        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _sourceCode { get; set; }

        /// <summary>
        ///  /// The current data corresponding to <see cref="AdvancedEntitySearchModel.SourceCode"/>.
        ///  This property is used within XAML binding expressions and only reflects values present in the UI.
        ///  Use <see cref="Model.SourceCode"/> (.Select(), .Where(), etc.) if you want to enumerate this same same feed values from your own code.
        /// </summary>
        public string SourceCode
        {
            get => _sourceCode.GetValue();
            set => _sourceCode.SetValue(value);
        }

        /// <summary>
        /// Null means no bound. Each date end is set separately, and nothing here checks that the
        /// from date is not after the to date.
        /// </summary>
        private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?> _customerSinceFrom { get; set; }

        /// <summary>
        ///  /// The current data corresponding to <see cref="AdvancedEntitySearchModel.CustomerSinceFrom"/>.
        ///  This property is used within XAML binding expressions and only reflects values present in the UI.
        ///  Use <see cref="Model.CustomerSinceFrom"/> (.Select(), .Where(), etc.) if you want to enumerate this same same feed values from your own code.
        /// </summary>
        public global::System.DateTimeOffset? CustomerSinceFrom
        {
            get => _customerSinceFrom.GetValue();
            set => _customerSinceFrom.SetValue(value);
        }

        private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?> _customerSinceTo { get; set; }

        /// <summary>
        ///  /// The current data corresponding to <see cref="AdvancedEntitySearchModel.CustomerSinceTo"/>.
        ///  This property is used within XAML binding expressions and only reflects values present in the UI.
        ///  Use <see cref="Model.CustomerSinceTo"/> (.Select(), .Where(), etc.) if you want to enumerate this same same feed values from your own code.
        /// </summary>
        public global::System.DateTimeOffset? CustomerSinceTo
        {
            get => _customerSinceTo.GetValue();
            set => _customerSinceTo.SetValue(value);
        }

        private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?> _dateCreatedFrom { get; set; }

        /// <summary>
        ///  /// The current data corresponding to <see cref="AdvancedEntitySearchModel.DateCreatedFrom"/>.
        ///  This property is used within XAML binding expressions and only reflects values present in the UI.
        ///  Use <see cref="Model.DateCreatedFrom"/> (.Select(), .Where(), etc.) if you want to enumerate this same same feed values from your own code.
        /// </summary>
        public global::System.DateTimeOffset? DateCreatedFrom
        {
            get => _dateCreatedFrom.GetValue();
            set => _dateCreatedFrom.SetValue(value);
        }

        private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateTimeOffset?> _dateCreatedTo { get; set; }

        /// <summary>
        ///  /// The current data corresponding to <see cref="AdvancedEntitySearchModel.DateCreatedTo"/>.
        ///  This property is used within XAML binding expressions and only reflects values present in the UI.
        ///  Use <see cref="Model.DateCreatedTo"/> (.Select(), .Where(), etc.) if you want to enumerate this same same feed values from your own code.
        /// </summary>
        public global::System.DateTimeOffset? DateCreatedTo
        {
            get => _dateCreatedTo.GetValue();
            set => _dateCreatedTo.SetValue(value);
        }

        private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _criteriaSummary { get; set; }

        /// <summary>
        ///  /// The current data corresponding to <see cref="AdvancedEntitySearchModel.CriteriaSummary"/>.
        ///  This property is used within XAML binding expressions and only reflects values present in the UI.
        ///  Use <see cref="Model.CriteriaSummary"/> (.Select(), .Where(), etc.) if you want to enumerate this same same feed values from your own code.
        /// </summary>
        public string CriteriaSummary
        {
            // The summary has a setter like every other bindable. Writing it changes the model
            // state that other code may also update.
            get => _criteriaSummary.GetValue();
            set => _criteriaSummary.SetValue(value);
        }

        private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>> _companiesWithAny { get; set; }

        /// <summary>
        ///  /// The current data corresponding to <see cref="AdvancedEntitySearchModel.CompaniesWithAny"/>.
        ///  This property is used within XAML binding expressions and only reflects values present in the UI.
        ///  Use <see cref="Model.CompaniesWithAny"/> (.Select(), .Where(), etc.) if you want to enumerate this same same feed values from your own code.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto> CompaniesWithAny
        {
            // Replacing this list notifies bindings once for the whole list, not per item.
            get => _companiesWithAny.GetValue();
            set => _companiesWithAny.SetValue(value);
        }

        private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.SubdivisionDto>> _subdivisionsWithAny { get; set; }

        /// <summary>
        ///  /// The current data corresponding to <see cref="AdvancedEntitySearchModel.SubdivisionsWithAny"/>.
        ///  This property is used within XAML binding expressions and only reflects values present in the UI.
        ///  Use <see cref="Model.SubdivisionsWithAny"/> (.Select(), .Where(), etc.) if you want to enumerate this same same feed values from your own code.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.SubdivisionDto> SubdivisionsWithAny
        {
            get => _subdivisionsWithAny.GetValue();
            set => _subdivisionsWithAny.SetValue(value);
        }

        private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>> _entityTypeChips { get; set; }

        /// <summary>
        ///  /// The current data corresponding to <see cref="AdvancedEntitySearchModel.EntityTypeChips"/>.
        ///  This property is used within XAML binding expressions and only reflects values present in the UI.
        ///  Use <see cref="Model.EntityTypeChips"/> (.Select(), .Where(), etc.) if you want to enumerate this same same feed values from your own code.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM> EntityTypeChips
        {
            // The chip list reference changes as a whole when the model state changes.
            get => _entityTypeChips.GetValue();
            set => _entityTypeChips.SetValue(value);
        }

        /// <summary>
        ///  /// The current data corresponding to <see cref="AdvancedEntitySearchModel.SaveEntityTypesDelegate"/>.
        ///  This property is used within XAML binding expressions and only reflects values present in the UI.
        ///  Use <see cref="Model.SaveEntityTypesDelegate"/> (.Select(), .Where(), etc.) if you want to enumerate this same same feed values from your own code.
        /// </summary>
        public global::System.Func<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>, global::System.Threading.Tasks.ValueTask> SaveEntityTypesDelegate => Model.SaveEntityTypesDelegate;

        private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>> _entityTagChips { get; set; }

        /// <summary>
        ///  /// The current data corresponding to <see cref="AdvancedEntitySearchModel.EntityTagChips"/>.
        ///  This property is used within XAML binding expressions and only reflects values present in the UI.
        ///  Use <see cref="Model.EntityTagChips"/> (.Select(), .Where(), etc.) if you want to enumerate this same same feed values from your own code.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM> EntityTagChips
        {
            get => _entityTagChips.GetValue();
            set => _entityTagChips.SetValue(value);
        }

        /// <summary>
        ///  /// The current data corresponding to <see cref="AdvancedEntitySearchModel.SaveEntityTagsDelegate"/>.
        ///  This property is used within XAML binding expressions and only reflects values present in the UI.
        ///  Use <see cref="Model.SaveEntityTagsDelegate"/> (.Select(), .Where(), etc.) if you want to enumerate this same same feed values from your own code.
        /// </summary>
        public global::System.Func<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>, global::System.Threading.Tasks.ValueTask> SaveEntityTagsDelegate => Model.SaveEntityTagsDelegate;

        private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>> _entityGroupChips { get; set; }

        /// <summary>
        ///  /// The current data corresponding to <see cref="AdvancedEntitySearchModel.EntityGroupChips"/>.
        ///  This property is used within XAML binding expressions and only reflects values present in the UI.
        ///  Use <see cref="Model.EntityGroupChips"/> (.Select(), .Where(), etc.) if you want to enumerate this same same feed values from your own code.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM> EntityGroupChips
        {
            get => _entityGroupChips.GetValue();
            set => _entityGroupChips.SetValue(value);
        }

        /// <summary>
        ///  /// The current data corresponding to <see cref="AdvancedEntitySearchModel.SaveEntityGroupsDelegate"/>.
        ///  This property is used within XAML binding expressions and only reflects values present in the UI.
        ///  Use <see cref="Model.SaveEntityGroupsDelegate"/> (.Select(), .Where(), etc.) if you want to enumerate this same same feed values from your own code.
        /// </summary>
        public global::System.Func<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>, global::System.Threading.Tasks.ValueTask> SaveEntityGroupsDelegate => Model.SaveEntityGroupsDelegate;

        private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>> _sourceChips { get; set; }

        /// <summary>
        ///  /// The current data corresponding to <see cref="AdvancedEntitySearchModel.SourceChips"/>.
        ///  This property is used within XAML binding expressions and only reflects values present in the UI.
        ///  Use <see cref="Model.SourceChips"/> (.Select(), .Where(), etc.) if you want to enumerate this same same feed values from your own code.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM> SourceChips
        {
            get => _sourceChips.GetValue();
            set => _sourceChips.SetValue(value);
        }

        /// <summary>
        ///  /// The current data corresponding to <see cref="AdvancedEntitySearchModel.SaveSourcesDelegate"/>.
        ///  This property is used within XAML binding expressions and only reflects values present in the UI.
        ///  Use <see cref="Model.SaveSourcesDelegate"/> (.Select(), .Where(), etc.) if you want to enumerate this same same feed values from your own code.
        /// </summary>
        public global::System.Func<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>, global::System.Threading.Tasks.ValueTask> SaveSourcesDelegate => Model.SaveSourcesDelegate;

        /// <summary>
        ///  /// The command corresponding to <see cref="AdvancedEntitySearchModel.PrepareSearchAsync"/>.
        ///  This command is used within XAML binding expressions to link the UI to the command implementation.
        ///  Use <see cref="Model.PrepareSearchAsync"/> if you want to invoke this command from your own code.
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand PrepareSearchAsync { get; private set; }

        /// <summary>
        ///  /// The command corresponding to <see cref="AdvancedEntitySearchModel.ClearAsync"/>.
        ///  This command is used within XAML binding expressions to link the UI to the command implementation.
        ///  Use <see cref="Model.ClearAsync"/> if you want to invoke this command from your own code.
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand ClearAsync { get; private set; }

        #endregion
    }
}
