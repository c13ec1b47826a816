namespace Galtaro.Shell.Presentation.Shared;

/// <summary>A Blade that hosts a Tour button; <c>onClick</c> is the click handler and <c>tooltip</c> an optional description.</summary>
public interface ITourButtonHost
{
    /// <summary>
    /// The tooltip is optional; null leaves the Tour button without one.
    /// </summary>
    void SetTourButton(System.Action onClick, string? tooltip = null);
}
