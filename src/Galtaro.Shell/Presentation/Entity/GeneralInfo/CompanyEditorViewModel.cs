using System;
using Microsoft.Extensions.Logging;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

#nullable enable
/// <summary>
/// Bindable view model of <see cref="CompanyEditorModel"/>, in the shape of the MVUX-generated view models of
/// this project (no generator output exists for this model): one bindable property per public
/// feed or state of the model, and one command per public method the views bind.
/// </summary>
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(CompanyEditorModel))]
public class CompanyEditorViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object? __reactiveModel;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _entityId;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _name;

	public CompanyEditorViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, global::Galtaro.Shell.Services.ICurrentEntityService entityService, global::Galtaro.Shell.Services.Caching.ICacheService cache)
		: this(new CompanyEditorModel(client, entityService, cache))
	{
	}

	protected CompanyEditorViewModel(CompanyEditorModel model)
	{
		// The view model shares the model's source context, so its feeds and commands run in one
		// context and are released together.
		var sourceContext = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, sourceContext);
		RegisterDisposable(model);
		__reactiveModel = model;
		model.__reactiveBindableViewModel = this;
		_entityId = new(Property<int>("EntityId", model.EntityId ?? throw new NullReferenceException("The feed property 'EntityId' is null. Public feeds fields must be initialized in the constructor.")));
		_name = new(Property<string>("Name", model.Name ?? throw new NullReferenceException("The feed property 'Name' is null. Public feeds fields must be initialized in the constructor.")));

		ToDto = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ToDto", new global::Uno.Extensions.Reactive.Commands.CommandConfig[1]
		{
			new global::Uno.Extensions.Reactive.Commands.CommandConfig
			{
				Execute = async (object? reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct) =>
				{
					await model.ToDto();
				}
			}
		}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, sourceContext);
	}

	public CompanyEditorModel Model => (CompanyEditorModel)__reactiveModel!;

	public global::Uno.Extensions.Reactive.IAsyncCommand ToDto { get; private set; }

	public int EntityId
	{
		get => _entityId.GetValue();
		set => _entityId.SetValue(value);
	}

	public string Name
	{
		get => _name.GetValue();
		set => _name.SetValue(value);
	}
}
