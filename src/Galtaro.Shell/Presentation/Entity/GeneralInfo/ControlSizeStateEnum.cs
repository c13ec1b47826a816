namespace Galtaro.Shell.Models.Layout;

/// <summary>The width band a general-info card is laid out for (set from its width on resize).</summary>
public enum ControlSizeStateEnum
{
    Narrow,
    Normal,
    Wide,
}
