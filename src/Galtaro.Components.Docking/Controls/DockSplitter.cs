using System;
using Microsoft.UI;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Windows.UI;
using Windows.Foundation;
using Galtaro.Components.Core;

namespace Galtaro.Components.Docking.Controls;

/// <summary>A draggable seam between dock regions, drawn as a hairline with a
/// centred grip handle.</summary>
public sealed class DockSplitter : Grid
{
	// The hit target extends 8 px either side of the seam.
	const double HitSpan = 16.0;
	private const double HandleThickness = 14.0;
	private const double HandleLength = 72.0;
	private const double GripLength = 28.0;

	/// <summary>How far an outer strip's visible zone stops short of the edge it owns.</summary>
	internal const double OwnedSeamClearance = 16.0;

	/// <summary>How far a splitter's visible extent stops short of its seam.</summary>
	internal const double StraddleClearance = 9.0;

	readonly Orientation _orientation;

	/// <summary>Margin on a strip's attachment side: it owns that line.</summary>
	internal static Thickness ClearanceOppositeOf(DockEdge attachEdge) => attachEdge switch
	{
		DockEdge.Left => new(OwnedSeamClearance, 0, 0, 0),
		DockEdge.Right => new(0, 0, OwnedSeamClearance, 0),
		DockEdge.Top => new(0, OwnedSeamClearance, 0, 0),
		DockEdge.Bottom => new(0, 0, 0, OwnedSeamClearance),
		_ => default,
	};

