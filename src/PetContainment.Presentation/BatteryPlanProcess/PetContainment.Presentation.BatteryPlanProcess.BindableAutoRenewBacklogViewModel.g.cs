#pragma warning disable
using System;
using System.Runtime.CompilerServices;
using Uno.Extensions.Reactive.Bindings;

namespace PetContainment.Presentation.BatteryPlanProcess
{
	[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenerator_2", "2")]
	[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::PetContainment.Presentation.BatteryPlanProcess.AutoRenewBacklog))]
	public sealed class BindableAutoRenewBacklogViewModel : Uno.Extensions.Reactive.Bindings.Bindable<global::PetContainment.Presentation.BatteryPlanProcess.AutoRenewBacklog>
	{
		#region Members declaration
		private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isOpen;

		private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _message;

		private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<string> _jumpLabel;

		private readonly global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateOnly> _earliestDate;

		#endregion
		public BindableAutoRenewBacklogViewModel(global::Uno.Extensions.Reactive.Bindings.BindablePropertyInfo<global::PetContainment.Presentation.BatteryPlanProcess.AutoRenewBacklog> property)
			: base(property, true)
		{
			_isOpen = new Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>(
				"IsOpen",
				autoRenewBacklog => autoRenewBacklog?.IsOpen ?? default,
				(autoRenewBacklog, isOpen) => (autoRenewBacklog ?? CreateDefault()) with { IsOpen = isOpen }
			));
			_message = new Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(
				"Message",
				autoRenewBacklog => autoRenewBacklog?.Message,
				(autoRenewBacklog, message) => (autoRenewBacklog ?? CreateDefault()) with { Message = message }
			));
			_jumpLabel = new Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<string>(
				"JumpLabel",
				autoRenewBacklog => autoRenewBacklog?.JumpLabel,
				(autoRenewBacklog, jumpLabel) => (autoRenewBacklog ?? CreateDefault()) with { JumpLabel = jumpLabel }
			));
			_earliestDate = new Uno.Extensions.Reactive.Bindings.Bindable<global::System.DateOnly>(Property<global::System.DateOnly>(
				"EarliestDate",
				autoRenewBacklog => autoRenewBacklog?.EarliestDate ?? default,
				(autoRenewBacklog, earliestDate) => (autoRenewBacklog ?? CreateDefault()) with { EarliestDate = earliestDate }
			));
		}

		private static global::PetContainment.Presentation.BatteryPlanProcess.AutoRenewBacklog CreateDefault()
		{
			return new global::PetContainment.Presentation.BatteryPlanProcess.AutoRenewBacklog(default!, default!, default!, default!);
		}

		public global::PetContainment.Presentation.BatteryPlanProcess.AutoRenewBacklog Value
		{
			get => GetValue();
			set => SetValue(value);
		}

		public bool IsOpen
		{
			get => _isOpen.GetValue();
			set => _isOpen.SetValue(value);
		}

		public string Message
		{
			get => _message.GetValue();
			set => _message.SetValue(value);
		}

		public string JumpLabel
		{
			get => _jumpLabel.GetValue();
			set => _jumpLabel.SetValue(value);
		}

		public global::System.DateOnly EarliestDate
		{
			get => _earliestDate.GetValue();
			set => _earliestDate.SetValue(value);
		}
	}
}
