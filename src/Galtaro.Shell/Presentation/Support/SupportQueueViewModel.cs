/*
 * Wraps a SupportQueueModel for binding. It shares the model's source context and links model and
 * view model both ways. IsBusy and SelectedTicketId are exposed as two-way bindable states and
 * Tickets as a bindable list. The model's Refresh and SelectTicket methods become commands that
 * run in that context. IsAgent reads straight through to the model, and Dispose starts the
 * asynchronous disposal without waiting for it.
 */
using System;
using System.Threading.Tasks;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Commands;
using Uno.Extensions.Reactive.Core;
using Galtaro.Data.Dto.Support;
using Galtaro.Shell.Services.Hub;
using Galtaro.Shell.Services.Support;

namespace Galtaro.Shell.Presentation.Support;

// The bindable view model of SupportQueueModel, in the shape the MVUX generator gives the other
// Support view models. SupportQueueView disposes
// the one it creates through IDisposable.
[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(SupportQueueModel))]
public partial class SupportQueueViewModel : BindableViewModelBase, IDisposable
{
    public SupportQueueViewModel(ISupportService support, IHubService hub)
        : this(new SupportQueueModel(support, hub))
    {
    }

    protected SupportQueueViewModel(SupportQueueModel model)
    {
        var ctx = SourceContext.GetOrCreate(model);
        SourceContext.Set(this, ctx);
        __reactiveModel = model;
        model.__reactiveBindableViewModel = this;

        _isBusy = new(Property(nameof(IsBusy), model.IsBusy));
        _selectedTicketId = new(Property(nameof(SelectedTicketId), model.SelectedTicketId));
        // The list state comes from the shared context, so the bound list tracks the model's
        // Tickets; the property is typed object and holds that bindable list.
        Tickets = BindableHelper.CreateBindableList(nameof(Tickets), ctx.GetOrCreateListState(model.Tickets));

        // CanExecute admits only a boxed bool, so a missing CommandParameter or a string such as
        // "True" from markup leaves Refresh unable to run; a bool is passed straight to
        // model.Refresh.
        Refresh = new AsyncCommand(nameof(Refresh), new CommandConfig
        {
            CanExecute = p => p is bool,
            Execute = async (p, ct) => await model.Refresh((bool)p!),
        }, Command.DefaultErrorHandler, ctx);
        // Null and int both pass: null reaches the model as a null id and 5 as 5, while a boxed
        // long or a string fails CanExecute.
        SelectTicket = new AsyncCommand(nameof(SelectTicket), new CommandConfig
        {
            CanExecute = p => p is null or int,
            Execute = async (p, ct) => await model.SelectTicket((int?)p),
        }, Command.DefaultErrorHandler, ctx);
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    protected object? __reactiveModel;

    public SupportQueueModel Model => (SupportQueueModel)__reactiveModel!;

    private Bindable<bool> _isBusy;
    public bool IsBusy { get => _isBusy.GetValue(); set => _isBusy.SetValue(value); }

    private Bindable<int?> _selectedTicketId;
    public int? SelectedTicketId { get => _selectedTicketId.GetValue(); set => _selectedTicketId.SetValue(value); }

    public object Tickets { get; }

    /// <summary>
    /// Not a bindable state: each get reads the model again, and no change notification is raised.
    /// </summary>
    public bool IsAgent => Model.IsAgent;

    public IAsyncCommand Refresh { get; }
    public IAsyncCommand SelectTicket { get; }

    /// <summary>
    /// Dispose returns before the asynchronous disposal finishes, and any exception from it is not
    /// observed here.
    /// </summary>
    public void Dispose() => _ = DisposeAsync();
}
