/*
 * Holds the scheduler's brush sets for light and dark themes. The static constructor builds one
 * built-in palette per theme. For picks a palette by theme and lets Resolve overlay any themed
 * resource brushes onto it, caching the result in _light or _dark. ComponentHost.ResourcesChanged
 * clears both caches. ContrastForeground separately chooses near-black or near-white text for a
 * given background colour.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Windows.UI;
using Galtaro.Components.Core;

namespace Galtaro.Components.Scheduler.Rendering;

/// <summary>
/// The scheduler's resolved colour palette. Resolution today maps the
/// WinUI resource vocabulary the hand-authored components consume
/// (Xaml/Themes resource dictionaries); other appearances can supply their
/// own palette without touching the scheduler.
/// </summary>
internal sealed record SchedulerPalette
{
	/// <summary>
	/// Every slot is required and init-only, so any object initializer must set all twenty; a
	/// with-expression copies whichever slots it does not list.
	/// </summary>
	public required Brush SurfaceBackground { get; init; }
	public required Brush HeaderBackground { get; init; }
	public required Brush HeaderForeground { get; init; }
	public required Brush SecondaryForeground { get; init; }
	public required Brush MinorLine { get; init; }
	public required Brush MajorLine { get; init; }
	public required Brush TodayHighlight { get; init; }
	public required Brush OffHoursBackground { get; init; }
	public required Brush WorkHoursLine { get; init; }
	public required Brush EventDefaultBack { get; init; }
	public required Brush EventDefaultBar { get; init; }
	public required Brush EventForeground { get; init; }
	public required Brush EventBorder { get; init; }
	public required Brush OutsideMonthForeground { get; init; }
	public required Brush AgendaRule { get; init; }
	public required Brush AccentForeground { get; init; }
	public required Brush WeekendForeground { get; init; }
	/// <summary>The focused/selected cell fill.</summary>
	public required Brush SelectionFill { get; init; }
	/// <summary>Foreground drawn on top of the selection fill.</summary>
	public required Brush SelectionForeground { get; init; }
	/// <summary>Faint tint behind days spilling in from neighbouring months.</summary>
	public required Brush OutsideMonthFill { get; init; }

	// Resolved per theme, so the palette cannot be a single
	// process-lifetime instance.
	private static SchedulerPalette? _light, _dark;
	/// <summary>
	/// Built-in fallbacks, assigned once in the static constructor; Resolve copies them through
	/// with, so they stay unchanged and share brush instances with resolved palettes wherever no
	/// themed token exists.
	/// </summary>
	private static readonly SchedulerPalette Light;
	private static readonly SchedulerPalette Dark;

	/// <summary>
	/// Only ElementTheme.Dark selects the dark palette; Light and Default both get the light one.
	/// The ??= resolves on first use and returns the cached palette until a resource change nulls
	/// it.
	/// </summary>
	public static SchedulerPalette For(ElementTheme theme) =>
		theme == ElementTheme.Dark
			? _dark ??= Resolve(Dark, ElementTheme.Dark)
			: _light ??= Resolve(Light, ElementTheme.Light);

	/// <summary>
	/// Runs once before the first member access, so the ResourcesChanged handler is registered a
	/// single time for the process.
	/// </summary>
	static SchedulerPalette()
	{
		// Arguments are alpha then RGB; slots with alpha below 255, such as TodayHighlight at 24,
		// are translucent tints drawn over the surface.
		Light = new SchedulerPalette
		{
			SurfaceBackground = Solid(255, 255, 255, 255),
			HeaderBackground = Solid(255, 247, 247, 247),
			HeaderForeground = Solid(255, 32, 32, 32),
			SecondaryForeground = Solid(255, 110, 110, 110),
			MinorLine = Solid(255, 216, 216, 216),
			MajorLine = Solid(255, 191, 191, 191),
			TodayHighlight = Solid(24, 0, 120, 212),
			OffHoursBackground = Solid(20, 0, 0, 0),
			WorkHoursLine = Solid(179, 0, 108, 190),
			EventDefaultBack = Solid(255, 230, 236, 246),
			EventDefaultBar = Solid(255, 79, 107, 237),
			EventForeground = Solid(255, 32, 32, 32),
			EventBorder = Solid(255, 154, 154, 154),
			OutsideMonthForeground = Solid(255, 173, 173, 173),
			AgendaRule = Solid(255, 224, 224, 224),
			AccentForeground = Solid(255, 0, 108, 190),
			WeekendForeground = Solid(255, 192, 58, 43),
			SelectionFill = Solid(255, 0, 108, 190),
			SelectionForeground = Solid(255, 255, 255, 255),
			OutsideMonthFill = Solid(20, 0, 0, 0),
		};
		Dark = new SchedulerPalette
		{
			SurfaceBackground = Solid(255, 31, 31, 31),
			HeaderBackground = Solid(255, 38, 38, 38),
			HeaderForeground = Solid(255, 240, 240, 240),
			SecondaryForeground = Solid(255, 176, 176, 176),
			MinorLine = Solid(255, 58, 58, 58),
			MajorLine = Solid(255, 85, 85, 85),
			TodayHighlight = Solid(36, 96, 205, 255),
			OffHoursBackground = Solid(51, 0, 0, 0),
			WorkHoursLine = Solid(179, 96, 205, 255),
			EventDefaultBack = Solid(255, 51, 56, 64),
			EventDefaultBar = Solid(255, 96, 160, 255),
			EventForeground = Solid(255, 240, 240, 240),
			EventBorder = Solid(255, 110, 110, 110),
			OutsideMonthForeground = Solid(255, 112, 112, 112),
			AgendaRule = Solid(255, 58, 58, 58),
			AccentForeground = Solid(255, 96, 205, 255),
			WeekendForeground = Solid(255, 240, 138, 126),
			SelectionFill = Solid(255, 47, 111, 181),
			SelectionForeground = Solid(255, 255, 255, 255),
			OutsideMonthFill = Solid(31, 255, 255, 255),
		};
		// A resource change drops both caches so the next lookup re-resolves.
		ComponentHost.ResourcesChanged += (_, __) => { _light = null; _dark = null; };
	}

	/// <summary>
	/// Tok looks up "XcScheduler" + role + "Brush", for example role "MinorLine" gives
	/// "XcSchedulerMinorLineBrush"; a null from TryGetBrush keeps the fallback brush for that slot.
	/// </summary>
	private static SchedulerPalette Resolve(SchedulerPalette fallback, ElementTheme theme)
	{
		// Each slot resolves the scheduler's OWN governed token when the
		// theme defines one; the built-in values remain the fallback where
		// no themed token exists.
		Brush Tok(string role, Brush dflt) =>
			ComponentHost.TryGetBrush("XcScheduler" + role + "Brush", theme) ?? dflt;
		// A slot added to the record but not listed here keeps its built-in brush, because with
		// copies it from fallback unchanged.
		return fallback with
		{
			SurfaceBackground = Tok("SurfaceBackground", fallback.SurfaceBackground),
			HeaderBackground = Tok("HeaderBackground", fallback.HeaderBackground),
			HeaderForeground = Tok("HeaderForeground", fallback.HeaderForeground),
			SecondaryForeground = Tok("SecondaryForeground", fallback.SecondaryForeground),
			MinorLine = Tok("MinorLine", fallback.MinorLine),
			MajorLine = Tok("MajorLine", fallback.MajorLine),
			TodayHighlight = Tok("TodayHighlight", fallback.TodayHighlight),
			OffHoursBackground = Tok("OffHoursBackground", fallback.OffHoursBackground),
			WorkHoursLine = Tok("WorkHoursLine", fallback.WorkHoursLine),
			EventDefaultBack = Tok("EventDefaultBack", fallback.EventDefaultBack),
			EventDefaultBar = Tok("EventDefaultBar", fallback.EventDefaultBar),
			EventForeground = Tok("EventForeground", fallback.EventForeground),
			EventBorder = Tok("EventBorder", fallback.EventBorder),
			OutsideMonthForeground = Tok("OutsideMonthForeground", fallback.OutsideMonthForeground),
			AgendaRule = Tok("AgendaRule", fallback.AgendaRule),
			AccentForeground = Tok("AccentForeground", fallback.AccentForeground),
			WeekendForeground = Tok("WeekendForeground", fallback.WeekendForeground),
			SelectionFill = Tok("SelectionFill", fallback.SelectionFill),
			SelectionForeground = Tok("SelectionForeground", fallback.SelectionForeground),
			OutsideMonthFill = Tok("OutsideMonthFill", fallback.OutsideMonthFill),
		};
	}

	/// <summary>
	/// Each call returns a new brush, so every palette slot owns its own SolidColorBrush instance.
	/// </summary>
	private static SolidColorBrush Solid(byte a, byte r, byte g, byte b) =>
		new(Color.FromArgb(a, r, g, b));

	public static Brush ContrastForeground(Color back)
	{
		// Rec. 601 luma weights scaled to 0..1; alpha is not considered. For (0,108,190):
		// 0.587*108 + 0.114*190 = 85.06, /255 = 0.334, which selects the light text.
		var luma = (0.299 * back.R + 0.587 * back.G + 0.114 * back.B) / 255.0;
		// A luma of exactly 0.5 falls to the near-white branch; each call allocates a fresh brush
		// rather than reusing one.
		return luma > 0.5
			? new SolidColorBrush(Color.FromArgb(255, 26, 26, 26))
			: new SolidColorBrush(Color.FromArgb(255, 250, 250, 250));
	}
}
