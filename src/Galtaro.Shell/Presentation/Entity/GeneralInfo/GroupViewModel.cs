/*
 * Wraps a GroupModel for binding. The constructor joins the view model to the model's source
 * context. It exposes each model feed or state as a property backed by a Bindable field, and it
 * turns UpsertAsync and DeleteAsync into async commands. The public constructor creates the model
 * from the three services; the protected one takes an existing model. Every property gets and sets
 * its value only through its Bindable field.
 */
using System;
using Microsoft.Extensions.Logging;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

#nullable enable
/// <summary>
/// Bindable view model of <see cref="GroupModel"/>, in the shape of the MVUX-generated view models of
/// this project (no generator output exists for this model): one bindable property per public
/// feed or state of the model, and one command per public method the views bind.
/// </summary>
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(GroupModel))]
public class GroupViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	/// <summary>
	/// Holds the GroupModel as object and is hidden from editor completion; Model casts it back.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object? __reactiveModel;
	/// <summary>
	/// Each field is created in the constructor by Property&lt;T&gt; under the name of the public
	/// property it backs.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isBusy;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Data.Dto.Entities.CurrentEntityDto> _currentEntity;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto> _generalInfo;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityGroupEntityDto>> _groups;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<uint> _currentPage;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<uint> _pageSize;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<uint> _totalCount;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityGroupEntityDto>> _pagedGroups;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _groupsSeeder;

	/// <summary>
	/// Builds a new GroupModel from the services and passes it to the protected constructor.
	/// </summary>
	public GroupViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, global::Galtaro.Shell.Services.ICurrentEntityService entityContext, global::Galtaro.Shell.Services.Caching.ICacheService cacheService)
		: this(new GroupModel(client, entityContext, cacheService))
	{
	}

	protected GroupViewModel(GroupModel model)
	{
		// The view model shares the model's source context, so its feeds and commands run in one
		// context and are released together.
		var sourceContext = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, sourceContext);
		// The model is disposed together with this view model.
		RegisterDisposable(model);
		__reactiveModel = model;
		// Gives the model a reference back to this view model.
		model.__reactiveBindableViewModel = this;
		// Each model member is read once here and wrapped. A null member throws a
		// NullReferenceException that names it, so construction fails instead of binding to
		// nothing.
		_isBusy = new(Property<bool>("IsBusy", model.IsBusy ?? throw new NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
		_currentEntity = new(Property<global::Galtaro.Data.Dto.Entities.CurrentEntityDto>("CurrentEntity", model.CurrentEntity ?? throw new NullReferenceException("The feed property 'CurrentEntity' is null. Public feeds fields must be initialized in the constructor.")));
		_generalInfo = new(Property<global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto>("GeneralInfo", model.GeneralInfo ?? throw new NullReferenceException("The feed property 'GeneralInfo' is null. Public feeds fields must be initialized in the constructor.")));
		_groups = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityGroupEntityDto>>("Groups", model.Groups ?? throw new NullReferenceException("The feed property 'Groups' is null. Public feeds fields must be initialized in the constructor.")));
		_currentPage = new(Property<uint>("CurrentPage", model.CurrentPage ?? throw new NullReferenceException("The feed property 'CurrentPage' is null. Public feeds fields must be initialized in the constructor.")));
		_pageSize = new(Property<uint>("PageSize", model.PageSize ?? throw new NullReferenceException("The feed property 'PageSize' is null. Public feeds fields must be initialized in the constructor.")));
		// PagedGroups pages the model's list using CurrentPage and PageSize; for example, page 2
		// with size 25 skips (2-1)*25 = 25 rows and takes the next 25.
		_totalCount = new(Property<uint>("TotalCount", model.TotalCount ?? throw new NullReferenceException("The feed property 'TotalCount' is null. Public feeds fields must be initialized in the constructor.")));
		_pagedGroups = new(Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityGroupEntityDto>>("PagedGroups", model.PagedGroups ?? throw new NullReferenceException("The feed property 'PagedGroups' is null. Public feeds fields must be initialized in the constructor.")));
		// Each time it produces a value, the seeder's feed copies the general info's group list
		// into the model's group state and sets IsBusy to false.
		_groupsSeeder = new(Property<bool>("GroupsSeeder", model.GroupsSeeder ?? throw new NullReferenceException("The feed property 'GroupsSeeder' is null. Public feeds fields must be initialized in the constructor.")));

		Upsert = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("Upsert", new global::Uno.Extensions.Reactive.Commands.CommandConfig[1]
		{
			new global::Uno.Extensions.Reactive.Commands.CommandConfig
			{
				// Only an EntityGroupEntityDto parameter enables the command, so the cast below
				// cannot fail, and a null parameter keeps Upsert disabled.
				CanExecute = reactive_commandParameter => reactive_commandParameter is global::Galtaro.Data.Dto.Entities.EntityGroupEntityDto,
				Execute = async (object? reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct) =>
				{
					var parameter = (global::Galtaro.Data.Dto.Entities.EntityGroupEntityDto)reactive_commandParameter!;
					// The command's cancellation token flows to the model, which passes it on to
					// its state updates.
					await model.UpsertAsync(parameter, reactive_ct);
				}
			}
		}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, sourceContext);

		Delete = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("Delete", new global::Uno.Extensions.Reactive.Commands.CommandConfig[1]
		{
			new global::Uno.Extensions.Reactive.Commands.CommandConfig
			{
				// Only a boxed int enables Delete. The model ignores id 0; for any other id it
				// deletes on the server, then removes the row and refreshes general info.
				CanExecute = reactive_commandParameter => reactive_commandParameter is int,
				Execute = async (object? reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct) =>
				{
					var parameter = (int)reactive_commandParameter!;
					await model.DeleteAsync(parameter, reactive_ct);
				}
			}
		}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, sourceContext);
	}

	/// <summary>
	/// The instance passed to the protected constructor.
	/// </summary>
	public GroupModel Model => (GroupModel)__reactiveModel!;

	public global::Uno.Extensions.Reactive.IAsyncCommand Upsert { get; private set; }

	public global::Uno.Extensions.Reactive.IAsyncCommand Delete { get; private set; }

	public bool IsBusy
	{
		get => _isBusy.GetValue();
		set => _isBusy.SetValue(value);
	}

	public global::Galtaro.Data.Dto.Entities.CurrentEntityDto CurrentEntity
	{
		get => _currentEntity.GetValue();
		set => _currentEntity.SetValue(value);
	}

	public global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto GeneralInfo
	{
		get => _generalInfo.GetValue();
		set => _generalInfo.SetValue(value);
	}

	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityGroupEntityDto> Groups
	{
		get => _groups.GetValue();
		set => _groups.SetValue(value);
	}

	public uint CurrentPage
	{
		get => _currentPage.GetValue();
		set => _currentPage.SetValue(value);
	}

	public uint PageSize
	{
		get => _pageSize.GetValue();
		set => _pageSize.SetValue(value);
	}

	/// <summary>
	/// Counts all groups, not just the current page; with 60 groups and a page size of 25,
	/// TotalCount is 60 and the pages hold 25, 25 and 10 rows.
	/// </summary>
	public uint TotalCount
	{
		get => _totalCount.GetValue();
		set => _totalCount.SetValue(value);
	}

	public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityGroupEntityDto> PagedGroups
	{
		get => _pagedGroups.GetValue();
		set => _pagedGroups.SetValue(value);
	}

	/// <summary>
	/// Reads true once its feed has run the seeding step.
	/// </summary>
	public bool GroupsSeeder
	{
		get => _groupsSeeder.GetValue();
		set => _groupsSeeder.SetValue(value);
	}
}
