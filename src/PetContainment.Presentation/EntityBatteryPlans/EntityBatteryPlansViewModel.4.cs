/*
 * Builds, from a model object, three asynchronous command actions for this partial view-model
 * class: setting the narrow flag, beginning a row edit and cancelling a row edit. Each action
 * forwards the command parameter and cancellation token to the matching model method.
 */
using System;
using System.Collections.Immutable;
using System.Threading;
using System.Threading.Tasks;
using Uno.Extensions.Reactive.Bindings.Commands;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Bindings.Collections;
using Uno.Extensions.Reactive.Commands;
using Uno.Extensions.Reactive.Core;
using Uno.Extensions.Reactive.Sources;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.UI;
using Uno.Extensions.Reactive.UI.Extensions;
using Uno.Extensions.Reactive.UI.Mvux;
namespace PetContainment.Presentation.EntityBatteryPlans;

[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(EntityBatteryPlansModel))]
public partial class EntityBatteryPlansViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
    /// <summary>
    /// The model is typed dynamic, so each call below is bound at run time; a model lacking a
    /// matching method fails only when that command runs, not at build time.
    /// </summary>
    private static (
        Func<object?, CancellationToken, ValueTask> SetIsNarrow,
        Func<object?, CancellationToken, ValueTask> BeginEditRow,
        Func<object?, CancellationToken, ValueTask> CancelEditRow) CreateCommandActions(dynamic model)
    {
        // Each lambda casts the untyped parameter before awaiting the model call: a null or
        // non-bool parameter to the first action throws on unboxing, and an argument of the wrong
        // type to the row actions throws an invalid cast.
        return (
            async (reactive_commandParameter, reactive_ct) => await model.SetIsNarrowAsync((bool)reactive_commandParameter!, reactive_ct),
            async (reactive_commandParameter, reactive_ct) => await model.BeginEditAsync((BatteryPlanRow)reactive_commandParameter!, reactive_ct),
            async (reactive_commandParameter, reactive_ct) => await model.CancelEditAsync((BatteryPlanRow)reactive_commandParameter!, reactive_ct));
    }
}
