using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtaro.Components.Docking.Controls;

/// <summary>The shell's outer extent minus its client area, per side.</summary>
internal readonly record struct FrameInsets(int Left, int Top, int Right, int Bottom)
{
	public int Horizontal => Left + Right;

	public int Vertical => Top + Bottom;
}

/// <summary>Everything Plan reads, gathered where the window queries happen, so the
/// order of the fallbacks below stays testable without a display.</summary>
internal sealed record FloatPlacementRequest
{
	/// <summary>The pane's footprint on screen, when it has one yet.</summary>
	public DockWindowBounds? Pane { get; init; }

	/// <summary>Where this group last floated, if it has; its size wins over
	/// deriving one from Pane.</summary>
	public DockWindowBounds? Remembered { get; init; }

	/// <summary>The cursor, when the float was asked for by a gesture.</summary>
	public (int X, int Y)? Cursor { get; init; }

	/// <summary>How far right of the floater's client left edge the cursor grabbed it.</summary>
	public int GrabX { get; init; }

	/// <summary>The shell's outer extent minus its client area.</summary>
	public FrameInsets Insets { get; init; }

	/// <summary>Client size assumed when neither Pane nor Remembered is known.</summary>
	public (int Width, int Height) FallbackClientSize { get; init; }

	/// <summary>Every work area on every attached display, as offered.</summary>
	public IReadOnlyList<DockWindowBounds> WorkAreas { get; init; } = Array.Empty<DockWindowBounds>();
}

/// <summary>
/// Where a floater lands: under the cursor at its grab point when a gesture asked for
/// the float, on the display holding the cursor (the nearest one when none does);
/// otherwise at its remembered or derived position, on the display holding most of
/// its frame. A pure function: the caller gathers the geometry so the fallback order
/// stays testable.
/// </summary>
internal static class FloatPlacement
{
	/// <summary>A floater without a remembered position may fill no more than this of
	/// the display it settles on.</summary>
	public const double MaxWorkAreaFraction = 0.8;

	// Minimum floater size, kept unless the work area is smaller.
	public const int MinWidth = 200, MinHeight = 150;

	/// <summary>
	/// Size comes from Remembered, else the pane or fallback client size plus frame insets;
	/// position from the cursor, Remembered, Pane, then centring on the first work area.
	/// </summary>
	public static DockWindowBounds Plan(FloatPlacementRequest request)
	{
		var insets = request.Insets;
		int width, height;
		if (request.Remembered is { } r)
		{
			width = r.Width;
			height = r.Height;
		}
		else
		{
			var pane = request.Pane is { } q ? (q.Width, q.Height) : request.FallbackClientSize;
			width = pane.Width + insets.Horizontal;
			height = pane.Height + insets.Vertical;
		}

		int x, y;
		if (request.Cursor is { } at)
		{
			// Anchored so the cursor keeps its grab point, kept at least 16 px inside
			// either side of the client area.
			var grabX = Math.Clamp(request.GrabX, 16, Math.Max(16, width - insets.Horizontal - 16));
			x = at.X - insets.Left - grabX;
			// Puts the cursor in the title strip: half the top inset, at least 12 px; top inset 32
			// gives 16.
			y = at.Y - Math.Max(insets.Top / 2, 12);
		}
		else if (request.Remembered is { } where)
		{
			// Position as last left it.
			x = where.X;
			y = where.Y;
		}
		else if (request.Pane is { } p)
		{
			x = p.X - insets.Left;
			y = p.Y - insets.Top;
		}
		else
		{
			var wa = request.WorkAreas.Count > 0 ? request.WorkAreas[0] : new DockWindowBounds(0, 0, width, height);
			x = wa.X + (wa.Width - width) / 2;
			y = wa.Y + (wa.Height - height) / 2;
		}

		// With no work areas there is nothing to fit, so only the minimum size is applied.
		if (request.WorkAreas.Count == 0)
			return new DockWindowBounds(x, y, Math.Max(width, MinWidth), Math.Max(height, MinHeight));

		var cursorApplied = request.Cursor != null;
		var area = request.Cursor is { } c
			? AreaContaining(request.WorkAreas, c.X, c.Y) ?? Nearest(request.WorkAreas, new DockWindowBounds(x, y, width, height))
			: MostOverlapped(request.WorkAreas, new DockWindowBounds(x, y, width, height));
		// a remembered position already fit when it was set
		var maxW = request.Remembered is null ? (int)(area.Width * MaxWorkAreaFraction) : area.Width;
		var maxH = request.Remembered is null ? (int)(area.Height * MaxWorkAreaFraction) : area.Height;
		// The minimum yields to maxW on tiny areas, and the Math.Max keeps the upper bound at
		// least 1 so Clamp never inverts.
		width = Math.Clamp(width, Math.Min(MinWidth, maxW), Math.Max(maxW, 1));
		height = Math.Clamp(height, Math.Min(MinHeight, maxH), Math.Max(maxH, 1));
		if (cursorApplied)
		{
			// Re-anchored on the fitted width so the grab point stays inside the client area.
			x = request.Cursor.GetValueOrDefault().X - insets.Left
				- Math.Clamp(request.GrabX, 16, Math.Max(16, width - insets.Horizontal - 16));
			y = Math.Max(y, area.Y);
		}
		else
		{
			// Width is already no larger than the area, so this range is never empty.
			x = Math.Clamp(x, area.X, area.X + area.Width - width);
			y = Math.Clamp(y, area.Y, area.Y + area.Height - height);
		}
		return new DockWindowBounds(x, y, width, height);
	}

	static DockWindowBounds? AreaContaining(IReadOnlyList<DockWindowBounds> areas, int x, int y)
	{
		foreach (var a in areas)
			if (x >= a.X && x < a.X + a.Width && y >= a.Y && y < a.Y + a.Height) return a;
		return null;
	}

	static DockWindowBounds MostOverlapped(IReadOnlyList<DockWindowBounds> areas, DockWindowBounds frame)
	{
		DockWindowBounds? best = null;
		long bestArea = 0;
		foreach (var a in areas)
		{
			var o = Overlap(a, frame);
			if (o > bestArea) { bestArea = o; best = a; }
		}
		// When nothing overlaps, the area nearest the frame's centre is used instead.
		return best ?? Nearest(areas, frame);
	}

	static DockWindowBounds Nearest(IReadOnlyList<DockWindowBounds> areas, DockWindowBounds frame)
	{
		var cx = frame.X + frame.Width / 2.0;
		var cy = frame.Y + frame.Height / 2.0;
		// Squared distance from the centre to each area's rectangle; zero when inside. Needs at
		// least one area.
		return areas.MinBy(a =>
		{
			var dx = Math.Max(Math.Max(a.X - cx, 0), cx - (a.X + a.Width));
			var dy = Math.Max(Math.Max(a.Y - cy, 0), cy - (a.Y + a.Height));
			return dx * dx + dy * dy;
		});
	}

	static long Overlap(DockWindowBounds a, DockWindowBounds b)
	{
		var w = Math.Min(a.X + a.Width, b.X + b.Width) - Math.Max(a.X, b.X);
		var h = Math.Min(a.Y + a.Height, b.Y + b.Height) - Math.Max(a.Y, b.Y);
		// Widened to long so two large extents multiply without overflowing int.
		return w <= 0 || h <= 0 ? 0 : (long)w * h;
	}
}
