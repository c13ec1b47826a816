using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Tenants.Enums;

namespace Galtaro.Shell.Services.Capabilities;

/// <summary>
/// Attached-property helpers that bind a XAML element's visibility (or enabled state) to the
/// current user's resolved <see cref="ICapabilityService"/>. Evaluation happens when the property
/// is set; when <see cref="ICapabilityService.CapabilitiesChanged"/> fires, every registered element
/// re-evaluates. If the capabilities are denied, they'll be collapsed from the UI or disabled.
/// </summary>
public static class CapabilityGate
{
    public static readonly DependencyProperty RequiresProperty =
        DependencyProperty.RegisterAttached(
            "Requires",
            typeof(CapabilityEnum?),
            typeof(CapabilityGate),
            new PropertyMetadata(null, OnRequiresChanged));

    public static readonly DependencyProperty DisablesIfMissingProperty =
        DependencyProperty.RegisterAttached(
            "DisablesIfMissing",
            typeof(CapabilityEnum?),
            typeof(CapabilityGate),
            new PropertyMetadata(null, OnDisablesIfMissingChanged));
        
    public static CapabilityEnum? GetRequires(DependencyObject obj)
        => (CapabilityEnum?)obj.GetValue(RequiresProperty);
    public static void SetRequires(DependencyObject obj, CapabilityEnum? value)
        => obj.SetValue(RequiresProperty, value);

    public static CapabilityEnum? GetDisablesIfMissing(DependencyObject obj) => (CapabilityEnum?)obj.GetValue(DisablesIfMissingProperty);
    
    public static void SetDisablesIfMissing(DependencyObject obj, CapabilityEnum? value)
        => obj.SetValue(DisablesIfMissingProperty, value);

    /// <summary>
    /// Weak keys let unloaded elements be collected without unregistering; each element keeps the
    /// dispatcher queue it was registered on.
    /// </summary>
    private static readonly ConditionalWeakTable<UIElement, DispatcherQueue> _elements = new();
    /// <summary>lock for the _elements table</summary>
    private static readonly object _lock = new();

    // The ICapabilityService instance may be re-resolved, so the event subscription
    // has to follow the CURRENT resolution, not the first one we saw. Otherwise we
    // stay subscribed to a stale instance whose event never fires again.
    private static ICapabilityService? _serviceWithHandler;

    /// <summary>
    /// Setting either property reregisters the element and evaluates both properties at once.
    /// </summary>
    private static void OnRequiresChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not UIElement el) return;
        var svc = EnsureRegistered(el);
        Apply(el, svc);
    }

    private static void OnDisablesIfMissingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not UIElement el) return;
        var svc = EnsureRegistered(el);
        Apply(el, svc);
    }
    
    private static ICapabilityService? EnsureRegistered(UIElement element)
    {
        var svc = ServiceLocator.GetService<ICapabilityService>();
        if (svc is null) return null;

        // Non-FrameworkElement elements fall back to the calling thread's queue.
        var queue = ((element as FrameworkElement)?.DispatcherQueue) ?? DispatcherQueue.GetForCurrentThread();
        if (queue is null)
        {
            // No dispatcher available — the element is evaluated once against the current
            // instance but not tracked for later changes.
            return svc;
        }

        lock (_lock)
        {
            // Removed first because ConditionalWeakTable.Add throws on a duplicate key; this
            // replaces the stored queue.
            if (_elements.TryGetValue(element, out _))
            {
                _elements.Remove(element);
            }
            _elements.Add(element, queue);

            // Only one service instance is subscribed at a time; the handler moves to the newest
            // resolution.
            if (!ReferenceEquals(_serviceWithHandler, svc))
            {
                if (_serviceWithHandler is not null) _serviceWithHandler.CapabilitiesChanged -= OnCapabilitiesChanged;
                svc.CapabilitiesChanged += OnCapabilitiesChanged;
                _serviceWithHandler = svc;
            }
        }

        return svc;
    }

    private static void OnCapabilitiesChanged(object? sender, EventArgs e)
    {
        // Uses the raising instance so re-evaluation reflects the service that changed.
        if (sender is not ICapabilityService svc) return;

        List<(UIElement Element, DispatcherQueue Queue)> snapshot;
        // Copied under the lock so Apply runs without holding it and registrations made meanwhile
        // don't disturb the loop.
        lock (_lock)
        {
            snapshot = new List<(UIElement, DispatcherQueue)>();
            foreach (var kv in _elements)
            {
                snapshot.Add((kv.Key, kv.Value));
            }
        }

        foreach (var (element, queue) in snapshot)
        {
            // Each element is updated on its own UI thread; TryEnqueue's result is ignored, so a
            // shut-down queue just skips the update.
            queue.TryEnqueue(() => Apply(element, svc));
        }
    }

    private static void Apply(UIElement element, ICapabilityService? svc)
    {
        var requires = GetRequires(element);
        if (requires is { } cap)
        {
            // A missing service counts as lacking the capability, so the element collapses.
            var has = svc?.HasCapability(cap) ?? false;
            element.Visibility = has ? Visibility.Visible : Visibility.Collapsed;
        }

        var disables = GetDisablesIfMissing(element);
        if (disables is { } cap2)
        {
            var has = svc?.HasCapability(cap2) ?? false;
            // Only Controls have IsEnabled; other elements ignore DisablesIfMissing.
            if (element is Control c)
            {
                c.IsEnabled = has;
            }
        }
    }
}
