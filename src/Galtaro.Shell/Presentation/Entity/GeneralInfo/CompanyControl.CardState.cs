/*
 * Adds to CompanyControl a CurrentCardState dependency property that holds a ControlSizeStateEnum
 * width band; its default is Narrow, so the control reads as Narrow until something sets another
 * band.
 */
using Galtaro.Shell.Models.Layout;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

// The CurrentCardState dependency property.
public sealed partial class CompanyControl
{
    public static readonly DependencyProperty CurrentCardStateProperty = DependencyProperty.Register(
        nameof(CurrentCardState), typeof(ControlSizeStateEnum), typeof(CompanyControl),
        new PropertyMetadata(ControlSizeStateEnum.Narrow));

    public ControlSizeStateEnum CurrentCardState
    {
        get => (ControlSizeStateEnum)GetValue(CurrentCardStateProperty);
        set => SetValue(CurrentCardStateProperty, value);
    }
}
