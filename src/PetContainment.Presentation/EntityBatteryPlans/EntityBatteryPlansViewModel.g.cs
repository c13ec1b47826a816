#nullable enable

using CommunityToolkit.WinUI;
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Navigation;
using Uno.Extensions.Reactive.Bindings.ViewModels.Runtime;
using Uno.Extensions.Reactive.Bindings.ViewModels.Runtime.Bindings;
using Uno.Extensions.Reactive.Bindings.ViewModels.Runtime.Commands;
using Uno.Extensions.Reactive.Bindings.ViewModels.Runtime.Statics;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Navigation;
using Uno.Extensions.Reactive.Bindings.ViewModels.Runtime;
using Uno.Extensions.Reactive.Bindings.ViewModels.Runtime.Bindings;
using Uno.Extensions.Reactive.Bindings.ViewModels.Runtime.Commands;
using Uno.Extensions.Reactive.Bindings.ViewModels.Runtime.Statics;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Bindings.Collections;
using Uno.Extensions.Reactive;

namespace PetContainment.Presentation.EntityBatteryPlans;

[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(EntityBatteryPlansModel))]
public partial class EntityBatteryPlansViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	public global::Microsoft.Extensions.Logging.ILogger Logger { get; } = default !;

	public global::Uno.Extensions.Navigation.INavigator Navigator { get; } = default !;

	public global::PetContainment.Presentation.EntityBatteryPlans.EntityBatteryPlansModel model { get; } = default !;

	public EntityBatteryPlansViewModel(
		global::Microsoft.Extensions.Logging.ILogger logger,
		global::PetContainment.Presentation.EntityBatteryPlans.EntityBatteryPlansModel model,
		global::Uno.Extensions.Navigation.INavigator? navigator = default,
		IMessenger? messenger = default
	) : base()
	{
		Logger = logger;
		Navigator = navigator !;
		this.model = model;
		if (messenger is not null)
		{
			Messenger = messenger;
		}
		global::Microsoft.Extensions.Logging.LoggerExtensions.LogInformation(this.Logger, message: "View model constructor called");
		NavigateToAddCommand = global::Uno.Extensions.Reactive.Bindings.DelegateCommands.Create(NavigateToAddAsync);
		BeginEditCommand = global::Uno.Extensions.Reactive.Bindings.DelegateCommands.Create<global::PetContainment.Data.BatteryPlanDto>(BeginEditAsync);
		DeleteFromContainerCommand = global::Uno.Extensions.Reactive.Bindings.DelegateCommands.Create<global::PetContainment.Data.BatteryPlanDto>(DeleteFromContainerAsync);
		SetSortCommand = global::Uno.Extensions.Reactive.Bindings.AsyncCommand.Create(async (
			object? reactive_commandParameter,
			global::System.Threading.CancellationToken reactive_ct
		) => await model.SetSortAsync((global::PetContainment.Presentation.EntityBatteryPlans.PlanSort)reactive_commandParameter!, reactive_ct));
		SelectCommand = global::Uno.Extensions.Reactive.Bindings.AsyncCommand.Create(async (
			object? reactive_commandParameter,
			global::System.Threading.CancellationToken reactive_ct
		) => await model.SelectAsync((global::PetContainment.Presentation.EntityBatteryPlans.BatteryPlanRow)reactive_commandParameter!, reactive_ct));
		global::Microsoft.Extensions.Logging.LoggerExtensions.LogInformation(this.Logger, message: "View model bindings initialized");
	}
	public global::Uno.Extensions.Reactive.IListFeed<global::PetContainment.Presentation.EntityBatteryPlans.BatteryPlanRow> Rows => (this as global::Uno.Extensions.Reactive.Bindings.IInternalBindableViewModel).GetFeed<global::PetContainment.Presentation.EntityBatteryPlans.BatteryPlanRow>(feedName: nameof(Rows), propertyPath: "Rows");

	public global::Uno.Extensions.Reactive.IListState<global::PetContainment.Presentation.EntityBatteryPlans.BatteryPlanRow> CurrentRows => (this as global::Uno.Extensions.Reactive.Bindings.IInternalBindableViewModel).GetState<global::PetContainment.Presentation.EntityBatteryPlans.BatteryPlanRow>(feedName: nameof(CurrentRows), propertyPath: "CurrentRows");

	public PlanSort Sort => (this as global::Uno.Extensions.Reactive.Bindings.IInternalBindableViewModel).GetState<PlanSort>(feedName: nameof(Sort), propertyPath: "Sort").Value.GetValueOrDefault();

	void __SetSort(PlanSort newValue)
	{
		(this as global::Uno.Extensions.Reactive.Bindings.IInternalBindableViewModel).UpdateStates<PlanSort>(feedName: nameof(Sort), propertyPath: "Sort", update: currentData => (currentData, newValue).ToTuple());
	}

	[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
	public global::System.Windows.Input.ICommand? NavigateToAddCommand { get; }
	[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
	public global::System.Windows.Input.ICommand? DeleteFromContainerCommand { get; }
	[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
	public global::System.Windows.Input.ICommand? SetSortCommand { get; }
	[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
	public global::System.Windows.Input.ICommand? BeginEditCommand { get; }
	[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
	public global::System.Windows.Input.ICommand? SelectCommand { get; }
}
