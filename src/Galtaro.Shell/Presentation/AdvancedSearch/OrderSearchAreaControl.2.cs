using Microsoft/* UWP don't rename */.UI;
using Microsoft/* UWP don't rename */.UI.Text;
using Microsoft/* UWP don't rename */.UI.Xaml;
using Microsoft/* UWP don't rename */.UI.Xaml.Controls;
using Microsoft/* UWP don't rename */.UI.Xaml.Controls.Primitives;
using Microsoft/* UWP don't rename */.UI.Xaml.Data;
using Microsoft/* UWP don't rename */.UI.Xaml.Input;
using Microsoft/* UWP don't rename */.UI.Xaml.Media;
using Microsoft/* UWP don't rename */.UI.Xaml.Media.Animation;
using Microsoft/* UWP don't rename */.UI.Xaml.Navigation;
using Windows.Foundation;
using Windows.UI;
using CommunityToolkit.WinUI.Controls;
using Galtaro.Shell.Controls;
using UwpFrameworkElement = Microsoft/* UWP don't rename */.UI.Xaml.FrameworkElement;
using UwpTextBlock = Microsoft/* UWP don't rename */.UI.Xaml.Controls.TextBlock;
using UwpBorder = Microsoft/* UWP don't rename */.UI.Xaml.Controls.Border;
using UwpRectangle = Microsoft/* UWP don't rename */.UI.Xaml.Shapes.Rectangle;

namespace Galtaro.Shell.Presentation.AdvancedSearch
{
	public sealed partial class OrderSearchAreaControl : global::Microsoft.UI.Xaml.Controls.UserControl
	{
		/// <summary>
		/// OrderSearchAreaControl Component
		/// </summary>
		private interface IOrderSearchAreaControl_Bindings
		{
			/// <summary>
			/// Initializes the TemplateBinding support for the control.
			/// </summary>
			void Initialize();

			/// <summary>
			/// Refreshes all bindings of the control.
			/// </summary>
			void Update();

			/// <summary>
			/// Update all brushes according to the ResourceResolver's current values.
			/// </summary>
			void UpdateResources();

			/// <summary>
			/// Reset all event or property subscriptions for the current instance and stops tracking any event previously set using Bind.
			/// </summary>
			void StopTracking();

			/// <summary>
			/// Invokes the specified <paramref name="name"/> x:Load extension delegate.
			/// </summary>
			void NotifyXLoad(string name);
		}

		private static Brush FindBrush(string key)
		{
			// Returns null both when the key is absent from the application resources and when the
			// entry found is not a Brush, so callers assign null rather than throw; a missing
			// theme key leaves the property unset-looking instead of failing setup.
			return Application.Current.Resources.TryGetValue(key, out var value) ? value as Brush : null;
		}

		private void SetUpTotalsDivider(UwpBorder border)
		{
			Grid.SetRow(border, 0);
			border.BorderBrush = FindBrush("DividerStrokeColorDefaultBrush");
		}

		private void SetUpResultsTotalsText(UwpTextBlock textBlock)
		{
			textBlock.Name = "ResultsTotalsText";
			// The Name string and the field must match, since lookups by name and direct field
			// access both reach this element.
			ResultsTotalsText = textBlock;
		}

		private void SetUpTotalsBar(UwpBorder border)
		{
			border.Name = "TotalsBar";
			TotalsBar = border;
			// Shares row 0 with the totals divider, so the two overlap in the same grid cell and
			// their draw order follows child order.
			Grid.SetRow(border, 0);
			border.Background = FindBrush("LayerFillColorDefaultBrush");
			border.BorderBrush = FindBrush("DividerStrokeColorDefaultBrush");
		}

		private void SetUpResultsCountText(UwpTextBlock textBlock)
		{
			textBlock.Name = "ResultsCountText";
			ResultsCountText = textBlock;
			// The secondary text brush keeps the results count muted against the bar's layer fill.
			textBlock.Foreground = FindBrush("TextFillColorSecondaryBrush");
		}

		private void SetUpResultsPager(PagingControl pager)
		{
			pager.Name = "ResultsPager";
			ResultsPager = pager;
			// Column 1 places the pager beside, not below, the totals text, which stays in column
			// 0 by default.
			Grid.SetColumn(pager, 1);
		}
	}
}
