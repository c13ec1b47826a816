#pragma warning disable
using System.Runtime.CompilerServices;
using Uno.Extensions.Reactive.Core.HotReload;

namespace PetContainment.Presentation.BatteryPlanProcess
{
	[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	internal static class __global__PetContainment_Presentation_BatteryPlanProcess_AutoRenewModel_FeedDependenciesInitializer
	{
		[ModuleInitializer]
		internal static void Initialize()
		{
			FeedDependencyRegistry.Register(
				typeof(global::PetContainment.Presentation.BatteryPlanProcess.AutoRenewModel),
				"Items",
				typeof(global::PetContainment.Presentation.BatteryPlanProcess.AutoRenewRow)
			);
			FeedDependencyRegistry.Register(
				typeof(global::PetContainment.Presentation.BatteryPlanProcess.AutoRenewModel),
				"Backlog",
				typeof(global::PetContainment.Presentation.BatteryPlanProcess.AutoRenewBacklog)
			);
		}
	}

	[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	internal static class __global__PetContainment_Presentation_BatteryPlanProcess_RenewalModel_FeedDependenciesInitializer
	{
		[ModuleInitializer]
		internal static void Initialize()
		{
			FeedDependencyRegistry.Register(
				typeof(global::PetContainment.Presentation.BatteryPlanProcess.RenewalModel),
				"Templates",
				typeof(global::PetContainment.Presentation.BuildingBlocks.PickerItem)
			);
			FeedDependencyRegistry.Register(
				typeof(global::PetContainment.Presentation.BatteryPlanProcess.RenewalModel),
				"Channels",
				typeof(global::PetContainment.Presentation.BuildingBlocks.PickerItem)
			);
			FeedDependencyRegistry.Register(
				typeof(global::PetContainment.Presentation.BatteryPlanProcess.RenewalModel),
				"SelectedTemplate",
				typeof(global::PetContainment.Presentation.BuildingBlocks.PickerItem)
			);
			FeedDependencyRegistry.Register(
				typeof(global::PetContainment.Presentation.BatteryPlanProcess.RenewalModel),
				"SelectedChannel",
				typeof(global::PetContainment.Presentation.BuildingBlocks.PickerItem)
			);
		}
	}
}
