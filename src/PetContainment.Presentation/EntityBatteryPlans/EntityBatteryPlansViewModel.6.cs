/*
 * Forwards the view model's asynchronous commands to the model: each method awaits the matching
 * model method with the same cancellation token, casting any command parameter to the type the
 * model expects.
 */
namespace PetContainment.Presentation.EntityBatteryPlans;

[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::PetContainment.Presentation.EntityBatteryPlans.EntityBatteryPlansModel))]
public partial class EntityBatteryPlansViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
    private sealed partial class Uno_Extensions_Reactive_Generator_Async
    {
        internal async global::System.Threading.Tasks.ValueTask CancelShipmentsAsync(global::System.Threading.CancellationToken reactive_ct)
        {
            await this.model.CancelShipmentsAsync(reactive_ct);
        }

        internal async global::System.Threading.Tasks.ValueTask DeleteRowAsync(object reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct)
        {
            // A null parameter passes through as null, while an object of another type makes the
            // cast throw InvalidCastException before the model is called.
            await this.model.DeleteRowAsync((global::PetContainment.Presentation.EntityBatteryPlans.BatteryPlanRow)reactive_commandParameter, reactive_ct);
        }

        internal async global::System.Threading.Tasks.ValueTask LoadPlansAsync(object reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct)
        {
            // Unboxing needs a boxed int: null throws NullReferenceException, and any other type,
            // even a boxed long, throws InvalidCastException.
            await this.model.LoadPlansAsync((int)reactive_commandParameter, reactive_ct);
        }
    }
}