	/// <param name="attachEdge">
	/// The edge a used outer strip attaches to, so the glyph can flip toward it and
	/// its outward corners round while its attach corners stay square. DockEdge.None
	/// (an inner rail) rounds every corner.
	/// </param>
	public DockSplitter(Orientation orientation, ElementTheme theme, DockEdge attachEdge = DockEdge.None)
	{
		_orientation = orientation;
		// A Vertical bar is the seam between side-by-side columns, so its drag runs along X; the
		// same mapping picks the axis in OnManipulationDelta.
		var horizontal = orientation == Orientation.Vertical; // a vertical bar resizes columns horizontally
		if (horizontal)
		{
			Width = HitSpan;
			// Negative margins of half the hit span centre the 16 px target on the seam without
			// taking layout space from either neighbour.
			Margin = new Thickness(-HitSpan / 2, 0, -HitSpan / 2, 0);
			ProtectedCursor = InputSystemCursor.Create(InputSystemCursorShape.SizeWestEast);
			ManipulationMode = ManipulationModes.TranslateX;
		}
		else
		{
			Height = HitSpan;
			Margin = new Thickness(0, -HitSpan / 2, 0, -HitSpan / 2);
			ProtectedCursor = InputSystemCursor.Create(InputSystemCursorShape.SizeNorthSouth);
			ManipulationMode = ManipulationModes.TranslateY;
		}
		// Sits above neighbouring content.
		HorizontalAlignment = HorizontalAlignment.Stretch;
		VerticalAlignment = VerticalAlignment.Stretch;
		// Z-index 50 keeps the widened hit target above the panes it overlaps, so their content
		// doesn't swallow the press.
		Canvas.SetZIndex(this, 50);
		// A transparent brush, unlike a null background, makes the whole gutter hit-testable.
		Background = new SolidColorBrush(Colors.Transparent);

		// The handle paints where the seam is; the gutter either side stays transparent.
		// The hairline, as a Grid so the rules either side of the handle share one seam.
		var line = new SolidColorBrush(Color.FromArgb(0xCC, 0, 0, 0));
		// The rules skip the middle track, which holds the handle, so the hairline breaks behind
		// it and resumes on one shared seam.
		var lines = new Grid { IsHitTestVisible = false };
		if (horizontal)
		{
			lines.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
			lines.RowDefinitions.Add(new RowDefinition { Height = new GridLength(HandleLength) });
			lines.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
		}
		else
		{
			lines.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			lines.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(HandleLength) });
			lines.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
		}
		// Visits tracks 0 and 2 only; track 1 is left for the handle.
		for (var i = 0; i <= 2; i += 2)
		{
			var rule = new Border { Background = line };
			if (horizontal)
			{
				rule.Width = 1;
				rule.HorizontalAlignment = HorizontalAlignment.Center;
				rule.VerticalAlignment = VerticalAlignment.Stretch;
				Grid.SetRow(rule, i);
			}
			else
			{
				rule.Height = 1;
				rule.HorizontalAlignment = HorizontalAlignment.Stretch;
				rule.VerticalAlignment = VerticalAlignment.Center;
				Grid.SetColumn(rule, i);
			}
			lines.Children.Add(rule);
		}
		Children.Add(lines);

		// Square on the sides that seal into a wall, rounded on the outward sides
		// and ends.
		var toward = attachEdge switch
		{
			DockEdge.Left or DockEdge.Top => 1.0,
			DockEdge.Right or DockEdge.Bottom => -1.0,
			_ => 0.0,
		};
		// Only an attach edge across the bar's axis squares the corners; a mismatched pairing,
		// such as Top on a vertical bar, falls back to rounding all four.
		var handleRadius = attachEdge switch
		{
			DockEdge.Left when horizontal => new CornerRadius(0, 7, 7, 0),
			DockEdge.Right when horizontal => new CornerRadius(7, 0, 0, 7),
			DockEdge.Top when !horizontal => new CornerRadius(0, 0, 7, 7),
			DockEdge.Bottom when !horizontal => new CornerRadius(7, 7, 0, 0),
			_ => new CornerRadius(7),
		};
		var handleSides = attachEdge switch
		{
			DockEdge.Left when horizontal => new Thickness(0, 1, 1, 1),
			DockEdge.Right when horizontal => new Thickness(1, 1, 0, 1),
			DockEdge.Top when !horizontal => new Thickness(1, 0, 1, 1),
			DockEdge.Bottom when !horizontal => new Thickness(1, 1, 1, 0),
			_ => new Thickness(1),
		};
		// Shifting by toward times half the thickness puts the handle's square side on the seam
		// with the body on the outward side; for Left, X = +7.
		var handle = new Border
		{
			Width = horizontal ? HandleThickness : HandleLength,
			Height = horizontal ? HandleLength : HandleThickness,
			CornerRadius = handleRadius,
			Background = ComponentTheme.Surface(theme),
			BorderBrush = line,
			BorderThickness = handleSides,
			HorizontalAlignment = HorizontalAlignment.Center,
			VerticalAlignment = VerticalAlignment.Center,
			IsHitTestVisible = false,
			RenderTransform = new TranslateTransform
			{
				X = horizontal ? toward * HandleThickness / 2 : 0,
				Y = horizontal ? 0 : toward * HandleThickness / 2,
			},
			Child = new Border
			{
				Width = horizontal ? 3 : GripLength,
				Height = horizontal ? GripLength : 3,
				CornerRadius = new CornerRadius(1.5),
				Background = new SolidColorBrush(Color.FromArgb(0x80, 0x80, 0x80, 0x80)),
				HorizontalAlignment = HorizontalAlignment.Center,
				VerticalAlignment = VerticalAlignment.Center,
			},
		};
		Children.Add(handle);
		// Re-reads the surface brush whenever the effective theme changes, since the constructor's
		// theme argument only sets the first one.
		ActualThemeChanged += (_, _) => handle.Background = ComponentTheme.Surface(ActualTheme);

		ManipulationStarted += (_, _) => DragStarted?.Invoke(this, EventArgs.Empty);
		ManipulationDelta += OnManipulationDelta;
		ManipulationCompleted += (_, _) => DragCompleted?.Invoke(this, EventArgs.Empty);
	}

	public event EventHandler? DragStarted;
	public event Action<double>? Dragged;
	public event EventHandler? DragCompleted;

	/// <summary>
	/// Cumulative translation is sent, so each Dragged value is the offset from where the drag
	/// began, not a per-event step.
	/// </summary>
	void OnManipulationDelta(object sender, ManipulationDeltaRoutedEventArgs e)
		=> Dragged?.Invoke(_orientation == Orientation.Vertical
			? e.Cumulative.Translation.X
			: e.Cumulative.Translation.Y);
}
