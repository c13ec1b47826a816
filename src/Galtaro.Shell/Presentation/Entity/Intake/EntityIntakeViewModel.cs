/*
 * Exposes EntityIntakeModel's lookup lists, entry states and derived flags to XAML as plain
 * properties, with one command and one delegate that store the tag picker's selection. The public
 * constructor builds the model from the API client and the cache service. The protected
 * constructor shares the model's source context, takes the model for disposal, links the two
 * objects and wraps the model's feeds and states in Bindables. The entry properties write back
 * into model states, which the model reads when it checks for duplicates or saves. Duplicate
 * checks, saving and the default lookups have no command and are reached through Model.
 */
using System;
using Microsoft.Extensions.Logging;

namespace Galtaro.Shell.Presentation.Editors;

#nullable enable
/// <summary>
/// Bindable view model of <see cref="EntityIntakeModel"/>, in the shape of the MVUX-generated view
/// models of this project (no generator output exists for this model): one bindable property per
/// public feed or state of the model, and a command per public method that the view binds.
/// </summary>
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(EntityIntakeModel))]
public class EntityIntakeViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	/// <summary>
	/// Held as object and cast back by Model; the attribute hides it from editor completion.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object? __reactiveModel;
	/// <summary>
	/// The first six stores hold the cache's lists; the model has already removed inactive
	/// promotions from Promotions.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>> _companies;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTypeDto>> _entityTypes;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.ContactTypeDto>> _contactTypes;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PersonPrefixDto>> _personPrefixes;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PersonSuffixDto>> _personSuffixes;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PromotionDto>> _promotions;
	/// <summary>
	/// Entry states. BuildIntakeAsync reads the type, company and name; the tags reach SaveAsync as
	/// an argument, which callers can take from SelectedTagIds.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int?> _selectedEntityTypeId;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int?> _selectedCompanyId;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _name;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Immutable.IImmutableList<int>> _selectedTags;
	/// <summary>
	/// Written by the model: Duplicates by CheckDuplicatesAsync and ErrorMessage by SaveAsync.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Immutable.IImmutableList<global::Galtaro.Data.Dto.Entities.EntityDuplicateCandidateDto>> _duplicates;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _errorMessage;
	/// <summary>
	/// Each derived value follows one model feed and is recomputed when that feed changes.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _duplicateCount;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _hasDuplicates;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isPerson;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isCompany;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _showCompanies;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _showAddressSection;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _showContactsSection;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _showPromotionsSection;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>> _tagPickerItems;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _showTagsSection;

	/// <summary>
	/// Entry point for dependency injection; the model uses the client for duplicate checks and
	/// creation, and the cache for every lookup list.
	/// </summary>
	public EntityIntakeViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, global::Galtaro.Shell.Services.Caching.ICacheService cacheService)
		: this(new EntityIntakeModel(client, cacheService))
	{
	}

	protected EntityIntakeViewModel(EntityIntakeModel model)
	{
		// The view model shares the model's source context, so its feeds and commands run in one
		// context and are released together.
		var sourceContext = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, sourceContext);
		// Disposing this view model then disposes the model as well.
		RegisterDisposable(model);
		__reactiveModel = model;
		// Back-reference from the model to this view model, set before any property is wrapped.
		model.__reactiveBindableViewModel = this;
		// Each model property is read once here; a null feed stops construction with a
		// NullReferenceException that names the property.
		_companies = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>>("Companies", model.Companies ?? throw new NullReferenceException("The feed property 'Companies' is null. Public feeds fields must be initialized in the constructor.")));
		_entityTypes = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTypeDto>>("EntityTypes", model.EntityTypes ?? throw new NullReferenceException("The feed property 'EntityTypes' is null. Public feeds fields must be initialized in the constructor.")));
		_contactTypes = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.ContactTypeDto>>("ContactTypes", model.ContactTypes ?? throw new NullReferenceException("The feed property 'ContactTypes' is null. Public feeds fields must be initialized in the constructor.")));
		_personPrefixes = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PersonPrefixDto>>("PersonPrefixes", model.PersonPrefixes ?? throw new NullReferenceException("The feed property 'PersonPrefixes' is null. Public feeds fields must be initialized in the constructor.")));
		_personSuffixes = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PersonSuffixDto>>("PersonSuffixes", model.PersonSuffixes ?? throw new NullReferenceException("The feed property 'PersonSuffixes' is null. Public feeds fields must be initialized in the constructor.")));
		_promotions = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PromotionDto>>("Promotions", model.Promotions ?? throw new NullReferenceException("The feed property 'Promotions' is null. Public feeds fields must be initialized in the constructor.")));
		// With no type chosen, IsPerson and IsCompany are both true, so person rows and the
		// company name both show. Type 1 hides the people and type 2 hides the name.
		_selectedEntityTypeId = new(Property<int?>("SelectedEntityTypeId", model.SelectedEntityTypeId ?? throw new NullReferenceException("The feed property 'SelectedEntityTypeId' is null. Public feeds fields must be initialized in the constructor.")));
		// May stay null: when there is exactly one company, BuildIntakeAsync sends that company's
		// id.
		_selectedCompanyId = new(Property<int?>("SelectedCompanyId", model.SelectedCompanyId ?? throw new NullReferenceException("The feed property 'SelectedCompanyId' is null. Public feeds fields must be initialized in the constructor.")));
		_name = new(Property<string>("Name", model.Name ?? throw new NullReferenceException("The feed property 'Name' is null. Public feeds fields must be initialized in the constructor.")));
		_selectedTags = new(Property<global::System.Collections.Immutable.IImmutableList<int>>("SelectedTags", model.SelectedTags ?? throw new NullReferenceException("The feed property 'SelectedTags' is null. Public feeds fields must be initialized in the constructor.")));
		// Emptied without a server call when the name, persons, contacts and addresses are all
		// blank or empty.
		_duplicates = new(Property<global::System.Collections.Immutable.IImmutableList<global::Galtaro.Data.Dto.Entities.EntityDuplicateCandidateDto>>("Duplicates", model.Duplicates ?? throw new NullReferenceException("The feed property 'Duplicates' is null. Public feeds fields must be initialized in the constructor.")));
		_errorMessage = new(Property<string>("ErrorMessage", model.ErrorMessage ?? throw new NullReferenceException("The feed property 'ErrorMessage' is null. Public feeds fields must be initialized in the constructor.")));
		_duplicateCount = new(Property<int>("DuplicateCount", model.DuplicateCount ?? throw new NullReferenceException("The feed property 'DuplicateCount' is null. Public feeds fields must be initialized in the constructor.")));
		_hasDuplicates = new(Property<bool>("HasDuplicates", model.HasDuplicates ?? throw new NullReferenceException("The feed property 'HasDuplicates' is null. Public feeds fields must be initialized in the constructor.")));
		_isPerson = new(Property<bool>("IsPerson", model.IsPerson ?? throw new NullReferenceException("The feed property 'IsPerson' is null. Public feeds fields must be initialized in the constructor.")));
		_isCompany = new(Property<bool>("IsCompany", model.IsCompany ?? throw new NullReferenceException("The feed property 'IsCompany' is null. Public feeds fields must be initialized in the constructor.")));
		// True only for two or more companies; with one company or none the picker stays hidden.
		_showCompanies = new(Property<bool>("ShowCompanies", model.ShowCompanies ?? throw new NullReferenceException("The feed property 'ShowCompanies' is null. Public feeds fields must be initialized in the constructor.")));
		// Both map any type value, null included, to true.
		_showAddressSection = new(Property<bool>("ShowAddressSection", model.ShowAddressSection ?? throw new NullReferenceException("The feed property 'ShowAddressSection' is null. Public feeds fields must be initialized in the constructor.")));
		_showContactsSection = new(Property<bool>("ShowContactsSection", model.ShowContactsSection ?? throw new NullReferenceException("The feed property 'ShowContactsSection' is null. Public feeds fields must be initialized in the constructor.")));
		_showPromotionsSection = new(Property<bool>("ShowPromotionsSection", model.ShowPromotionsSection ?? throw new NullReferenceException("The feed property 'ShowPromotionsSection' is null. Public feeds fields must be initialized in the constructor.")));
		// Rebuilt when the tag list, the type or SelectedTags changes. It holds the tags of the
		// chosen type, or every tag while no type is chosen, and a chip is marked selected when
		// its id is in SelectedTags.
		_tagPickerItems = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>>("TagPickerItems", model.TagPickerItems ?? throw new NullReferenceException("The feed property 'TagPickerItems' is null. Public feeds fields must be initialized in the constructor.")));
		// False when the chosen type has no tags, which hides the section.
		_showTagsSection = new(Property<bool>("ShowTagsSection", model.ShowTagsSection ?? throw new NullReferenceException("The feed property 'ShowTagsSection' is null. Public feeds fields must be initialized in the constructor.")));

		// CanExecute lets through only null or a chip list, so the cast in Execute does not throw.
		// The model treats null as no chips, which clears the selection. Otherwise the chips
		// flagged IsSelected give the stored ids, in list order.
		SaveSelectedTagsAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("SaveSelectedTagsAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[1]
		{
			new global::Uno.Extensions.Reactive.Commands.CommandConfig
			{
				CanExecute = reactive_commandParameter => reactive_commandParameter is null or global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>,
				Execute = async (object? reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct) =>
				{
					await model.SaveSelectedTagsAsync((global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>?)reactive_commandParameter);
				}
			}
		}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, sourceContext);
	}

	/// <summary>
	/// Typed access to the model, for the methods that have no command here, such as SaveAsync,
	/// CheckDuplicatesAsync, GetEntityDefaultsAsync and ApplyDefaultTagsAsync.
	/// </summary>
	public EntityIntakeModel Model => (EntityIntakeModel)__reactiveModel!;

	/// <summary>
	/// The same save as the command, offered as a plain callback for controls that take a function.
	/// It skips CanExecute, and its exceptions reach the caller instead of the command's error
	/// handler.
	/// </summary>
	public global::System.Func<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM>?, global::System.Threading.Tasks.ValueTask> SaveSelectedTagsAsyncDelegate => Model.SaveSelectedTagsAsyncDelegate;

	public global::Uno.Extensions.Reactive.IAsyncCommand SaveSelectedTagsAsync { get; private set; }

	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto> Companies
	{
		get => _companies.GetValue();
		set => _companies.SetValue(value);
	}

	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTypeDto> EntityTypes
	{
		get => _entityTypes.GetValue();
		set => _entityTypes.SetValue(value);
	}

	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.ContactTypeDto> ContactTypes
	{
		get => _contactTypes.GetValue();
		set => _contactTypes.SetValue(value);
	}

	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PersonPrefixDto> PersonPrefixes
	{
		get => _personPrefixes.GetValue();
		set => _personPrefixes.SetValue(value);
	}

	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PersonSuffixDto> PersonSuffixes
	{
		get => _personSuffixes.GetValue();
		set => _personSuffixes.SetValue(value);
	}

	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PromotionDto> Promotions
	{
		get => _promotions.GetValue();
		set => _promotions.SetValue(value);
	}

	/// <summary>
	/// Changing the type filters TagPickerItems again but leaves SelectedTags as it is, so ids from
	/// another type's tags can stay picked.
	/// </summary>
	public int? SelectedEntityTypeId
	{
		get => _selectedEntityTypeId.GetValue();
		set => _selectedEntityTypeId.SetValue(value);
	}

	public int? SelectedCompanyId
	{
		get => _selectedCompanyId.GetValue();
		set => _selectedCompanyId.SetValue(value);
	}

	/// <summary>
	/// For type 2 the name is not sent even when typed; for other types it is trimmed, and a blank
	/// name is sent as null.
	/// </summary>
	public string Name
	{
		get => _name.GetValue();
		set => _name.SetValue(value);
	}

	/// <summary>
	/// Holds tag ids. SaveSelectedTagsAsync replaces the whole list, and ApplyDefaultTagsAsync sets
	/// it with duplicate ids removed.
	/// </summary>
	public global::System.Collections.Immutable.IImmutableList<int> SelectedTags
	{
		get => _selectedTags.GetValue();
		set => _selectedTags.SetValue(value);
	}

	public global::System.Collections.Immutable.IImmutableList<global::Galtaro.Data.Dto.Entities.EntityDuplicateCandidateDto> Duplicates
	{
		get => _duplicates.GetValue();
		set => _duplicates.SetValue(value);
	}

	/// <summary>
	/// Set to empty when validation passes, then to "Could not save: " followed by the exception
	/// message if the server call throws.
	/// </summary>
	public string ErrorMessage
	{
		get => _errorMessage.GetValue();
		set => _errorMessage.SetValue(value);
	}

	/// <summary>
	/// Zero when Duplicates is empty or null.
	/// </summary>
	public int DuplicateCount
	{
		get => _duplicateCount.GetValue();
		set => _duplicateCount.SetValue(value);
	}

	public bool HasDuplicates
	{
		get => _hasDuplicates.GetValue();
		set => _hasDuplicates.SetValue(value);
	}

	public bool IsPerson
	{
		get => _isPerson.GetValue();
		set => _isPerson.SetValue(value);
	}

	public bool IsCompany
	{
		get => _isCompany.GetValue();
		set => _isCompany.SetValue(value);
	}

	public bool ShowCompanies
	{
		get => _showCompanies.GetValue();
		set => _showCompanies.SetValue(value);
	}

	public bool ShowAddressSection
	{
		get => _showAddressSection.GetValue();
		set => _showAddressSection.SetValue(value);
	}

	public bool ShowContactsSection
	{
		get => _showContactsSection.GetValue();
		set => _showContactsSection.SetValue(value);
	}

	/// <summary>
	/// False when no active promotion remains.
	/// </summary>
	public bool ShowPromotionsSection
	{
		get => _showPromotionsSection.GetValue();
		set => _showPromotionsSection.SetValue(value);
	}

	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Controls.ChipVM> TagPickerItems
	{
		get => _tagPickerItems.GetValue();
		set => _tagPickerItems.SetValue(value);
	}

	public bool ShowTagsSection
	{
		get => _showTagsSection.GetValue();
		set => _showTagsSection.SetValue(value);
	}
}
