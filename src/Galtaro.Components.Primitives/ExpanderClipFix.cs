/*
 * An attached boolean property that, once set to true on an Expander, keeps the Clip of the
 * template part named "ExpanderContentClip" equal to that Border's current size. Apply subscribes
 * to the expander's Loaded and SizeChanged events, and each one calls Refresh. Refresh finds the
 * Border in the visual tree, hooks its SizeChanged, and queues a low-priority clip update. Each
 * Border resize sets the clip at once from the new size, then again once the queued update reads
 * ActualWidth and ActualHeight.
 */
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Windows.Foundation;

namespace Galtaro.Components.Primitives
{
    public static class ExpanderClipFix
    {
        public static readonly DependencyProperty IsEnabledProperty =
            DependencyProperty.RegisterAttached(
                "IsEnabled",
                typeof(bool),
                typeof(ExpanderClipFix),
                new PropertyMetadata(false, (d, e) =>
                {
                    // Only a change to true does anything here; setting false, or attaching the
                    // property to something that is not an Expander, has no effect.
                    if (d is Expander expander && e.NewValue is bool enabled && enabled)
                    {
                        Apply(expander);
                    }
                }));

        public static bool GetIsEnabled(DependencyObject obj)
            => (bool)obj.GetValue(IsEnabledProperty);

        public static void SetIsEnabled(DependencyObject obj, bool value)
            => obj.SetValue(IsEnabledProperty, value);

        public static void Apply(Expander expander)
        {
            // The handlers are static, so removing before adding keeps exactly one subscription
            // even when Apply runs several times on the same expander.
            expander.SizeChanged -= OnExpanderSizeChanged;
            expander.SizeChanged += OnExpanderSizeChanged;

            expander.Loaded -= OnExpanderLoaded;
            expander.Loaded += OnExpanderLoaded;

            // If the template is not applied yet, Refresh finds no Border and returns; the later
            // Loaded or SizeChanged events try again.
            Refresh(expander);
        }

        private static void OnExpanderLoaded(object sender, RoutedEventArgs e)
        {
            Refresh((Expander)sender);
        }

        private static void OnExpanderSizeChanged(object sender, SizeChangedEventArgs e)
        {
            Refresh((Expander)sender);
        }

        private static void Refresh(Expander expander)
        {
            if (FindByName(expander, "ExpanderContentClip") is not Border border)
            {
                return;
            }

            // The same remove-then-add step stops repeated Refresh calls from stacking handlers on
            // the Border.
            border.SizeChanged -= OnClipSizeChanged;
            border.SizeChanged += OnClipSizeChanged;

            ResetClipLater(border);
        }

        private static void OnClipSizeChanged(object sender, SizeChangedEventArgs args)
        {
            if (sender is not Border border)
            {
                return;
            }

            // The clip is applied at once from NewSize, and the queued reset below applies it
            // again from the final actual size.
            SetClip(border, args.NewSize);
            ResetClipLater(border);
        }

        private static void ResetClipLater(Border border)
        {
            // If the Border has no DispatcherQueue, nothing is queued. Low priority lets queued
            // work of higher priority run first.
            border.DispatcherQueue?.TryEnqueue(DispatcherQueuePriority.Low, () =>
            {
                SetClip(border, new Size(border.ActualWidth, border.ActualHeight));
            });
        }

        private static void SetClip(Border border, Size size)
        {
            // The clip is skipped only when both sides are zero or less, so a 0×40 size still sets
            // a zero-width clip.
            if (size.Width <= 0 && size.Height <= 0)
            {
                return;
            }

            border.Clip = new RectangleGeometry
            {
                Rect = new Windows.Foundation.Rect(new Point(0, 0), size),
            };
        }

        /// <summary>
        /// A depth-first, pre-order search that returns the first element with the given Name, or
        /// null if none matches.
        /// </summary>
        private static FrameworkElement FindByName(DependencyObject root, string name)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(root); i++)
            {
                var child = VisualTreeHelper.GetChild(root, i);

                if (child is FrameworkElement fe && fe.Name == name)
                {
                    return fe;
                }

                var found = FindByName(child, name);

                if (found is not null)
                {
                    return found;
                }
            }

            return null;
        }
    }
}
