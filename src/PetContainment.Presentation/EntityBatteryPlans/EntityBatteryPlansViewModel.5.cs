/*
 * Forwards three commands to the wrapped model through late-bound calls: each method looks up a
 * model method by name at run time via dynamic, awaits its result and passes on the command's
 * cancellation token.
 */
using System;
using System.Threading.Tasks;

namespace PetContainment.Presentation.EntityBatteryPlans
{
    [global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
    [global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(EntityBatteryPlansModel))]
    public partial class EntityBatteryPlansViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
    {
        private sealed partial class ReflectionInvoker
        {
            private async global :: System.Threading.Tasks.ValueTask DoSaveHeader_Implementation_ReflectionInvoke (
                object reactive_commandParameter,
                global::System.Threading.CancellationToken  reactive_ct)
            {
                // The untyped command parameter is cast first, so a parameter of another type
                // throws InvalidCastException here rather than reaching the model.
                await ((dynamic)this.model).SaveHeaderAsync(
                    (global::PetContainment.Presentation.EntityBatteryPlans.BatteryPlanRow)reactive_commandParameter,
                    reactive_ct);
            }
            private async global :: System.Threading.Tasks.ValueTask DoMarkShipmentsDirty_Implementation_ReflectionInvoke (
                global::System.Threading.CancellationToken  reactive_ct)
            {
                // Binding happens at run time, so a model without a matching method fails only
                // when the command runs.
                await ((dynamic)this.model).MarkShipmentsDirtyAsync(reactive_ct);
            }
            private async global :: System.Threading.Tasks.ValueTask DoSaveShipments_Implementation_ReflectionInvoke (
                global::System.Threading.CancellationToken  reactive_ct)
            {
                await ((dynamic)this.model).SaveShipmentsAsync(reactive_ct);
            }
        }
    }
}
