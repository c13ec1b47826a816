using System;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;

namespace Galtaro.Shell.Helpers;

/// <summary>
/// Moves focus into a ContentDialog's content once the dialog has actually opened.
/// </summary>
public static class EditorFocus
{
    /// <summary>
    /// When the dialog opens, focuses the control returned by <paramref name="pick"/>, one dispatcher
    /// tick later so the visual tree is live. Keyboard openers get keyboard focus, others programmatic
    /// focus. If the control itself takes no focus, its first focusable descendant gets it. A picked
    /// ComboBox has its drop-down opened unless the dialog was opened from the keyboard. A null pick
    /// is a silent no-op. <paramref name="then"/> runs afterwards with the picked control.
    /// </summary>
    public static void FocusWhenOpened(ContentDialog dialog,
        Func<Control?> pick, Action<Control>? then = null, bool keyboardEntry = false)
    {
        void OpenedOnce(ContentDialog sender, ContentDialogOpenedEventArgs args)
        {
            // Unsubscribing first makes the handler run for the first opening only, even if the
            // dialog is shown again.
            sender.Opened -= OpenedOnce;
            var target = pick();
            if (target is null) return;
            // Focus is deferred one dispatcher tick because focusing during Opened can fail before
            // the content is laid out.
            _ = sender.DispatcherQueue.TryEnqueue(DispatcherQueuePriority.Normal, () =>
            {
                var state = keyboardEntry ? FocusState.Keyboard : FocusState.Programmatic;
                var focused = target.Focus(state);
                // Falls back to the first focusable descendant when the target itself declines
                // focus, such as a container control.
                if (!focused && FocusManager.FindFirstFocusableElement(target) is Control descendant)
                    _ = descendant.Focus(state);
                // The drop-down is not opened for keyboard entry, so the keyboard user keeps
                // control of the closed box.
                if (target is ComboBox combo && !keyboardEntry)
                    combo.IsDropDownOpen = true;
                then?.Invoke(target);
            });
        }

        dialog.Opened += OpenedOnce;
    }
}
