/*
 * Builds the storyboard for a segmented item's "Selected" visual state in code and installs it on
 * that state. Apply adds five animations: two key-frame double animations on the pill (horizontal
 * scale to 4 and opacity to 1) and three zero-time object animations that set the root background
 * and both presenters' foreground from app resources. Each animation targets its part by name, and
 * also by direct reference when the element is given. Resources are read from
 * Application.Current.Resources while the storyboard is built, so a missing resource leaves a
 * value or key time unset instead of failing.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media.Animation;
using Windows.Foundation;

namespace CommunityToolkit.WinUI.Controls;

/// <summary>
/// Builds the storyboard of the "Selected" visual state of the <see cref="SegmentedItem"/> template.
/// </summary>
internal static class SegmentedItemSelectedState
{
    private const string PART_Pill = "PART_Pill";
    private const string PART_Root = "PART_Root";
    private const string PART_ContentPresenter = "PART_ContentPresenter";
    private const string PART_IconPresenter = "PART_IconPresenter";

    private const string ScaleAnimationDurationKey = "SegmentedItemScaleAnimationDuration";
    private const string BackgroundSelectedKey = "PivotItemBackgroundSelected";
    private const string ForegroundSelectedKey = "PivotItemForegroundSelected";

    /// <summary>
    /// Sets the storyboard of the given "Selected" visual state.
    /// </summary>
    /// <param name="selected">The visual state named "Selected" in the template.</param>
    /// <param name="pill">The template part named PART_Pill.</param>
    /// <param name="root">The template part named PART_Root.</param>
    /// <param name="contentPresenter">The template part named PART_ContentPresenter.</param>
    /// <param name="iconPresenter">The template part named PART_IconPresenter.</param>
    public static void Apply(
        VisualState selected,
        DependencyObject? pill,
        DependencyObject? root,
        DependencyObject? contentPresenter,
        DependencyObject? iconPresenter)
    {
        // A missing state means there is nothing to attach a storyboard to, so the call does
        // nothing.
        if (selected is null)
        {
            return;
        }

        // A fresh storyboard is built on every call and replaces whatever storyboard the state
        // held before.
        var storyboard = new Storyboard();

        // This property path goes through a CompositeTransform, so the pill's RenderTransform must
        // be one when the state runs.
        storyboard.Children.Add(CreateScaleAnimation(
            pill,
            PART_Pill,
            "(Microsoft.UI.Xaml:UIElement.RenderTransform).(Microsoft.UI.Xaml.Media:CompositeTransform.ScaleX)",
            4d));

        storyboard.Children.Add(CreateScaleAnimation(
            pill,
            PART_Pill,
            "Opacity",
            1d));

        storyboard.Children.Add(CreateResourceAnimation(
            root,
            PART_Root,
            "Background",
            BackgroundSelectedKey));

        storyboard.Children.Add(CreateResourceAnimation(
            contentPresenter,
            PART_ContentPresenter,
            "Foreground",
            ForegroundSelectedKey));

        storyboard.Children.Add(CreateResourceAnimation(
            iconPresenter,
            PART_IconPresenter,
            "Foreground",
            ForegroundSelectedKey));

        selected.Storyboard = storyboard;
    }

    private static DoubleAnimationUsingKeyFrames CreateScaleAnimation(
        DependencyObject? target,
        string targetName,
        string targetProperty,
        double value)
    {
        // The key spline's control points (0,0) and (0,1) shape how the value eases toward its
        // target within the key time.
        var keyFrame = new SplineDoubleKeyFrame
        {
            KeySpline = new KeySpline
            {
                ControlPoint1 = new Point(0, 0),
                ControlPoint2 = new Point(0, 1),
            },
            Value = value,
        };

        // The duration resource may be stored as a KeyTime or a TimeSpan; any other type, or no
        // resource, leaves the frame's default key time.
        if (TryGetResource(ScaleAnimationDurationKey, out var duration))
        {
            if (duration is KeyTime keyTime)
            {
                keyFrame.KeyTime = keyTime;
            }
            else if (duration is TimeSpan timeSpan)
            {
                keyFrame.KeyTime = KeyTime.FromTimeSpan(timeSpan);
            }
        }

        var animation = new DoubleAnimationUsingKeyFrames();
        animation.KeyFrames.Add(keyFrame);

        SetTarget(animation, target, targetName, targetProperty);

        return animation;
    }

    private static ObjectAnimationUsingKeyFrames CreateResourceAnimation(
        DependencyObject? target,
        string targetName,
        string targetProperty,
        string resourceKey)
    {
        // A zero key time applies the resource value as soon as the state is entered, with no
        // transition.
        var keyFrame = new DiscreteObjectKeyFrame
        {
            KeyTime = KeyTime.FromTimeSpan(TimeSpan.Zero),
        };

        // If the resource is not found, Value stays unset.
        if (TryGetResource(resourceKey, out var value))
        {
            keyFrame.Value = value;
        }

        var animation = new ObjectAnimationUsingKeyFrames();
        animation.KeyFrames.Add(keyFrame);

        SetTarget(animation, target, targetName, targetProperty);

        return animation;
    }

    private static void SetTarget(
        Timeline animation,
        DependencyObject? target,
        string targetName,
        string targetProperty)
    {
        // The name is always set, so the part can still be resolved from the template when no
        // element was passed in.
        Storyboard.SetTargetName(animation, targetName);
        if (target is not null)
        {
            Storyboard.SetTarget(animation, target);
        }
        Storyboard.SetTargetProperty(animation, targetProperty);
    }

    /// <summary>
    /// Returns false, with value null, when there is no current application or it has no resource
    /// dictionary.
    /// </summary>
    private static bool TryGetResource(string key, out object? value)
    {
        value = null;

        var resources = Application.Current?.Resources;
        if (resources is null)
        {
            return false;
        }

        return resources.TryGetValue(key, out value);
    }
}
