// The bindable view model of AdvancedPetSearchModel, in the shape the MVUX generator gives the other view models
// (AdvancedSerialSearchViewModel and others).
namespace PetContainment.Presentation.AdvancedSearch
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("ViewModelGenTool_3", "3")]
	[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::PetContainment.Presentation.AdvancedSearch.AdvancedPetSearchModel))]
	public class AdvancedPetSearchViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
	{
		/// <summary>
		/// Holds the model as a plain object; the Model property casts it back to its type.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected object __reactiveModel;
		/// <summary>
		/// Each Bindable wraps one model state or feed under the property name that XAML bindings
		/// use; the public properties below read and write through them.
		/// </summary>
		private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _companyId { get; set; }
		private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _petName { get; set; }
		private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _owner { get; set; }
		private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _breedId { get; set; }
		private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _territory { get; set; }
		private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _county { get; set; }
		private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _criteriaSummary { get; set; }
		private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>> _companiesWithAny { get; set; }
		private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.BreedDto>> _breedsWithAny { get; set; }

		/// <summary>
		/// Each view model made this way creates its own model from the cache service, so two areas
		/// never share criteria.
		/// </summary>
		public AdvancedPetSearchViewModel(global::Galtaro.Shell.Services.Caching.ICacheService cacheService)
			: this(new global::PetContainment.Presentation.AdvancedSearch.AdvancedPetSearchModel(cacheService))
		{
		}

		protected AdvancedPetSearchViewModel(global::PetContainment.Presentation.AdvancedSearch.AdvancedPetSearchModel model)
		{
			// The view model uses the model's source context, so its bindables and commands run in
			// the same reactive context as the model's states.
			var ctx = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
			global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, ctx);

			// The model is disposed together with this view model.
			RegisterDisposable(model);

			__reactiveModel = model;
			// Gives the model a reference back to this view model.
			model.__reactiveBindableViewModel = this;
			// Each model property is read once here. A null throws a NullReferenceException that
			// names the property, so the states must exist before this constructor runs.
			_companyId = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(Property<int>("CompanyId", (model.CompanyId ?? throw new global::System.NullReferenceException("The feed property 'CompanyId' is null. Public feeds fields must be initialized in the constructor.")))!);
			_petName = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("PetName", (model.PetName ?? throw new global::System.NullReferenceException("The feed property 'PetName' is null. Public feeds fields must be initialized in the constructor.")))!);
			_owner = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("Owner", (model.Owner ?? throw new global::System.NullReferenceException("The feed property 'Owner' is null. Public feeds fields must be initialized in the constructor.")))!);
			_breedId = new global::Uno.Extensions.Reactive.Bindings.Bindable<int>(Property<int>("BreedId", (model.BreedId ?? throw new global::System.NullReferenceException("The feed property 'BreedId' is null. Public feeds fields must be initialized in the constructor.")))!);
			_territory = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("Territory", (model.Territory ?? throw new global::System.NullReferenceException("The feed property 'Territory' is null. Public feeds fields must be initialized in the constructor.")))!);
			_county = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("County", (model.County ?? throw new global::System.NullReferenceException("The feed property 'County' is null. Public feeds fields must be initialized in the constructor.")))!);
			// CriteriaSummary and the two picker lists are built from model feeds that the model
			// computes itself.
			_criteriaSummary = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>("CriteriaSummary", (model.CriteriaSummary ?? throw new global::System.NullReferenceException("The feed property 'CriteriaSummary' is null. Public feeds fields must be initialized in the constructor.")))!);
			_companiesWithAny = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto>>("CompaniesWithAny", (model.CompaniesWithAny ?? throw new global::System.NullReferenceException("The feed property 'CompaniesWithAny' is null. Public feeds fields must be initialized in the constructor.")))!);
			_breedsWithAny = new global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.BreedDto>>(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.BreedDto>>("BreedsWithAny", (model.BreedsWithAny ?? throw new global::System.NullReferenceException("The feed property 'BreedsWithAny' is null. Public feeds fields must be initialized in the constructor.")))!);
			// The command awaits the model's method and drops the request it returns. Code that
			// needs the request calls the model directly, as PetSearchAreaControl does.
			PrepareSearchAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("PrepareSearchAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {
new global::Uno.Extensions.Reactive.Commands.CommandConfig
{
// The command parameter is ignored; only the command's cancellation token is passed to the model.
Execute = new global::Uno.Extensions.AsyncAction<object>(async (reactive_commandParameter, reactive_ct) =>
{
await model.PrepareSearchAsync(reactive_ct);
return;
})
}
}
, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
			// Built the same way as the search command: it runs ClearAsync on the model with the
			// command's token.
			ClearAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ClearAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[] {
new global::Uno.Extensions.Reactive.Commands.CommandConfig
{
Execute = new global::Uno.Extensions.AsyncAction<object>(async (reactive_commandParameter, reactive_ct) =>
{
await model.ClearAsync(reactive_ct);
return;
})
}
}
, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
			// This relays change notices only when the model implements INotifyPropertyChanged;
			// otherwise no handler is attached.
			if (model as global::System.ComponentModel.INotifyPropertyChanged is { } reactive_obsModel)
			{
				reactive_obsModel.PropertyChanged += __Reactive_OnModelPropertyChanged;
			}
		}

		private void __Reactive_OnModelPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
		{
			// The model's property name is raised again unchanged, so a binding to that name on
			// this view model updates.
			RaisePropertyChanged(args.PropertyName);
		}

		/// <summary>
		/// Gets the model (i.e. the code-behind) for this view model.
		/// </summary>
		public global::PetContainment.Presentation.AdvancedSearch.AdvancedPetSearchModel Model => (global::PetContainment.Presentation.AdvancedSearch.AdvancedPetSearchModel)__reactiveModel;

		/// <summary>
		/// A setter pushes the value into the model's CompanyId state, and 0 selects "Any" from
		/// CompaniesWithAny.
		/// </summary>
		public int CompanyId
		{
			get => _companyId.GetValue();
			set => _companyId.SetValue(value);
		}

		public string PetName
		{
			get => _petName.GetValue();
			set => _petName.SetValue(value);
		}

		public string Owner
		{
			get => _owner.GetValue();
			set => _owner.SetValue(value);
		}

		/// <summary>
		/// Takes a breed id from BreedsWithAny; 0 means any breed.
		/// </summary>
		public int BreedId
		{
			get => _breedId.GetValue();
			set => _breedId.SetValue(value);
		}

		public string Territory
		{
			get => _territory.GetValue();
			set => _territory.SetValue(value);
		}

		public string County
		{
			get => _county.GetValue();
			set => _county.SetValue(value);
		}

		/// <summary>
		/// Shows the model's summary text, for example "All pets" when no criteria are set.
		/// </summary>
		public string CriteriaSummary
		{
			get => _criteriaSummary.GetValue();
			set => _criteriaSummary.SetValue(value);
		}

		public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Companies.CompanyDto> CompaniesWithAny
		{
			get => _companiesWithAny.GetValue();
			set => _companiesWithAny.SetValue(value);
		}

		public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.BreedDto> BreedsWithAny
		{
			get => _breedsWithAny.GetValue();
			set => _breedsWithAny.SetValue(value);
		}

		/// <summary>
		/// Both commands are assigned only in the constructor.
		/// </summary>
		public global::Uno.Extensions.Reactive.IAsyncCommand PrepareSearchAsync { get; private set; }

		public global::Uno.Extensions.Reactive.IAsyncCommand ClearAsync { get; private set; }
	}
}
