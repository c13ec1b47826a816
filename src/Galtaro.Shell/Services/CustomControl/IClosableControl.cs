namespace Galtaro.Shell.Services.CustomControl;

/// <summary>A screen that can ask its host (MainPage) to close it.</summary>
public interface IClosableControl
{
    event EventHandler? CloseRequested;
}
