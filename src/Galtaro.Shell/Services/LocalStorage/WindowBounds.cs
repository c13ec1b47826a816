namespace Galtaro.Shell.Services.LocalStorage;

/// <summary>A window's saved position, size and maximized state.</summary>
public sealed record WindowBounds(int X, int Y, int Width, int Height, bool IsMaximized);
