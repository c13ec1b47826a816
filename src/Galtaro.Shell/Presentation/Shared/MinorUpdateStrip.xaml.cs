using Uno.Extensions.Navigation.UI;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Shared;

/// <summary>
/// Shows a minor update that is being staged silently in the background:
/// a slim strip with a progress bar (0..100%) while it downloads and an
/// indeterminate bar while it is being prepared. A tool tip describes the
/// current state.
/// </summary>
public sealed partial class MinorUpdateStrip : UserControl
{
    /// <summary>The update coordinator, resolved from the service provider.</summary>
    private readonly IUpdateCoordinator _updates;

    /// <summary>The UI thread's queue.</summary>
    private readonly DispatcherQueue _dispatcher;

    /// <summary>Has the subscription and initial render run?</summary>
    private bool _subscribed;

    /// <summary>Constructor.</summary>
    public MinorUpdateStrip()
    {
        this.InitializeComponent();

        // Prefer the region's service provider; fall back to the global locator.
        var provider = this.GetServiceProvider() ?? ServiceLocator.ServiceProvider;
        _updates = provider.GetRequiredService<IUpdateCoordinator>();

        // Resolved on the UI thread (this ctor runs there).
        _dispatcher = DispatcherQueue.GetForCurrentThread();

        // Subscribe only while loaded, so the handler is released when the
        // strip leaves the visual tree.
        Loaded += (_, _) => Subscribe();
        Unloaded += (_, _) => Unsubscribe();
    }

    /// <summary>Subscribes to update-state changes and renders the current state.</summary>
    private void Subscribe()
    {
        // Loaded can fire again after the strip is re-added to the tree; the flag keeps a second
        // Loaded from attaching the handler twice.
        if (_subscribed)
        {
            return;
        }

        // Set before attaching, so a Changed event raised during Render sees the subscription as
        // active.
        _subscribed = true;
        _updates.Changed += OnStateChanged;
        // Renders once right away, because Changed only reports later transitions and the state
        // may already be Downloading.
        Render();
    }

    /// <summary>Unsubscribes from update-state changes.</summary>
    private void Unsubscribe()
    {
        if (!_subscribed)
        {
            return;
        }

        // Paired with the guard above so an Unloaded without a prior Loaded doesn't detach a
        // handler that was never attached.
        _subscribed = false;
        _updates.Changed -= OnStateChanged;
    }

    /// <summary>
    /// Changed handler — may fire on a thread-pool thread, so the render is
    /// marshalled onto the UI thread.
    /// </summary>
    private void OnStateChanged(object? sender, EventArgs e)
    {
        _dispatcher.TryEnqueue(Render);
    }

    /// <summary>
    /// Render the current state into the progress bar: value mode while
    /// downloading, indeterminate while being prepared, hidden otherwise.
    /// </summary>
    private void Render()
    {
        // The strip shows only for Downloading; preparation is a phase inside it, read from
        // IsPreparing below.
        var visible = _updates.MinorIndicator == MinorUpdateIndicator.Downloading;
        Strip.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;

        // When hidden, the bar and tool tip keep their last values and are refreshed on the next
        // visible render.
        if (visible == false)
        {
            return;
        }

        Progress.IsIndeterminate = _updates.IsPreparing;
        Progress.Value = _updates.Progress;
        ToolTipService.SetToolTip(
            Strip,
            _updates.IsPreparing
                ? "A minor update is downloaded and being prepared. Keep working."
                : $"A minor update is downloading in the background ({_updates.Progress}%). Keep working.");
    }
}
