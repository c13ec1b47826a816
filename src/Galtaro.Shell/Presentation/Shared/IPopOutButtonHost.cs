namespace Galtaro.Shell.Presentation.Shared;

/// <summary>A Blade that hosts a pop-out button; <c>onClick</c> is the handler to wire to it.</summary>
public interface IPopOutButtonHost
{
    /// <summary>
    /// The host wires onClick to its pop-out button.
    /// </summary>
    void SetPopOutButton(System.Action onClick);
}
