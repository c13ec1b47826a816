using System.Net.Http.Json;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

using Uno.Toolkit.UI;

using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Recurring;

public sealed partial class RecurringEditorControl : UserControl
{
	/// <summary>
	/// Presentation-only view of one line inside the order builder's
	/// summary: a description paired with its pre-rendered qty, price,
	/// and ext text, plus a nesting depth so parent/child relationships
	/// display as indentation. No behavior — it exposes pre-rendered
	/// display text plus an <see cref="IndentMargin"/> for binding.
	/// </summary>
	private sealed class OrderItemSummaryRow
	{
		/// <summary>Pixels of left indent per nesting level.</summary>
		private const double IndentStep = 16;

		/// <summary>
		/// Nesting level of this row; 0 is top level. IndentMargin multiplies it by IndentStep, so
		/// depth 2 gives a 32-pixel left indent. A negative depth would produce a negative left
		/// margin.
		/// </summary>
		public required Int32  Depth       { get; init; }
		public required String Description { get; init; }
		/// <summary>
		/// QtyText, PriceText and ExtText are already formatted for display, so the summary grid
		/// binds them as they are and never formats numbers itself. ExtText is the line's extended
		/// total, shown with its quantity and price.
		/// </summary>
		public required String QtyText     { get; init; }
		public required String PriceText   { get; init; }
		public required String ExtText     { get; init; }

		/// <summary>
		/// Left Thickness for the Description cell so nested rows visually
		/// read as children of the rows above them.
		/// </summary>
		public Thickness IndentMargin => new(Depth * IndentStep, 0, 0, 0);
	}
}
