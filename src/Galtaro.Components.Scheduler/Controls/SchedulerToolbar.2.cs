/*
 * Creates a flat toggle-button style whose border brush comes from application resources. It also
 * places the toolbar's parts in a two-column grid, stores the trailing presenter and previous
 * button in properties, and hooks the button's click handler.
 */
namespace Galtaro.Components.Scheduler.Controls;


using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;

/// <summary>SchedulerToolbar.xaml の相互作用ロジック</summary>
public sealed partial class SchedulerToolbar : UserControl
{
  private const string DividerBrushKey = "DividerStrokeColorDefaultBrush";

  private static Style CreateToggleButtonStyle()
  {
    var style = new Style
    {
      TargetType = typeof(ToggleButton)
    };
    style.Setters.Add(new Setter(Control.CornerRadiusProperty, new CornerRadius(0d)));
    style.Setters.Add(new Setter(Control.BorderThicknessProperty, new Thickness(1d, 0d, 0d, 0d)));
    // If the key is missing or no application exists, ResolveResource returns null and this setter
    // gets a null brush.
    style.Setters.Add(new Setter(Control.BorderBrushProperty, ResolveResource(DividerBrushKey)));
    style.Setters.Add(new Setter(Control.BackgroundProperty, new SolidColorBrush(Colors.Transparent)));
    style.Setters.Add(new Setter(Control.PaddingProperty, new Thickness(14d, 5d, 14d, 6d)));
    // Setting the minimum width to zero removes any minimum, so width comes from content and
    // padding.
    style.Setters.Add(new Setter(FrameworkElement.MinWidthProperty, 0d));
    style.Setters.Add(new Setter(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Stretch));
    return style;
  }

  private static object ResolveResource(string key)
  {
    var resources = Application.Current?.Resources;
    // Application.Current may be null, so the lookup falls back to null instead of throwing.
    if (resources != null && resources.TryGetValue(key, out var value))
    {
      return value;
    }
    return null;
  }

  private static void InitializeLeadingGrid(Grid grid)
  {
    Grid.SetColumn(grid, 0);
  }

  private void InitializeTrailingContentPresenter(ContentPresenter presenter)
  {
    TrailingContentPresenter = presenter;
    Grid.SetColumn(presenter, 1);
  }

  private void InitializePrevButton(Button button)
  {
    PrevButton = button;
    // The handler is added once for each call, so calling this twice would raise the click handler
    // twice.
    button.Click += PrevButton_Click;
  }
}
