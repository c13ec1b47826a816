using System;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Windows.UI;

namespace Galtaro.Components.Core;

/// <summary>
/// Neutral surface brushes for library containers (drawers, cards, tiles). Resolved from the
/// application's resources when it is a high-contrast composition; otherwise a fixed fallback
/// keyed off the bare <see cref="ElementTheme"/>.
/// </summary>
public static class ComponentTheme
{
	/// <summary>
	/// Marker resource (value irrelevant) whose presence in the application resources marks a
	/// high-contrast composition. When present, the surface/outline brushes below are looked up
	/// by key instead of using the light/dark defaults.
	/// </summary>
	public const string HighContrastSentinel = "XcHighContrast";

	public const string SurfaceKey = "XcSurfaceBrush";
	public const string SurfaceOutlineKey = "XcSurfaceOutlineBrush";

	/// <summary>
	/// ThreadStatic because brushes belong to the UI thread that creates them. Each UI thread gets
	/// its own instances.
	/// </summary>
	[ThreadStatic] private static SolidColorBrush? s_surfaceLight;
	[ThreadStatic] private static SolidColorBrush? s_surfaceDark;
	[ThreadStatic] private static SolidColorBrush? s_outlineLight;
	[ThreadStatic] private static SolidColorBrush? s_outlineDark;

	/// <summary>
	/// The fallback surface brushes are cached per thread, so repeated calls return the same
	/// instance.
	/// </summary>
	public static SolidColorBrush Surface(ElementTheme theme)
	{
		// In high contrast the application's brush wins over the fixed colours and is never cached
		// here.
		if (HighContrastBrush(SurfaceKey, theme) is { } hc)
		{
			return hc;
		}

		// Any theme other than Dark, including Default, gets the light brush.
		return theme == ElementTheme.Dark
			? s_surfaceDark ??= new SolidColorBrush(Color.FromArgb(0xFF, 0x20, 0x20, 0x20))
			: s_surfaceLight ??= new SolidColorBrush(Colors.White);
	}

	public static SolidColorBrush SurfaceOutline(ElementTheme theme)
	{
		if (HighContrastBrush(SurfaceOutlineKey, theme) is { } hc)
		{
			return hc;
		}

		return theme == ElementTheme.Dark
			? s_outlineDark ??= new SolidColorBrush(Color.FromArgb(0x50, 0xFF, 0xFF, 0xFF))
			: s_outlineLight ??= new SolidColorBrush(Color.FromArgb(0x50, 0x00, 0x00, 0x00));
	}

	/// <summary>
	/// The brush under <paramref name="key"/> resolved for <paramref name="theme"/> when the
	/// application resources hold <see cref="HighContrastSentinel"/>, or null when they do not,
	/// the key holds no solid color brush, or the lookup fails.
	/// </summary>
	private static SolidColorBrush? HighContrastBrush(string key, ElementTheme theme)
	{
		try
		{
			if (Application.Current?.Resources is { } resources
				&& resources.TryGetValue(HighContrastSentinel, out _)
				&& ComponentHost.TryGetBrush(key, theme) is SolidColorBrush brush)
			{
				return brush;
			}

			return null;
		}
		catch (Exception ex) when (ComponentHost.IsLookupFailure(ex))
		{
			return null;
		}
	}
}
