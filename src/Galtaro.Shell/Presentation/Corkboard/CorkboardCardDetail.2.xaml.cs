/*
 * Builds a DoubleAnimation from the batch's shared duration and easing and adds it to the batch's
 * storyboard, so several properties animate under one timeline.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Shapes;
using Galtaro.Components.Primitives;

namespace Galtaro.Shell.Presentation.Corkboard;

public sealed partial class CorkboardCardDetail : UserControl
{
    private static void AddDoubleAnimation(DependencyObject target, string property, double from, double to, ref AnimationBatch a)
    {
        var anim = new DoubleAnimation { From = from, To = to, Duration = a.duration, EasingFunction = a.ease};
        // The storyboard needs the target and property path set before it begins, or this
        // animation has nothing to drive.
        Storyboard.SetTarget(anim, target);
        Storyboard.SetTargetProperty(anim, property);
        a.story.Children.Add(anim);
    }
}
