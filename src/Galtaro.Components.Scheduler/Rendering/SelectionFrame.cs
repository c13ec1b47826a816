using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Components.Scheduler.Models;
using Color = Windows.UI.Color;

namespace Galtaro.Components.Scheduler.Rendering;

/// <summary>
/// Stable selection outline hosted directly in a strip/row tree.
///
/// The block is re-parented unchanged (its alignment and margin move to the
/// frame, its own margin is zeroed); the border's
/// <c>ActualWidth/Height</c> is then the block's bounds, i.e. the appointment's
/// rect snapshot.
///
/// Selection writes are O(rendered) — only the handful of rendered frames are
/// kept live and re-applied on re-render — never an O(n) scan over shown days.
/// </summary>
internal sealed class SelectionFrame : Grid
{
	/// <summary>
	/// This colour is fixed and does not come from SchedulerPalette, so theme tokens do not change
	/// it.
	/// </summary>
	public static readonly Color SelectionRed = Color.FromArgb(0xFF, 0xCC, 0x10, 0x10);

	private readonly Border _outline;

	public SelectionFrame(FrameworkElement block, AppointmentModel appointment, double cornerRadius)
	{
		Appointment = appointment;
		Tag = appointment;
		// The frame takes over the block's placement so that the block fills the frame exactly,
		// and the outline's bounds then match the block.
		HorizontalAlignment = block.HorizontalAlignment;
		VerticalAlignment = block.VerticalAlignment;
		Margin = block.Margin;
		// The margin is zeroed after it has been copied. Otherwise it would apply twice,
		// offsetting the block inside the frame.
		block.Margin = new Thickness(0);
		// The outline is hidden until selected, and it ignores hit tests so pointer input still
		// reaches the block underneath.
		_outline = new Border
		{
			BorderBrush = new SolidColorBrush(SelectionRed),
			BorderThickness = new Thickness(2),
			CornerRadius = new CornerRadius(cornerRadius),
			IsHitTestVisible = false,
			Visibility = Visibility.Collapsed,
		};
		// The block is added first and the outline second, so the outline draws on top of the
		// block.
		Children.Add(block);
		Children.Add(_outline);
	}

	public AppointmentModel Appointment { get; }

	public void SetSelected(bool selected) =>
		_outline.Visibility = selected ? Visibility.Visible : Visibility.Collapsed;

	/// <summary>
	/// A null or empty selection clears every frame. Each frame scans the selection, so the cost is
	/// frames × selected.
	/// </summary>
	public static void Apply(IEnumerable<SelectionFrame> frames, IReadOnlyCollection<AppointmentModel>? selected)
	{
		foreach (var f in frames)
			f.SetSelected(selected is { Count: > 0 } && selected.Any(s => AppointmentIdentity.Same(f.Appointment, s)));
	}
}

/// <summary>
/// Same-appointment keying shared by the range grids: identity first (the
/// model the view renders is the controller's own instance), Id fallback for
/// models rebuilt from a persisted selection.
/// </summary>
internal static class AppointmentIdentity
{
	/// <summary>
	/// Two models with null Ids match only by reference. A null a.Id is never compared with b.Id.
	/// </summary>
	public static bool Same(AppointmentModel a, AppointmentModel b) =>
		ReferenceEquals(a, b) || (a.Id is not null && Equals(a.Id, b.Id));
}
