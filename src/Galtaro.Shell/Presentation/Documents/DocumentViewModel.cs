using System;
using Microsoft.Extensions.Logging;

namespace Galtaro.Shell.Presentation.Documents;

#nullable enable
/// <summary>
/// Bindable view model of <see cref="DocumentModel"/>, in the shape of the MVUX-generated view models of
/// this project (no generator output exists for this model): one bindable property per public
/// feed or state of the model, and one command per public method the views bind.
/// </summary>
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(DocumentModel))]
public class DocumentViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object? __reactiveModel;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isBusy;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _showThumbnails;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _includeChildren;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Shell.Presentation.Documents.DocumentGroup>> _groups;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isEmpty;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isOptimizing;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _optimizeReady;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _optimizeTotal;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _optimizeCountText;

	public DocumentViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, global::Galtaro.Shell.Services.ICurrentEntityService entityContext)
		: this(new DocumentModel(client, entityContext))
	{
	}

	protected DocumentViewModel(DocumentModel model)
	{
		// The view model shares the model's source context, so its feeds and commands run in one
		// context and are released together.
		var sourceContext = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, sourceContext);
		RegisterDisposable(model);
		__reactiveModel = model;
		model.__reactiveBindableViewModel = this;
		_isBusy = new(Property<bool>("IsBusy", model.IsBusy ?? throw new NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
		_showThumbnails = new(Property<bool>("ShowThumbnails", model.ShowThumbnails ?? throw new NullReferenceException("The feed property 'ShowThumbnails' is null. Public feeds fields must be initialized in the constructor.")));
		_includeChildren = new(Property<bool>("IncludeChildren", model.IncludeChildren ?? throw new NullReferenceException("The feed property 'IncludeChildren' is null. Public feeds fields must be initialized in the constructor.")));
		_groups = new(Property<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Shell.Presentation.Documents.DocumentGroup>>("Groups", model.Groups ?? throw new NullReferenceException("The feed property 'Groups' is null. Public feeds fields must be initialized in the constructor.")));
		_isEmpty = new(Property<bool>("IsEmpty", model.IsEmpty ?? throw new NullReferenceException("The feed property 'IsEmpty' is null. Public feeds fields must be initialized in the constructor.")));
		_isOptimizing = new(Property<bool>("IsOptimizing", model.IsOptimizing ?? throw new NullReferenceException("The feed property 'IsOptimizing' is null. Public feeds fields must be initialized in the constructor.")));
		_optimizeReady = new(Property<int>("OptimizeReady", model.OptimizeReady ?? throw new NullReferenceException("The feed property 'OptimizeReady' is null. Public feeds fields must be initialized in the constructor.")));
		_optimizeTotal = new(Property<int>("OptimizeTotal", model.OptimizeTotal ?? throw new NullReferenceException("The feed property 'OptimizeTotal' is null. Public feeds fields must be initialized in the constructor.")));
		_optimizeCountText = new(Property<string>("OptimizeCountText", model.OptimizeCountText ?? throw new NullReferenceException("The feed property 'OptimizeCountText' is null. Public feeds fields must be initialized in the constructor.")));

		Refresh = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("Refresh", new global::Uno.Extensions.Reactive.Commands.CommandConfig[1]
		{
			new global::Uno.Extensions.Reactive.Commands.CommandConfig
			{
				Execute = async (object? reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct) =>
				{
					await model.RefreshAsync(reactive_ct);
				}
			}
		}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, sourceContext);
	}

	public DocumentModel Model => (DocumentModel)__reactiveModel!;

	public global::Uno.Extensions.Reactive.IAsyncCommand Refresh { get; private set; }

	public bool IsBusy
	{
		get => _isBusy.GetValue();
		set => _isBusy.SetValue(value);
	}

	public bool ShowThumbnails
	{
		get => _showThumbnails.GetValue();
		set => _showThumbnails.SetValue(value);
	}

	public bool IncludeChildren
	{
		get => _includeChildren.GetValue();
		set => _includeChildren.SetValue(value);
	}

	public global::System.Collections.Immutable.ImmutableList<global::Galtaro.Shell.Presentation.Documents.DocumentGroup> Groups
	{
		get => _groups.GetValue();
		set => _groups.SetValue(value);
	}

	public bool IsEmpty
	{
		get => _isEmpty.GetValue();
		set => _isEmpty.SetValue(value);
	}

	public bool IsOptimizing
	{
		get => _isOptimizing.GetValue();
		set => _isOptimizing.SetValue(value);
	}

	public int OptimizeReady
	{
		get => _optimizeReady.GetValue();
		set => _optimizeReady.SetValue(value);
	}

	public int OptimizeTotal
	{
		get => _optimizeTotal.GetValue();
		set => _optimizeTotal.SetValue(value);
	}

	public string OptimizeCountText
	{
		get => _optimizeCountText.GetValue();
		set => _optimizeCountText.SetValue(value);
	}
}
