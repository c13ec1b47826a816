using Uno.Extensions.Equality;

namespace PetContainment.Presentation.BatteryPlanProcess;

public sealed partial record PickerItem(int Id, string Name) : IKeyEquatable<PickerItem>;
