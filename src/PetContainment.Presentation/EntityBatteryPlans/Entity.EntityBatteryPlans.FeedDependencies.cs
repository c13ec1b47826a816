namespace PetContainment.Presentation.EntityBatteryPlans;

[System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
internal static class __global__PetContainment_Presentation_EntityBatteryPlans_EntityBatteryPlansModel_FeedDependenciesInitializer
{
    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static void Initialize()
    {
        Uno.Extensions.Reactive.Core.HotReload.FeedDependencyRegistry.Register(typeof(global::PetContainment.Presentation.EntityBatteryPlans.EntityBatteryPlansModel), "VisiblePlans", new global::System.Type[] { typeof(BatteryPlanRow) });
        Uno.Extensions.Reactive.Core.HotReload.FeedDependencyRegistry.Register(typeof(global::PetContainment.Presentation.EntityBatteryPlans.EntityBatteryPlansModel), "EditingRow", new global::System.Type[] { typeof(BatteryPlanRow) });
        Uno.Extensions.Reactive.Core.HotReload.FeedDependencyRegistry.Register(typeof(global::PetContainment.Presentation.EntityBatteryPlans.EntityBatteryPlansModel), "Filter", new global::System.Type[] { typeof(global::PetContainment.Presentation.EntityBatteryPlans.EntityBatteryPlansModel.PlanFilter) });
        Uno.Extensions.Reactive.Core.HotReload.FeedDependencyRegistry.Register(typeof(global::PetContainment.Presentation.EntityBatteryPlans.EntityBatteryPlansModel), "Sort", new global::System.Type[] { typeof(global::PetContainment.Presentation.EntityBatteryPlans.EntityBatteryPlansModel.PlanSort) });
    }
}
