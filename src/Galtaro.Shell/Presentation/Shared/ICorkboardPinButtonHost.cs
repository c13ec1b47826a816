namespace Galtaro.Shell.Presentation.Shared;

/// <summary>
/// A Blade that can pin its entity to the Corkboard.
/// </summary>
public interface ICorkboardPinButtonHost
{
    /// <summary>
    /// Tells the Blade which record its pin button will pin.
    /// </summary>
    void SetPinTarget(Galtaro.Shell.Services.Corkboard.CorkboardPinTarget target);
}
