namespace Galtaro.Shell.Services.Notifications;

/// <summary>
/// A desktop notification with a title, a body, an optional activation callback and a silent flag.
/// </summary>
public sealed record DesktopNotification(string Title, string Body, Action? OnActivated, bool Silent = false);
