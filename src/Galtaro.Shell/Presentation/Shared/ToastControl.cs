/*
 * Shows a message in ToastBorder and animates the border's opacity through one keyframe
 * storyboard: it fades in over 150 ms, holds at full opacity for 1800 ms, then fades out over 400
 * ms, for 2350 ms in total. Show cancels any storyboard still running before it builds a new one.
 * OnStoryboardCompleted collapses the border only when the storyboard that finished is still the
 * one held in _storyboard, so a superseded sequence cannot hide a newer toast.
 */
#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace Galtaro.Shell.Presentation.Shared
{
    public sealed partial class ToastControl : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        /// <summary>
        /// Durations are added together to give absolute keyframe times of 0, 150, 1950 and 2350
        /// ms.
        /// </summary>
        private const double FadeInMs = 150;
        private const double HoldMs = 1800;
        private const double FadeOutMs = 400;

        /// <summary>
        /// Holds the sequence currently playing and is null when no toast is shown;
        /// OnStoryboardCompleted compares against it by reference.
        /// </summary>
        private global::Microsoft.UI.Xaml.Media.Animation.Storyboard? _storyboard;

        public ToastControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Displays a message at the bottom center of the host and fades it out after a brief hold.
        /// Repeated calls while a toast is visible restart the sequence with the new message.
        /// </summary>
        public void Show(string message)
        {
            if (_storyboard is not null)
            {
                // The handler is detached before Stop so the old storyboard cannot later collapse
                // the toast that is about to be shown.
                _storyboard.Completed -= OnStoryboardCompleted;
                _storyboard.Stop();
                _storyboard = null;
            }

            ToastText.Text = message;
            // Opacity is reset before the border becomes visible, so it never shows at full
            // opacity from an earlier run before the first frame.
            ToastBorder.Opacity = 0;
            ToastBorder.Visibility = global::Microsoft.UI.Xaml.Visibility.Visible;

            var animation = new global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames();
            global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(
                animation,
                ToastBorder);
            global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(
                animation,
                "Opacity");

            animation.KeyFrames.Add(new global::Microsoft.UI.Xaml.Media.Animation.LinearDoubleKeyFrame
            {
                KeyTime = global::Microsoft.UI.Xaml.Media.Animation.KeyTime.FromTimeSpan(
                    TimeSpan.Zero),
                Value = 0
            });
            animation.KeyFrames.Add(new global::Microsoft.UI.Xaml.Media.Animation.LinearDoubleKeyFrame
            {
                KeyTime = global::Microsoft.UI.Xaml.Media.Animation.KeyTime.FromTimeSpan(
                    TimeSpan.FromMilliseconds(FadeInMs)),
                Value = 1
            });
            // This frame has the same value as the one before it, so opacity stays at 1 for
            // HoldMs.
            animation.KeyFrames.Add(new global::Microsoft.UI.Xaml.Media.Animation.LinearDoubleKeyFrame
            {
                KeyTime = global::Microsoft.UI.Xaml.Media.Animation.KeyTime.FromTimeSpan(
                    TimeSpan.FromMilliseconds(FadeInMs + HoldMs)),
                Value = 1
            });
            animation.KeyFrames.Add(new global::Microsoft.UI.Xaml.Media.Animation.LinearDoubleKeyFrame
            {
                KeyTime = global::Microsoft.UI.Xaml.Media.Animation.KeyTime.FromTimeSpan(
                    TimeSpan.FromMilliseconds(FadeInMs + HoldMs + FadeOutMs)),
                Value = 0
            });

            var storyboard = new global::Microsoft.UI.Xaml.Media.Animation.Storyboard();
            storyboard.Children.Add(animation);
            storyboard.Completed += OnStoryboardCompleted;

            _storyboard = storyboard;
            storyboard.Begin();
        }

        private void OnStoryboardCompleted(object? sender, object e)
        {
            // A Completed event from any storyboard other than the current one is ignored.
            if (!ReferenceEquals(sender, _storyboard))
            {
                return;
            }

            // Collapsed takes the finished toast out of layout entirely, which opacity 0 alone
            // would not do.
            ToastBorder.Visibility = global::Microsoft.UI.Xaml.Visibility.Collapsed;
            _storyboard = null;
        }
    }
}
