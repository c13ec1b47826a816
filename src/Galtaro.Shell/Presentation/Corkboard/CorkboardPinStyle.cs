/*
 * Names the two pin styles, Thumb and Ball, for Corkboard pins.
 */
namespace Galtaro.Shell.Presentation.Corkboard;

public enum CorkboardPinStyle
{
    Thumb,
    Ball,
}
