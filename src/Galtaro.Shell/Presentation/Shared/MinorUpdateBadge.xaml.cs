using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation.UI;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Shared;

/// <summary>
/// Corner badge shown when a minor update is ready, with a flyout offering
/// restart-now, what's-new, and dismiss. The coordinator decides whether the
/// badge is shown; this control only renders its state.
/// </summary>
public sealed partial class MinorUpdateBadge : UserControl
{
    private readonly IUpdateCoordinator _updates;
    private readonly IWhatsNewService _whatsNew;
    private readonly DispatcherQueue _dispatcher;
    private bool _subscribed;
    private static string ApplyText => "Restart Now";

    public MinorUpdateBadge()
    {
        InitializeComponent();
        // Falls back to the global provider when the control is not yet inside a navigation
        // region.
        var services = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;
        _updates = services.GetRequiredService<IUpdateCoordinator>();
        _whatsNew = services.GetRequiredService<IWhatsNewService>();
        _dispatcher = DispatcherQueue.GetForCurrentThread();
        ApplyItem.Text = ApplyText;

        Loaded += (_, _) => Subscribe();
        Unloaded += (_, _) => Unsubscribe();
    }

    private void Subscribe()
    {
        // Loaded can fire more than once for the same instance, such as after re-parenting, so the
        // flag keeps handlers from being attached twice.
        if (_subscribed)
        {
            return;
        }
        _subscribed = true;
        _updates.Changed += OnStateChanged;
        _whatsNew.Changed += OnStateChanged;
        // Renders right away because state may have changed while the control was unloaded and no
        // event was received.
        Render();
    }


    /// <summary>
    /// Detaching on Unloaded keeps the long-lived services from holding this control alive and
    /// rendering into a detached tree.
    /// </summary>
    private void Unsubscribe()
    {
        if (!_subscribed)
        {
            return;
        }
        _subscribed = false;
        _updates.Changed -= OnStateChanged;
        _whatsNew.Changed -= OnStateChanged;
    }

    /// <summary>
    /// Coordinator and what's-new events may be raised off the UI thread, so rendering is
    /// marshalled through the dispatcher captured at construction; a false return from TryEnqueue
    /// is ignored.
    /// </summary>
    private void OnStateChanged(object? sender, EventArgs e) => _dispatcher.TryEnqueue(Render);

    private void Render()
    {
        BadgeButton.Visibility = _updates.MinorIndicator == MinorUpdateIndicator.Ready
            ? Visibility.Visible
            : Visibility.Collapsed;

        // Offered only when there are pending notes that can be shown now.
        var hasPending = _whatsNew.PendingItemCount > 0;
        WhatsNewItem.Visibility = hasPending && _whatsNew.CanShowPending
            ? Visibility.Visible
            : Visibility.Collapsed;
    }

    /// <summary>
    /// async void is required by the Click signature, so every failure must be caught here or it
    /// would crash the app.
    /// </summary>
    private async void ApplyItem_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            await _updates.ApplyAsync();
        }
        catch (Exception ex)
        {
            // Don't let the Updater launching / the app restarting affect the UI; just log.
            var factory = ServiceLocator.GetService<ILoggerFactory>();
            // Logging is skipped when no logger factory is registered.
            if (factory is not null)
            {
                factory.CreateLogger<MinorUpdateBadge>().LogWarning(ex, "MinorUpdateBadge: applying the update failed.");
            }
        }
    }

    private void WhatsNewItem_Click(object sender, RoutedEventArgs e) => _whatsNew.RequestShowPending();

    private void DismissItem_Click(object sender, RoutedEventArgs e) => _updates.DismissMinorIndicator();
}
