using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Galtaro.Shell.Services.Corkboard;

namespace Galtaro.Shell.Presentation.Shared;

/// <summary>
/// Tracks which pinnable record — browse grid or detail — is on screen. Sources
/// register through Watch, which fires on load, unload and visibility changes so the
/// corkboard stays current without each view being instrumented at every mutation site.
/// </summary>
public static class PinnableRecords
{
    /// <summary>Raised whenever the set of live sources — or any of their visibility — changes.</summary>
    public static event Action? Changed;
    
    /// <summary>
    /// Re-evaluate the corkboard's availability.
    /// </summary>
    public static void NotifyChanged()
    {
        Changed?.Invoke();
    }

    /// <summary>
    /// Watch a pinnable source, firing Changed when its element is loaded, unloaded, or
    /// changes visibility. Collapsing does NOT raise Loaded/Unloaded, so Visibility is
    /// watched explicitly.
    /// </summary>
    /// <param name="source">The source's element.</param>
    public static void Watch(FrameworkElement source)
    {
        // Each call adds new handlers that are never removed, so a source should be watched once.
        source.Loaded += (_, _) => NotifyChanged();
        source.Unloaded += (_, _) => NotifyChanged();

        // Collapsing raises neither Loaded nor Unloaded, so visibility needs its own callback.
        source.RegisterPropertyChangedCallback(
            UIElement.VisibilityProperty,
            (_, _) => NotifyChanged());
    }
    
    /// <summary>
    /// Find the active pin target: the deepest visible, non-empty pinnable source.
    /// </summary>
    /// <param name="root">The shell window root.</param>
    /// <returns>The deepest target.</returns>
    public static CorkboardPinTarget? FindActive(UIElement root)
    {
        CorkboardPinTarget? best = null;
        var bestDepth = -1;

        var stack = new Stack<(DependencyObject Element, int Depth)>();
        stack.Push((root, 0));
        while (stack.Count > 0)
        {
            var (element, depth) = stack.Pop();
            // A collapsed element hides its whole subtree, so its children are skipped too.
            if (element is UIElement ui && ui.Visibility != Visibility.Visible)
            {
                continue;
            }

            // Strictly deeper wins: among sources at equal depth, the first one popped is kept.
            if ((element is IPinnableRecordSource source && depth > bestDepth) == true
                && (ReferenceEquals(element, root)
                    || (element is not FrameworkElement f || (f.ActualWidth > 0 && f.ActualHeight > 0)))
                && source.PinTarget is { } target)
            {
                best = target;
                bestDepth = depth;
            }

            // Pushed in reverse so children are popped in tree order.
            for (var i = VisualTreeHelper.GetChildrenCount(element) - 1; i >= 0; i--)
            {
                stack.Push((VisualTreeHelper.GetChild(element, i), depth + 1));
            }
        }
        
        return best;
    }
}
