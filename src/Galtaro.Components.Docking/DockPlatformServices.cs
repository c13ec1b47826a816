/*
 * Declares the platform hooks the docking host uses for floating windows; default members do
 * nothing or report failure, and a singleton opts out of floating.
 */
using System;

using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Windows.Graphics;

namespace Galtaro.Components.Docking;

/// <summary>
/// Platform abstraction for the bits of the docking host that are not portable across targets.
/// </summary>
public interface IDockPlatformServices
{
	bool SupportsFloatingWindows { get; }

	Window HostWindow => null;

	Window TryAcquireFloatWindow() => null;

	bool TryReleaseFloatWindow(Window window) => false;

	/// <summary>
	/// Unlike the other defaults, this one returns a real new window.
	/// </summary>
	Window CreateFloatWindow() => new Window();

	IDisposable TrackFloatingWindowDrag(Window window, Action<PointInt32> dragMoved, Action<PointInt32> dropped) => null;

	void WarmFloatSupport(DispatcherQueue dispatcher) { }

	bool BeginWindowDrag(Window window) => false;

	void OnWindowSpawned(Window window) { }
}

public sealed class DockedOnlyPlatformServices : IDockPlatformServices
{
	/// <summary>
	/// Private, so Instance is the only instance.
	/// </summary>
	private DockedOnlyPlatformServices()
	{
	}

	public static readonly DockedOnlyPlatformServices Instance = new();

	public bool SupportsFloatingWindows => false;
}
