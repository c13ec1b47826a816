using System.CodeDom.Compiler;
using Uno.Extensions.Reactive.Bindings;

namespace PetContainment.Presentation.BatteryPlanProcess;

/// <summary>
/// Bindable View Model for <see cref="PickerItem"/>
/// </summary>
[GeneratedCode("ViewModelGenerator_2", "2")]
[Bindable(typeof(PickerItem))]
public sealed class BindablePickerItemViewModel : Bindable<PickerItem>
{
    private readonly Bindable<int> _id;
    private readonly Bindable<string> _name;

    public BindablePickerItemViewModel(BindablePropertyInfo<PickerItem> property)
        : base(property, true)
    {
        _id = new Bindable<int>(
            Property<int>(
                "Id",
                (pickerItem) => pickerItem?.Id ?? default!,
                // Create new record instance if current instance is null
                (pickerItem, id) => (pickerItem ?? CreateDefault()) with { Id = id }
            )
        );
        _name = new Bindable<string>(
            Property<string>(
                "Name",
                (pickerItem) => pickerItem?.Name,
                // Create new record instance if current instance is null
                (pickerItem, name) => (pickerItem ?? CreateDefault()) with { Name = name }
            )
        );
    }

    private static PickerItem CreateDefault()
    {
        return new PickerItem(default, default);
    }

    public PickerItem Value
    {
        get => GetValue();
        set => SetValue(value);
    }

    public int Id
    {
        get => _id.GetValue();
        set => _id.SetValue(value);
    }

    public string Name
    {
        get => _name.GetValue();
        set => _name.SetValue(value);
    }
}
