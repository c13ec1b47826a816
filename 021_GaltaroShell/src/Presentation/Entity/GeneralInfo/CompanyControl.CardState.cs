using Galtaro.Shell.Models.Layout;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

// The CurrentCardState dependency property, which the first commit declared through a
// [DependencyProperty] generator attribute (no generator package is served).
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
