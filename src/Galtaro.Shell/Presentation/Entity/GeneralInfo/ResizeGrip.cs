using System;
using Windows.Foundation;
using Microsoft.UI;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

/// <summary>
/// Borderless resize grip, drawn as a triangular dot lattice. Drag it to resize.
/// </summary>
/// <remarks>
/// The grip reports pointer deltas and leaves actual sizing to the host.
/// </remarks>
public sealed class ResizeGrip : Grid
{
	private const double DotSize = 2.5;
	private const double Pitch = 4.5;

	private uint? _pointerId;
	private Point _origin;

	/// <summary>
	/// Raised when the user presses down on the grip (a resize is starting).
	/// </summary>
	public event EventHandler? ResizeStarted;

	/// <summary>
	/// Raised for each pointer move while captured; the value is the
	/// cumulative offset since the drag started.
	/// </summary>
	public event EventHandler<Point>? ResizeDelta;

	/// <summary>
	/// Raised when the drag ends (release, cancel or capture loss).
	/// </summary>
	public event EventHandler? ResizeCompleted;

	/// <summary>
	/// Initializes a new instance of the <see cref="ResizeGrip"/> class.
	/// </summary>
	public ResizeGrip()
	{
		Width = 18;
		Height = 18;

		// A transparent fill keeps the whole 18 x 18 body hit-testable
		// without drawing any chrome.
		Background = new SolidColorBrush(Colors.Transparent);
		ProtectedCursor = InputSystemCursor.Create(InputSystemCursorShape.SizeNortheastSouthwest);

		var iconCanvas = new Canvas
		{
			Width = 3 * Pitch,
			Height = 3 * Pitch,
			HorizontalAlignment = HorizontalAlignment.Center,
			VerticalAlignment = VerticalAlignment.Center,
		};

		for (var row = 0; row < 3; row++)
		{
			// Starting each row at its own index leaves an upper-right triangle of 3 + 2 + 1 = 6
			// dots.
			for (var col = row; col < 3; col++)
			{
				var dot = new Ellipse
				{
					Width = DotSize,
					Height = DotSize,
				};

				// Tracks the theme brush.
				dot.SetValue(Shape.FillProperty, Application.Current.Resources["TextFillColorSecondaryBrush"]);

				// At a pitch of 4.5 the dots sit at 0, 4.5 and 9, so the last one ends at 11.5,
				// inside the 13.5 canvas.
				Canvas.SetLeft(dot, col * Pitch);
				Canvas.SetTop(dot, row * Pitch);
				iconCanvas.Children.Add(dot);
			}
		}

		Children.Add(iconCanvas);

		PointerPressed += OnPointerPressed;
		PointerMoved += OnPointerMoved;
		PointerReleased += OnPointerEnded;
		PointerCanceled += OnPointerEnded;
		PointerCaptureLost += OnPointerEnded;
	}

	private void OnPointerPressed(object sender, PointerRoutedEventArgs e)
	{
		if (_pointerId is not null)
		{
			// Only one pointer drives the resize at a time.
			return;
		}

		// If capture fails, no state is set and no events are raised.
		if (!CapturePointer(e.Pointer))
		{
			return;
		}

		_pointerId = e.Pointer.PointerId;
		// Window-relative coordinates keep the delta stable while the host moves or resizes the
		// grip itself.
		_origin = e.GetCurrentPoint(null).Position;
		ResizeStarted?.Invoke(this, EventArgs.Empty);
		e.Handled = true;
	}

	private void OnPointerMoved(object sender, PointerRoutedEventArgs e)
	{
		// Moves with no active drag also return here, because a null id never equals a pointer id.
		if (_pointerId != e.Pointer.PointerId)
		{
			return;
		}

		var position = e.GetCurrentPoint(null).Position;
		// The delta is cumulative: a press at (100, 50) and a move to (112, 47) report (12, -3).
		ResizeDelta?.Invoke(this, new Point(position.X - _origin.X, position.Y - _origin.Y));
		e.Handled = true;
	}

	private void OnPointerEnded(object sender, PointerRoutedEventArgs e)
	{
		if (_pointerId != e.Pointer.PointerId)
		{
			return;
		}

		// This is cleared before releasing capture, so a CaptureLost raised by the release returns
		// early and ResizeCompleted fires only once.
		_pointerId = null;
		ReleasePointerCapture(e.Pointer);
		ResizeCompleted?.Invoke(this, EventArgs.Empty);
		e.Handled = true;
	}
}
