#nullable enable
#pragma warning disable
using Microsoft.Extensions.Logging;
using Uno.Extensions.Reactive;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.AddressEditorModel))]
public class AddressEditorViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
    public AddressEditorViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, global::Galtaro.Shell.Services.ICurrentEntityService entityService, global::Galtaro.Shell.Services.Caching.ICacheService cache, global::Galtaro.Shell.Services.IGooglePlacesService google)
        : this(model: new global::Galtaro.Shell.Presentation.Entity.GeneralInfo.AddressEditorModel(client, entityService, cache, google))
    {
        if (Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag((Uno.Extensions.Reactive.Config.HotReloadSupport)4))
        {
            __reactiveModelArgs = new (global::System.Type Type, string Key, object? Value)[]
            {
                (typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client),
(typeof(global::Galtaro.Shell.Services.ICurrentEntityService), "entityService", entityService),
(typeof(global::Galtaro.Shell.Services.Caching.ICacheService), "cache", cache),
(typeof(global::Galtaro.Shell.Services.IGooglePlacesService), "google", google)
            };
        }
    }

    protected AddressEditorViewModel(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.AddressEditorModel model)
    {
        var sourceContext = Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
        Uno.Extensions.Reactive.Core.SourceContext.Set(this, sourceContext);

        RegisterDisposable(model);
        __reactiveModel = model;
        model.__reactiveBindableViewModel = this;

        _addressId ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(base.Property<int>(nameof(AddressId), model.AddressId ?? throw new global::System.NullReferenceException("The feed property 'AddressId' is null. Public feeds fields must be initialized in the constructor.")));
        _entityId ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(base.Property<int>(nameof(EntityId), model.EntityId ?? throw new global::System.NullReferenceException("The feed property 'EntityId' is null. Public feeds fields must be initialized in the constructor.")));
        _addressTypeId ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(base.Property<int>(nameof(AddressTypeId), model.AddressTypeId ?? throw new global::System.NullReferenceException("The feed property 'AddressTypeId' is null. Public feeds fields must be initialized in the constructor.")));
        _addressTypeError ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<string?>(base.Property<string>(nameof(AddressTypeError), model.AddressTypeError ?? throw new global::System.NullReferenceException("The feed property 'AddressTypeError' is null. Public feeds fields must be initialized in the constructor.")));
        _street ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<string?>(base.Property<string>(nameof(Street), model.Street ?? throw new global::System.NullReferenceException("The feed property 'Street' is null. Public feeds fields must be initialized in the constructor.")));
        _streetError ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<string?>(base.Property<string>(nameof(StreetError), model.StreetError ?? throw new global::System.NullReferenceException("The feed property 'StreetError' is null. Public feeds fields must be initialized in the constructor.")));
        _subStreet ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<string?>(base.Property<string>(nameof(SubStreet), model.SubStreet ?? throw new global::System.NullReferenceException("The feed property 'SubStreet' is null. Public feeds fields must be initialized in the constructor.")));
        _city ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<string?>(base.Property<string>(nameof(City), model.City ?? throw new global::System.NullReferenceException("The feed property 'City' is null. Public feeds fields must be initialized in the constructor.")));
        _state ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<string?>(base.Property<string>(nameof(State), model.State ?? throw new global::System.NullReferenceException("The feed property 'State' is null. Public feeds fields must be initialized in the constructor.")));
        _postalCode ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<string?>(base.Property<string>(nameof(PostalCode), model.PostalCode ?? throw new global::System.NullReferenceException("The feed property 'PostalCode' is null. Public feeds fields must be initialized in the constructor.")));
        _postalCodeExtension ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<string?>(base.Property<string>(nameof(PostalCodeExtension), model.PostalCodeExtension ?? throw new global::System.NullReferenceException("The feed property 'PostalCodeExtension' is null. Public feeds fields must be initialized in the constructor.")));
        _country ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<string?>(base.Property<string>(nameof(Country), model.Country ?? throw new global::System.NullReferenceException("The feed property 'Country' is null. Public feeds fields must be initialized in the constructor.")));
        _county ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<string?>(base.Property<string>(nameof(County), model.County ?? throw new global::System.NullReferenceException("The feed property 'County' is null. Public feeds fields must be initialized in the constructor.")));
        _latitude ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<double>(base.Property<double>(nameof(Latitude), model.Latitude ?? throw new global::System.NullReferenceException("The feed property 'Latitude' is null. Public feeds fields must be initialized in the constructor.")));
        _longitude ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<double>(base.Property<double>(nameof(Longitude), model.Longitude ?? throw new global::System.NullReferenceException("The feed property 'Longitude' is null. Public feeds fields must be initialized in the constructor.")));
        _isGeocoded ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(base.Property<bool>(nameof(IsGeocoded), model.IsGeocoded ?? throw new global::System.NullReferenceException("The feed property 'IsGeocoded' is null. Public feeds fields must be initialized in the constructor.")));
        _isNormalized ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(base.Property<bool>(nameof(IsNormalized), model.IsNormalized ?? throw new global::System.NullReferenceException("The feed property 'IsNormalized' is null. Public feeds fields must be initialized in the constructor.")));
        _isManualEntry ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(base.Property<bool>(nameof(IsManualEntry), model.IsManualEntry ?? throw new global::System.NullReferenceException("The feed property 'IsManualEntry' is null. Public feeds fields must be initialized in the constructor.")));
        _isSearching ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(base.Property<bool>(nameof(IsSearching), model.IsSearching ?? throw new global::System.NullReferenceException("The feed property 'IsSearching' is null. Public feeds fields must be initialized in the constructor.")));
        _addressSearch ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<string?>(base.Property<string>(nameof(AddressSearch), model.AddressSearch ?? throw new global::System.NullReferenceException("The feed property 'AddressSearch' is null. Public feeds fields must be initialized in the constructor.")));
        if (SuggestedAddresses is null)
        {
            var SuggestedAddresses__feed = model.SuggestedAddresses ?? throw new global::System.NullReferenceException("The list feed property 'SuggestedAddresses' is null. Public feeds properties must be initialized in the constructor.");
            var SuggestedAddresses__state = sourceContext.GetOrCreateListState(SuggestedAddresses__feed);
            SuggestedAddresses = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList(nameof(SuggestedAddresses), SuggestedAddresses__state);
        }
        _addressTypes ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.AddressTypeDto>>(base.Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.AddressTypeDto>>(nameof(AddressTypes), model.AddressTypes ?? throw new global::System.NullReferenceException("The feed property 'AddressTypes' is null. Public feeds fields must be initialized in the constructor.")));
        _geocodeDisplay ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<string?>(base.Property<string>(nameof(GeocodeDisplay), model.GeocodeDisplay ?? throw new global::System.NullReferenceException("The feed property 'GeocodeDisplay' is null. Public feeds fields must be initialized in the constructor.")));
        ValidateAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ValidateAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (for_reactive__commandParameter, for_reactive__ct) => await model.ValidateAsync() } }, Uno.Extensions.Reactive.Command.DefaultErrorHandler, sourceContext);
        ToDto = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ToDto", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (for_reactive__commandParameter, for_reactive__ct) => await model.ToDto() } }, Uno.Extensions.Reactive.Command.DefaultErrorHandler, sourceContext);

        if (model is global::System.ComponentModel.INotifyPropertyChanged modelNotifier)
        {
            modelNotifier.PropertyChanged += __Reactive_OnModelPropertyChanged;
        }
    }

    protected override (global::System.Type Type, string Key, object? Value)[] __Reactive_GetModelArguments()
        => __reactiveModelArgs ?? base.__Reactive_GetModelArguments();

    protected sealed override void __Reactive_UpdateModel(object updatedModel)
    {
        var oldModel = __reactiveModel;
        __reactiveModel = updatedModel;

        if (oldModel is { })
        {
            ((dynamic)oldModel).__reactiveBindableViewModel = default(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.AddressEditorViewModel)!;

            if (oldModel is global::System.ComponentModel.INotifyPropertyChanged notifier)
            {
                notifier.PropertyChanged -= __Reactive_OnModelPropertyChanged;
            }
        }

        // Transfer ownership of the new model to this bindable view model
        ((dynamic)updatedModel).__reactiveBindableViewModel = this;
        RegisterDisposable((global::System.IAsyncDisposable)updatedModel);

        __Reactive_BindableInitializeForUpdatedModel(updatedModel, Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));

        __Reactive_TryPatchBindableProperties(oldModel, updatedModel);

        if (updatedModel is global::System.ComponentModel.INotifyPropertyChanged notifier2)
        {
            notifier2.PropertyChanged += __Reactive_OnModelPropertyChanged;
        }

        RaisePropertyChanged(string.Empty);
    }

    protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, Uno.Extensions.Reactive.Core.SourceContext ctx)
    {
        dynamic model = updatedModel;
        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace)) __Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(AddressId)}' from the updated model.");
            _addressId ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(base.Property<int>(nameof(AddressId), (IFeed<int>)model.AddressId ?? throw new global::System.NullReferenceException("The feed property 'AddressId' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning)) __Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(AddressId)}' from the updated model, this member is unlikely to work properly.");
        }

        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace)) __Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(EntityId)}' from the updated model.");
            _entityId ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(base.Property<int>(nameof(EntityId), (IFeed<int>)model.EntityId ?? throw new global::System.NullReferenceException("The feed property 'EntityId' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning)) __Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(EntityId)}' from the updated model, this member is unlikely to work properly.");
        }

        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace)) __Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(AddressTypeId)}' from the updated model.");
            _addressTypeId ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(base.Property<int>(nameof(AddressTypeId), (IFeed<int>)model.AddressTypeId ?? throw new global::System.NullReferenceException("The feed property 'AddressTypeId' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning)) __Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(AddressTypeId)}' from the updated model, this member is unlikely to work properly.");
        }

        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace)) __Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(AddressTypeError)}' from the updated model.");
            _addressTypeError ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<string?>(base.Property<string>(nameof(AddressTypeError), (IFeed<string>)model.AddressTypeError ?? throw new global::System.NullReferenceException("The feed property 'AddressTypeError' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning)) __Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(AddressTypeError)}' from the updated model, this member is unlikely to work properly.");
        }

        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace)) __Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(Street)}' from the updated model.");
            _street ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<string?>(base.Property<string>(nameof(Street), (IFeed<string>)model.Street ?? throw new global::System.NullReferenceException("The feed property 'Street' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning)) __Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(Street)}' from the updated model, this member is unlikely to work properly.");
        }

        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace)) __Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(StreetError)}' from the updated model.");
            _streetError ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<string?>(base.Property<string>(nameof(StreetError), (IFeed<string>)model.StreetError ?? throw new global::System.NullReferenceException("The feed property 'StreetError' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning)) __Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(StreetError)}' from the updated model, this member is unlikely to work properly.");
        }

        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace)) __Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(SubStreet)}' from the updated model.");
            _subStreet ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<string?>(base.Property<string>(nameof(SubStreet), (IFeed<string>)model.SubStreet ?? throw new global::System.NullReferenceException("The feed property 'SubStreet' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning)) __Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(SubStreet)}' from the updated model, this member is unlikely to work properly.");
        }

        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace)) __Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(City)}' from the updated model.");
            _city ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<string?>(base.Property<string>(nameof(City), (IFeed<string>)model.City ?? throw new global::System.NullReferenceException("The feed property 'City' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning)) __Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(City)}' from the updated model, this member is unlikely to work properly.");
        }

        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace)) __Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(State)}' from the updated model.");
            _state ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<string?>(base.Property<string>(nameof(State), (IFeed<string>)model.State ?? throw new global::System.NullReferenceException("The feed property 'State' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning)) __Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(State)}' from the updated model, this member is unlikely to work properly.");
        }

        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace)) __Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(PostalCode)}' from the updated model.");
            _postalCode ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<string?>(base.Property<string>(nameof(PostalCode), (IFeed<string>)model.PostalCode ?? throw new global::System.NullReferenceException("The feed property 'PostalCode' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning)) __Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(PostalCode)}' from the updated model, this member is unlikely to work properly.");
        }

        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace)) __Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(PostalCodeExtension)}' from the updated model.");
            _postalCodeExtension ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<string?>(base.Property<string>(nameof(PostalCodeExtension), (IFeed<string>)model.PostalCodeExtension ?? throw new global::System.NullReferenceException("The feed property 'PostalCodeExtension' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning)) __Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(PostalCodeExtension)}' from the updated model, this member is unlikely to work properly.");
        }

        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace)) __Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(Country)}' from the updated model.");
            _country ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<string?>(base.Property<string>(nameof(Country), (IFeed<string>)model.Country ?? throw new global::System.NullReferenceException("The feed property 'Country' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning)) __Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(Country)}' from the updated model, this member is unlikely to work properly.");
        }

        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace)) __Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(County)}' from the updated model.");
            _county ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<string?>(base.Property<string>(nameof(County), (IFeed<string>)model.County ?? throw new global::System.NullReferenceException("The feed property 'County' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning)) __Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(County)}' from the updated model, this member is unlikely to work properly.");
        }

        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace)) __Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(Latitude)}' from the updated model.");
            _latitude ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<double>(base.Property<double>(nameof(Latitude), (IFeed<double>)model.Latitude ?? throw new global::System.NullReferenceException("The feed property 'Latitude' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning)) __Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(Latitude)}' from the updated model, this member is unlikely to work properly.");
        }

        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace)) __Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(Longitude)}' from the updated model.");
            _longitude ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<double>(base.Property<double>(nameof(Longitude), (IFeed<double>)model.Longitude ?? throw new global::System.NullReferenceException("The feed property 'Longitude' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning)) __Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(Longitude)}' from the updated model, this member is unlikely to work properly.");
        }

        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace)) __Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(IsGeocoded)}' from the updated model.");
            _isGeocoded ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(base.Property<bool>(nameof(IsGeocoded), (IFeed<bool>)model.IsGeocoded ?? throw new global::System.NullReferenceException("The feed property 'IsGeocoded' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning)) __Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(IsGeocoded)}' from the updated model, this member is unlikely to work properly.");
        }

        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace)) __Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(IsNormalized)}' from the updated model.");
            _isNormalized ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(base.Property<bool>(nameof(IsNormalized), (IFeed<bool>)model.IsNormalized ?? throw new global::System.NullReferenceException("The feed property 'IsNormalized' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning)) __Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(IsNormalized)}' from the updated model, this member is unlikely to work properly.");
        }

        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace)) __Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(IsManualEntry)}' from the updated model.");
            _isManualEntry ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(base.Property<bool>(nameof(IsManualEntry), (IFeed<bool>)model.IsManualEntry ?? throw new global::System.NullReferenceException("The feed property 'IsManualEntry' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning)) __Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(IsManualEntry)}' from the updated model, this member is unlikely to work properly.");
        }

        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace)) __Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(IsSearching)}' from the updated model.");
            _isSearching ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(base.Property<bool>(nameof(IsSearching), (IFeed<bool>)model.IsSearching ?? throw new global::System.NullReferenceException("The feed property 'IsSearching' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning)) __Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(IsSearching)}' from the updated model, this member is unlikely to work properly.");
        }

        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace)) __Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(AddressSearch)}' from the updated model.");
            _addressSearch ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<string?>(base.Property<string>(nameof(AddressSearch), (IFeed<string>)model.AddressSearch ?? throw new global::System.NullReferenceException("The feed property 'AddressSearch' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning)) __Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(AddressSearch)}' from the updated model, this member is unlikely to work properly.");
        }

        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace)) __Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(SuggestedAddresses)}' from the updated model.");
            if (SuggestedAddresses is null)
            {
                var SuggestedAddresses__feed = (IListFeed<global::Galtaro.Data.Dto.Geography.PlaceSuggestionDto>)model.SuggestedAddresses ?? throw new global::System.NullReferenceException("The list feed property 'SuggestedAddresses' is null. Public feeds properties must be initialized in the constructor.");
                var SuggestedAddresses__state = ctx.GetOrCreateListState(SuggestedAddresses__feed);
                SuggestedAddresses = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList(nameof(SuggestedAddresses), SuggestedAddresses__state);
            }
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning)) __Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(SuggestedAddresses)}' from the updated model, this member is unlikely to work properly.");
        }

        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace)) __Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(AddressTypes)}' from the updated model.");
            _addressTypes ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.AddressTypeDto>>(base.Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.AddressTypeDto>>(nameof(AddressTypes), (IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.AddressTypeDto>>)model.AddressTypes ?? throw new global::System.NullReferenceException("The feed property 'AddressTypes' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning)) __Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(AddressTypes)}' from the updated model, this member is unlikely to work properly.");
        }

        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace)) __Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(GeocodeDisplay)}' from the updated model.");
            _geocodeDisplay ??= new global::Uno.Extensions.Reactive.Bindings.Bindable<string?>(base.Property<string>(nameof(GeocodeDisplay), (IFeed<string>)model.GeocodeDisplay ?? throw new global::System.NullReferenceException("The feed property 'GeocodeDisplay' is null. Public feeds fields must be initialized in the constructor.")));
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning)) __Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(GeocodeDisplay)}' from the updated model, this member is unlikely to work properly.");
        }

        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace)) __Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(SetPlaceDetailsAsync)}' from the updated model.");
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning)) __Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(SetPlaceDetailsAsync)}' from the updated model, this member is unlikely to work properly.");
        }

        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace)) __Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(ValidateAsync)}' from the updated model.");
            ValidateAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ValidateAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (for_reactive__commandParameter, for_reactive__ct) => await model.ValidateAsync() } }, Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning)) __Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(ValidateAsync)}' from the updated model, this member is unlikely to work properly.");
        }

        try
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Trace)) __Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(ToDto)}' from the updated model.");
            ToDto = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ToDto", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (for_reactive__commandParameter, for_reactive__ct) => await model.ToDto() } }, Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
        }
        catch (global::System.Exception)
        {
            if (__Reactive_Log().IsEnabled(LogLevel.Warning)) __Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(ToDto)}' from the updated model, this member is unlikely to work properly.");
        }
    }

    private void __Reactive_OnModelPropertyChanged(object? sender, global::System.ComponentModel.PropertyChangedEventArgs args)
        => RaisePropertyChanged(args.PropertyName);

    public global::Galtaro.Shell.Presentation.Entity.GeneralInfo.AddressEditorModel Model => (global::Galtaro.Shell.Presentation.Entity.GeneralInfo.AddressEditorModel)__reactiveModel;

    public int AddressId
    {
        get => _addressId.GetValue();
        set => _addressId.SetValue(value);
    }
    public int EntityId
    {
        get => _entityId.GetValue();
        set => _entityId.SetValue(value);
    }
    public int AddressTypeId
    {
        get => _addressTypeId.GetValue();
        set => _addressTypeId.SetValue(value);
    }
    public string? AddressTypeError
    {
        get => _addressTypeError.GetValue();
        set => _addressTypeError.SetValue(value);
    }
    public string? Street
    {
        get => _street.GetValue();
        set => _street.SetValue(value);
    }
    public string? StreetError
    {
        get => _streetError.GetValue();
        set => _streetError.SetValue(value);
    }
    public string? SubStreet
    {
        get => _subStreet.GetValue();
        set => _subStreet.SetValue(value);
    }
    public string? City
    {
        get => _city.GetValue();
        set => _city.SetValue(value);
    }
    public string? State
    {
        get => _state.GetValue();
        set => _state.SetValue(value);
    }
    public string? PostalCode
    {
        get => _postalCode.GetValue();
        set => _postalCode.SetValue(value);
    }
    public string? PostalCodeExtension
    {
        get => _postalCodeExtension.GetValue();
        set => _postalCodeExtension.SetValue(value);
    }
    public string? Country
    {
        get => _country.GetValue();
        set => _country.SetValue(value);
    }
    public string? County
    {
        get => _county.GetValue();
        set => _county.SetValue(value);
    }
    public double Latitude
    {
        get => _latitude.GetValue();
        set => _latitude.SetValue(value);
    }
    public double Longitude
    {
        get => _longitude.GetValue();
        set => _longitude.SetValue(value);
    }
    public bool IsGeocoded
    {
        get => _isGeocoded.GetValue();
        set => _isGeocoded.SetValue(value);
    }
    public bool IsNormalized
    {
        get => _isNormalized.GetValue();
        set => _isNormalized.SetValue(value);
    }
    public bool IsManualEntry
    {
        get => _isManualEntry.GetValue();
        set => _isManualEntry.SetValue(value);
    }
    public bool IsSearching
    {
        get => _isSearching.GetValue();
        set => _isSearching.SetValue(value);
    }
    public string? AddressSearch
    {
        get => _addressSearch.GetValue();
        set => _addressSearch.SetValue(value);
    }
    public Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.Geography.PlaceSuggestionDto>? SuggestedAddresses
    {
        [global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Geography.PlaceSuggestionDto))]
        get => _suggestedAddresses;
        private set => _suggestedAddresses = value;
    }
    public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.AddressTypeDto> AddressTypes
    {
        get => _addressTypes.GetValue();
        set => _addressTypes.SetValue(value);
    }
    public string? GeocodeDisplay
    {
        get => _geocodeDisplay.GetValue();
        set => _geocodeDisplay.SetValue(value);
    }
    public global::System.Threading.Tasks.ValueTask SetPlaceDetailsAsync(string placeId, string? suggestionText = null, string? suggestionSecondary = null)
        => Model.SetPlaceDetailsAsync(placeId, suggestionText, suggestionSecondary);

    public Uno.Extensions.Reactive.IAsyncCommand ValidateAsync { get; private set; }

    public Uno.Extensions.Reactive.IAsyncCommand ToDto { get; private set; }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    protected object __reactiveModel;

    private (global::System.Type Type, string Key, object? Value)[]? __reactiveModelArgs;

    private Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.Geography.PlaceSuggestionDto>? _suggestedAddresses;

    private global::Uno.Extensions.Reactive.Bindings.Bindable<int>? _addressId { get; set; }

    private global::Uno.Extensions.Reactive.Bindings.Bindable<int>? _entityId { get; set; }

    private global::Uno.Extensions.Reactive.Bindings.Bindable<int>? _addressTypeId { get; set; }

    private global::Uno.Extensions.Reactive.Bindings.Bindable<string?>? _addressTypeError { get; set; }

    private global::Uno.Extensions.Reactive.Bindings.Bindable<string?>? _street { get; set; }

    private global::Uno.Extensions.Reactive.Bindings.Bindable<string?>? _streetError { get; set; }

    private global::Uno.Extensions.Reactive.Bindings.Bindable<string?>? _subStreet { get; set; }

    private global::Uno.Extensions.Reactive.Bindings.Bindable<string?>? _city { get; set; }

    private global::Uno.Extensions.Reactive.Bindings.Bindable<string?>? _state { get; set; }

    private global::Uno.Extensions.Reactive.Bindings.Bindable<string?>? _postalCode { get; set; }

    private global::Uno.Extensions.Reactive.Bindings.Bindable<string?>? _postalCodeExtension { get; set; }

    private global::Uno.Extensions.Reactive.Bindings.Bindable<string?>? _country { get; set; }

    private global::Uno.Extensions.Reactive.Bindings.Bindable<string?>? _county { get; set; }

    private global::Uno.Extensions.Reactive.Bindings.Bindable<double>? _latitude { get; set; }

    private global::Uno.Extensions.Reactive.Bindings.Bindable<double>? _longitude { get; set; }

    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool>? _isGeocoded { get; set; }

    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool>? _isNormalized { get; set; }

    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool>? _isManualEntry { get; set; }

    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool>? _isSearching { get; set; }

    private global::Uno.Extensions.Reactive.Bindings.Bindable<string?>? _addressSearch { get; set; }

    private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.AddressTypeDto>>? _addressTypes { get; set; }

    private global::Uno.Extensions.Reactive.Bindings.Bindable<string?>? _geocodeDisplay { get; set; }
}
