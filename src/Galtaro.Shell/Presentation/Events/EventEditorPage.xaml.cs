/*
 * Pairs an event editor view model with an EventEditorModel that it builds from the same context,
 * navigation container, view and parent. The constructor wires bindings in two directions. The
 * model.Bind calls let the model read and write state held on this view model: tab indexes, event
 * identity, title, page, template and an optional RunSpec. The DynamicBindingExtensions.Bind calls
 * expose the model's payments, tables, selection, contact fields and command text as view-model
 * properties. Three delegate properties forward the dirty, save and signature actions to the
 * model. Property tracking and both OnBind hooks run last, once every binding exists.
 */
using CommunityToolkit.WinUI;
using System.ComponentModel;
using System.Threading;
using Uno.Extensions.Reactive.Bindings;
using Uno.UI.Lottie;
using Windows.UI;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Extensions;
using Galtaro.Shell.Presentation.Events.js;
using Galtaro.Shell.Presentation.Events.js.EmailGenerator;
using Galtaro.Shell.Presentation.Events.js.Examples;
using TableColumn = Galtaro.Data.Dto.TableColumn;

namespace Galtaro.Shell.Presentation.Events;

[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::Galtaro.Shell.Presentation.Events.EventEditorModel))]
public partial class EventEditorViewModel : BindableViewModelBase
{
    /// <summary>
    /// Navigation, view and parent are optional and default to null; each is handed unchanged to
    /// the model, and navigation and view also go to the base class.
    /// </summary>
    public EventEditorViewModel(
        global::Uno.Extensions.Reactive.Bindings.BindableViewModelContext context,
        global::Uno.Extensions.Reactive.Bindings.IBindableNavigationContainer? myNavigation = default,
        global::Uno.Extensions.Reactive.Bindings.IBindableView? myView = default,
        global::Uno.Extensions.Reactive.Bindings.IModel? parent = default)
        : base(context, myNavigation, myView)
    {
        // A new model is created for each view model, so the state it holds belongs to this
        // instance alone.
        var model = new global::Galtaro.Shell.Presentation.Events.EventEditorModel(
            context,
            myNavigation: myNavigation,
            myView: myView,
            parent: parent);

        // The as cast yields null when parent is absent or is some other IModel, so the Bind calls
        // below then receive no parent model.
        global::Galtaro.Shell.Presentation.Events.EventEditorModel? parentModel =
            parent as global::Galtaro.Shell.Presentation.Events.EventEditorModel;

        // In this group the getter and setter act on this view model's own properties, so the
        // model reads and writes state stored here; parentModel goes along with each binding.
        model.Bind(
            nameof(global::Galtaro.Shell.Presentation.Events.EventEditorModel.SelectedTabIndex),
            () => SelectedTabIndex,
            newValue => SelectedTabIndex = newValue,
            parentModel);

        model.Bind(
            nameof(global::Galtaro.Shell.Presentation.Events.EventEditorModel.PaymentsTabIndex),
            () => PaymentsTabIndex,
            newValue => PaymentsTabIndex = newValue,
            parentModel);

        model.Bind(
            nameof(global::Galtaro.Shell.Presentation.Events.EventEditorModel.TablesTabIndex),
            () => TablesTabIndex,
            newValue => TablesTabIndex = newValue,
            parentModel);

        model.Bind(
            nameof(global::Galtaro.Shell.Presentation.Events.EventEditorModel.EventId),
            () => EventId,
            newValue => EventId = newValue,
            parentModel);

        model.Bind(
            nameof(global::Galtaro.Shell.Presentation.Events.EventEditorModel.EventClientId),
            () => EventClientId,
            newValue => EventClientId = newValue,
            parentModel);

        model.Bind(
            nameof(global::Galtaro.Shell.Presentation.Events.EventEditorModel.Event),
            () => Event,
            newValue => Event = newValue,
            parentModel);

        model.Bind(
            nameof(global::Galtaro.Shell.Presentation.Events.EventEditorModel.Title),
            () => Title,
            newValue => Title = newValue,
            parentModel);

        model.Bind(
            nameof(global::Galtaro.Shell.Presentation.Events.EventEditorModel.Page),
            () => Page,
            newValue => Page = newValue,
            parentModel);

        model.Bind(
            nameof(global::Galtaro.Shell.Presentation.Events.EventEditorModel.Template),
            () => Template,
            newValue => Template = newValue,
            parentModel);

        // RunSpec is bound only when TryGetRunSpec succeeds; otherwise the model gets no RunSpec
        // binding at all.
        if (TryGetRunSpec(out var spec))
        {
            // The getter returns the spec captured at construction, and the empty setter discards
            // any value the model assigns, so RunSpec stays fixed for this instance.
            model.Bind(
                nameof(global::Galtaro.Shell.Presentation.Events.EventEditorModel.RunSpec),
                () => spec,
                newValue => { },
                parentModel);
        }

        // From here the direction flips: the view-model property named here reads from the model,
        // and assigning it writes straight back to the model.
        global::Uno.Extensions.Reactive.Bindings.DynamicBindingExtensions.Bind(
            this,
            nameof(global::Galtaro.Shell.Presentation.Events.EventEditorViewModel.Payments),
            () => model.Payments,
            newValue => model.Payments = newValue);

        global::Uno.Extensions.Reactive.Bindings.DynamicBindingExtensions.Bind(
            this,
            nameof(global::Galtaro.Shell.Presentation.Events.EventEditorViewModel.PaymentTotals),
            () => model.PaymentTotals,
            newValue => model.PaymentTotals = newValue);

        global::Uno.Extensions.Reactive.Bindings.DynamicBindingExtensions.Bind(
            this,
            nameof(global::Galtaro.Shell.Presentation.Events.EventEditorViewModel.Tables),
            () => model.Tables,
            newValue => model.Tables = newValue);

        global::Uno.Extensions.Reactive.Bindings.DynamicBindingExtensions.Bind(
            this,
            nameof(global::Galtaro.Shell.Presentation.Events.EventEditorViewModel.SelectedTable),
            () => model.SelectedTable,
            newValue => model.SelectedTable = newValue);

        global::Uno.Extensions.Reactive.Bindings.DynamicBindingExtensions.Bind(
            this,
            nameof(global::Galtaro.Shell.Presentation.Events.EventEditorViewModel.EventTableTotals),
            () => model.EventTableTotals,
            newValue => model.EventTableTotals = newValue);

        // ShowAddOn and Context are bound without a setter, so the view can read them but never
        // push a value into the model.
        global::Uno.Extensions.Reactive.Bindings.DynamicBindingExtensions.Bind(
            this,
            nameof(global::Galtaro.Shell.Presentation.Events.EventEditorViewModel.ShowAddOn),
            () => model.ShowAddOn);

        global::Uno.Extensions.Reactive.Bindings.DynamicBindingExtensions.Bind(
            this,
            nameof(global::Galtaro.Shell.Presentation.Events.EventEditorViewModel.Context),
            () => model.Context);

        global::Uno.Extensions.Reactive.Bindings.DynamicBindingExtensions.Bind(
            this,
            nameof(global::Galtaro.Shell.Presentation.Events.EventEditorViewModel.CommandText),
            () => model.CommandText,
            newValue => model.CommandText = newValue);

        global::Uno.Extensions.Reactive.Bindings.DynamicBindingExtensions.Bind(
            this,
            nameof(global::Galtaro.Shell.Presentation.Events.EventEditorViewModel.FirstName),
            () => model.FirstName,
            newValue => model.FirstName = newValue);

        global::Uno.Extensions.Reactive.Bindings.DynamicBindingExtensions.Bind(
            this,
            nameof(global::Galtaro.Shell.Presentation.Events.EventEditorViewModel.LastName),
            () => model.LastName,
            newValue => model.LastName = newValue);

        global::Uno.Extensions.Reactive.Bindings.DynamicBindingExtensions.Bind(
            this,
            nameof(global::Galtaro.Shell.Presentation.Events.EventEditorViewModel.PersonalEmail),
            () => model.PersonalEmail,
            newValue => model.PersonalEmail = newValue);

        global::Uno.Extensions.Reactive.Bindings.DynamicBindingExtensions.Bind(
            this,
            nameof(global::Galtaro.Shell.Presentation.Events.EventEditorViewModel.WorkPhone),
            () => model.WorkPhone,
            newValue => model.WorkPhone = newValue);

        global::Uno.Extensions.Reactive.Bindings.DynamicBindingExtensions.Bind(
            this,
            nameof(global::Galtaro.Shell.Presentation.Events.EventEditorViewModel.ContactPersonName),
            () => model.ContactPersonName,
            newValue => model.ContactPersonName = newValue);

        // The model is cast to dynamic, so the MarkDirty method taking a token is resolved when
        // the delegate is invoked rather than at build time; the same holds for the two delegates
        // below.
        MarkDirty = async reactive_ct =>
        {
            await ((dynamic)model).MarkDirty(reactive_ct);
        };

        SaveAsync = async reactive_ct =>
        {
            await ((dynamic)model).SaveAsync(reactive_ct);
        };

        SendForSignatureAsync = async reactive_ct =>
        {
            await ((dynamic)model).SendForSignatureAsync(reactive_ct);
        };

        // Recursive tracking sends property changes seen through the context to
        // model.HandlePropertyChanged, including changes raised by nested objects.
        context.TrackPropertyChangedRecursive(
            propertyChangedAction: model.HandlePropertyChanged);
        // The hooks run only after every binding and the change tracking are in place, so both can
        // read bound values. The view model's hook runs before the model's.
        OnBind();
        model.OnBind();
    }

    /// <summary>
    /// Each delegate is assigned once in the constructor and only awaits the model's matching
    /// method, passing the caller's cancellation token through unchanged.
    /// </summary>
    public global::System.Func<global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> MarkDirty { get; }

    public global::System.Func<global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> SaveAsync { get; }

    public global::System.Func<global::System.Threading.CancellationToken, global::System.Threading.Tasks.ValueTask> SendForSignatureAsync { get; }
}
