/*
 * Wraps a StatusPanelModel for binding. The public constructor builds the model from the job
 * progress service and logger and hands it to the protected one. The protected constructor shares
 * the model's source context with this view model, registers the model for disposal and links the
 * two through back references. Each of the four state properties reads and writes through a
 * Bindable created from the model's member of the same name. SetJobAsync forwards a nullable Guid
 * to the model.
 */
using System;
using System.Collections.Immutable;
using System.ComponentModel;
using Galtaro.Shell.Services.Jobs;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Commands;
using Uno.Extensions.Reactive.Core;

namespace QuickBooksOnline.Presentation.StatusPanel;

// The bindable view model of StatusPanelModel, in the shape the MVUX generator gives the other
// QuickBooks view models.
[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[Bindable(typeof(StatusPanelModel))]
public partial class StatusPanelViewModel : BindableViewModelBase
{
    public StatusPanelViewModel(IJobProgressService progress, ILogger<StatusPanelModel> logger)
        : this(new StatusPanelModel(progress, logger))
    {
    }

    protected StatusPanelViewModel(StatusPanelModel model)
    {
        // The view model takes the model's source context rather than creating its own, so its
        // bindables and command run in the same context as the model.
        var ctx = SourceContext.GetOrCreate(model);
        SourceContext.Set(this, ctx);
        // Registered so the model is disposed together with this view model.
        RegisterDisposable(model);
        __reactiveModel = model;
        model.__reactiveBindableViewModel = this;

        _currentJobId = new(Property(nameof(CurrentJobId), model.CurrentJobId));
        _stages = new(Property(nameof(Stages), model.Stages));
        _isJobActive = new(Property(nameof(IsJobActive), model.IsJobActive));
        _headline = new(Property(nameof(Headline), model.Headline));

        // CanExecute admits only null or a Guid, so the cast to Guid? in Execute cannot fail; a
        // null parameter passes null to the model.
        SetJobAsync = new AsyncCommand(nameof(SetJobAsync), new CommandConfig
        {
            CanExecute = p => p is null or Guid,
            Execute = async (p, ct) => await model.SetJobAsync((Guid?)p, ct),
        }, Command.DefaultErrorHandler, ctx);
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    protected object? __reactiveModel;

    /// <summary>
    /// The field is set in the protected constructor, so the cast is non-null once construction has
    /// finished.
    /// </summary>
    public StatusPanelModel Model => (StatusPanelModel)__reactiveModel!;

    private Bindable<Guid?> _currentJobId;
    public Guid? CurrentJobId { get => _currentJobId.GetValue(); set => _currentJobId.SetValue(value); }

    private Bindable<ImmutableList<StageRow>> _stages;
    public ImmutableList<StageRow> Stages { get => _stages.GetValue(); set => _stages.SetValue(value); }

    private Bindable<bool> _isJobActive;
    public bool IsJobActive { get => _isJobActive.GetValue(); set => _isJobActive.SetValue(value); }

    private Bindable<string?> _headline;
    public string? Headline { get => _headline.GetValue(); set => _headline.SetValue(value); }

    public IAsyncCommand SetJobAsync { get; private set; }
}
