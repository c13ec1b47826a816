namespace Galtaro.Shell.Presentation.Shared;

/// <summary>
/// The pinnable record behind a Blade.
/// </summary>
public interface IPinnableRecordSource
{
    /// <summary>
    /// The record the Corkboard pins when this Blade is pinned.
    /// </summary>
    Galtaro.Shell.Services.Corkboard.CorkboardPinTarget PinTarget { get; }
}
