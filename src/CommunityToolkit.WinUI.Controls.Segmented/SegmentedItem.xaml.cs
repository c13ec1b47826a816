/*
 * Builds the Pressed visual state in code as a storyboard of five keyframe animations. Two of them
 * shrink PART_Hover on both axes, and three swap in the pressed brushes for the hover background
 * and for the content and icon foregrounds. Each resource, including the scale duration, is looked
 * up first in the given dictionary and then in the application resources. A key found in neither
 * place leaves that keyframe's property unset instead of throwing.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media.Animation;
using Point = Windows.Foundation.Point;

namespace CommunityToolkit.WinUI.Controls;

/// <summary>
/// Builds the visual states of the <see cref="SegmentedItem"/> template.
/// </summary>
internal static partial class SegmentedItemVisualStates
{
    /// <summary>
    /// Creates the "Pressed" visual state: the hover part shrinks slightly and
    /// the background, content and icon take the pressed theme brushes.
    /// </summary>
    /// <param name="resources">The dictionary the theme resources are looked up in.</param>
    internal static VisualState CreatePressedState(ResourceDictionary resources)
    {
        var storyboard = new Storyboard();

        // ScaleX and ScaleY each get their own animation, and both paths assume PART_Hover's
        // RenderTransform is a CompositeTransform.
        storyboard.Children.Add(CreateScaleAnimation(resources, "(UIElement.RenderTransform).(CompositeTransform.ScaleX)"));
        storyboard.Children.Add(CreateScaleAnimation(resources, "(UIElement.RenderTransform).(CompositeTransform.ScaleY)"));
        storyboard.Children.Add(CreateResourceAnimation(resources, "PART_Hover", "Background", "SegmentedItemBackgroundPressed"));
        storyboard.Children.Add(CreateResourceAnimation(resources, "PART_ContentPresenter", "Foreground", "SegmentedItemForegroundPressed"));
        storyboard.Children.Add(CreateResourceAnimation(resources, "PART_IconPresenter", "Foreground", "SegmentedItemForegroundPressed"));

        var state = new VisualState
        {
            Storyboard = storyboard,
        };
        // The x:Name is the value that a state change to "Pressed" is matched against.
        Uno.UI.Helpers.MarkupHelper.SetXName(state, "Pressed");
        return state;
    }

    private static Timeline CreateScaleAnimation(ResourceDictionary resources, string targetProperty)
    {
        // Both scale animations end at 0.96, which shrinks the hover part to 96% of its size along
        // the spline curve.
        var keyFrame = new SplineDoubleKeyFrame
        {
            KeySpline = new KeySpline
            {
                ControlPoint1 = new Point(0, 0),
                ControlPoint2 = new Point(0, 1),
            },
            Value = 0.96,
        };

        // The duration resource may be stored as a KeyTime or as a TimeSpan. Any other type, or a
        // missing key, leaves KeyTime unassigned.
        if (TryGetResource(resources, "SegmentedItemScaleAnimationDuration", out var duration))
        {
            if (duration is KeyTime keyTime)
            {
                keyFrame.KeyTime = keyTime;
            }
            else if (duration is System.TimeSpan timeSpan)
            {
                keyFrame.KeyTime = KeyTime.FromTimeSpan(timeSpan);
            }
        }

        var animation = new DoubleAnimationUsingKeyFrames();
        animation.KeyFrames.Add(keyFrame);
        Storyboard.SetTargetName(animation, "PART_Hover");
        Storyboard.SetTargetProperty(animation, targetProperty);
        return animation;
    }

    private static Timeline CreateResourceAnimation(ResourceDictionary resources, string targetName, string targetProperty, string resourceKey)
    {
        // A zero KeyTime applies the brush the moment the state begins, with no interpolation.
        var keyFrame = new DiscreteObjectKeyFrame
        {
            KeyTime = KeyTime.FromTimeSpan(System.TimeSpan.Zero),
        };

        if (TryGetResource(resources, resourceKey, out var value))
        {
            keyFrame.Value = value;
        }

        var animation = new ObjectAnimationUsingKeyFrames();
        animation.KeyFrames.Add(keyFrame);
        Storyboard.SetTargetName(animation, targetName);
        Storyboard.SetTargetProperty(animation, targetProperty);
        return animation;
    }

    private static bool TryGetResource(ResourceDictionary resources, string key, out object value)
    {
        // A null local dictionary falls through to the application resources, and a local match
        // takes precedence over an application one.
        if (resources != null && resources.TryGetValue(key, out value))
        {
            return true;
        }

        if (Application.Current?.Resources is ResourceDictionary appResources && appResources.TryGetValue(key, out value))
        {
            return true;
        }

        value = null;
        return false;
    }
}
