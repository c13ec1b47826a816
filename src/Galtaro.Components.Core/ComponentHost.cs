using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Components.Core;

/// <summary>
/// Late-bound bridge between the shared component assemblies and the host application.
/// Application-level theme and icon resolution cannot be referenced from class libraries,
/// so the host wires these delegates at startup instead.
/// </summary>
public static class ComponentHost
{
	/// <summary>
	/// Caps recursion into merged dictionaries at 16 levels, so a cyclic or very deep merge chain
	/// ends in null instead of overflowing the stack.
	/// </summary>
	private const int MaxMergeDepth = 16;
	/// <summary>
	/// Host-supplied theme provider. A null result or ElementTheme.Default defers to the
	/// application's RequestedTheme.
	/// </summary>
	public static Func<ElementTheme?>? CurrentTheme { get; set; }

	/// <summary>
	/// Resolves a vector-icon path geometry from the host's resources. Returns <c>null</c>
	/// when the host has not wired it or the key is unknown.
	/// </summary>
	public static Func<string, Geometry?>? ResolveGeometry { get; set; }

	/// <summary>
	/// Raised synchronously by <see cref="NotifyResourcesChanged"/> after the host has rebuilt
	/// its resources. Live components that resolve their brushes from those resources
	/// re-apply them here.
	/// </summary>
	public static event EventHandler? ResourcesChanged;

	public static void NotifyResourcesChanged() => ResourcesChanged?.Invoke(null, EventArgs.Empty);

	/// <summary>
	/// The host's active theme, falling back to the application's own theme when the host
	/// has not wired a provider.
	/// </summary>
	public static ElementTheme EffectiveTheme()
	{
		var theme = CurrentTheme?.Invoke();
		// Default is treated as "no opinion", so the effective theme is always Light or Dark and
		// never Default.
		if (theme is { } t && t != ElementTheme.Default)
		{
			return t;
		}

		// With no Application the result is Light.
		return Application.Current?.RequestedTheme == ApplicationTheme.Dark
			? ElementTheme.Dark
			: ElementTheme.Light;
	}

	/// <summary>
	/// Looks up a brush by key in the active theme's dictionary, then in the generic one,
	/// before falling back to Application.Resources. <c>null</c> when unknown.
	/// </summary>
	public static Brush? TryGetBrush(string key) => TryGetBrush(key, EffectiveTheme());

	/// <summary>
	/// <see cref="TryGetBrush(string)"/> against an explicit theme rather than the ambient
	/// one. <see cref="ElementTheme.Default"/> resolves to the effective theme.
	/// </summary>
	public static Brush? TryGetBrush(string key, ElementTheme theme)
	{
		try
		{
			var app = Application.Current?.Resources;
			if (app is null)
			{
				return null;
			}

			// Default would match neither variant in ThemeDictionary, so it is resolved to Light
			// or Dark first.
			if (theme == ElementTheme.Default)
			{
				theme = EffectiveTheme();
			}

			if (FindThemed(app, key, theme, 0) is Brush found)
			{
				return found;
			}

			// Only reached when no themed or merged entry matched. A value that is not a Brush
			// gives null rather than throwing.
			return app.TryGetValue(key, out var brush) ? brush as Brush : null;
		}
		catch (Exception ex) when (IsLookupFailure(ex))
		{
			return null;
		}
	}

	/// <summary>
	/// Prepares a <see cref="ContentDialog"/> for showing: gives it the default content dialog
	/// style when the application defines one, pins its theme to the effective theme and
	/// roots it to its own or its content's <see cref="UIElement.XamlRoot"/>.
	/// </summary>
	public static void PrepareDialog(ContentDialog dialog) => PrepareDialog(dialog, null);

	/// <summary>
	/// <see cref="PrepareDialog(ContentDialog)"/> rooted to the given <paramref name="xamlRoot"/>
	/// when one is passed, so the dialog is rooted in the window that shows it (for example a
	/// detached window in a multi-window shell).
	/// </summary>
	public static void PrepareDialog(ContentDialog dialog, XamlRoot? xamlRoot)
	{
		// Only a Style under this key is applied. Any other value leaves the dialog's style
		// unchanged.
		if (Application.Current?.Resources.TryGetValue("DefaultContentDialogStyle", out var styleValue) == true
			&& styleValue is Style dialogStyle)
		{
			dialog.Style = dialogStyle;
		}

		// Pins the theme so the dialog matches the components rather than its own default.
		dialog.RequestedTheme = EffectiveTheme();
		var root = xamlRoot
			?? dialog.XamlRoot
			?? (dialog.Content as UIElement)?.XamlRoot;
		// Only reassigns when the root differs, leaving an already-rooted dialog untouched.
		if (root is not null && dialog.XamlRoot != root)
		{
			dialog.XamlRoot = root;
		}
	}

	/// <summary>
	/// Depth-first search for <paramref name="key"/>, descending the theme variants of each
	/// level and then that level's own entries before recursing into merged dictionaries.
	/// </summary>
	private static object? FindThemed(ResourceDictionary dict, string key, ElementTheme theme, int depth)
	{
		if (depth > MaxMergeDepth)
		{
			return null;
		}

		// Theme variants take precedence over a plain entry with the same key at the same level.
		if (ThemeDictionary(dict, theme) is { } variant && variant.TryGetValue(key, out var inVariant))
		{
			return inVariant;
		}

		if (dict.Keys.Contains(key))
		{
			return dict[key];
		}

		var merged = dict.MergedDictionaries;
		// Walks backwards so the last merged dictionary wins, which matches XAML's rule that later
		// merges override earlier ones.
		for (var i = merged.Count - 1; i >= 0; i--)
		{
			if (FindThemed(merged[i], key, theme, depth + 1) is { } found)
			{
				return found;
			}
		}

		return null;
	}

	private static ResourceDictionary? ThemeDictionary(ResourceDictionary dict, ElementTheme theme)
	{
		var variants = dict.ThemeDictionaries;
		if (variants.Count == 0)
		{
			return null;
		}

		if (theme == ElementTheme.Dark)
		{
			// Dark falls back to the "Default" variant. Light never does, so a dictionary with
			// only "Default" yields nothing for Light.
			return (variants.TryGetValue("Dark", out var dark) && dark is ResourceDictionary d) ? d
				: (variants.TryGetValue("Default", out var def) && def is ResourceDictionary k) ? k
				: null;
		}

		return (variants.TryGetValue("Light", out var light) && light is ResourceDictionary l) ? l : null;
	}

	/// <summary>
	/// True when <paramref name="ex"/> is a resource/theme lookup failure (a missing
	/// dictionary/key, an invalid state, a COM fault or a XAML parse error), which callers
	/// fall back from instead of failing.
	/// </summary>
	internal static bool IsLookupFailure(Exception ex) =>
		ex is System.Collections.Generic.KeyNotFoundException
			or InvalidOperationException
			or System.Runtime.InteropServices.COMException
			or XamlParseException;
}
