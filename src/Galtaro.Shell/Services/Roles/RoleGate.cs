/*
 * Shows, hides, enables or disables XAML elements by role name, and refreshes them when the role
 * service reports a change. Setting either attached property records the element and its
 * dispatcher queue in a weak table and subscribes once to RolesChanged. The change handler then
 * queues Apply for every tracked element on that element's own queue.
 */
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Galtaro.Shell.Services.Roles;

/// <summary>
/// Attached properties for view-driven role gating. Mirrors PermissionGate.
/// </summary>
public static class RoleGate {
    /// <summary>
    /// Holds a role name; when it is set and non-empty, Apply collapses the element unless the
    /// session has that role.
    /// </summary>
    public static readonly DependencyProperty RequiresProperty = DependencyProperty.RegisterAttached("Requires",
        typeof(string),
        typeof(RoleGate),
        new PropertyMetadata(null, OnRequiresChanged));

    /// <summary>
    /// Holds a role name; when it is set and non-empty, Apply disables a Control unless the session
    /// has that role, and leaves its visibility alone.
    /// </summary>
    public static readonly DependencyProperty DisablesIfMissingProperty = DependencyProperty.RegisterAttached("DisablesIfMissing",
        typeof(string),
        typeof(RoleGate),
        new PropertyMetadata(null, OnDisablesIfMissingChanged));

    /// <summary>Gets the Requires.</summary>
    /// <param name="obj">The obj.</param>
    public static string GetRequires(DependencyObject obj) => (string)obj.GetValue(RequiresProperty);
    /// <summary>Sets the Requires.</summary>
    /// <param name="obj">The obj.</param>
    /// <param name="value">The value.</param>
    public static void SetRequires(DependencyObject obj, string? value) => obj.SetValue(RequiresProperty, value!);

    /// <summary>Gets the DisablesIfMissing.</summary>
    /// <param name="obj">The obj.</param>
    public static string GetDisablesIfMissing(DependencyObject obj) => (string)obj.GetValue(DisablesIfMissingProperty);
    /// <summary>Sets the DisablesIfMissing.</summary>
    /// <param name="obj">The obj.</param>
    /// <param name="value">The value.</param>
    public static void SetDisablesIfMissing(DependencyObject obj, string? value) => obj.SetValue(DisablesIfMissingProperty, value!);

    static void OnRequiresChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
        if (d is not UIElement element) return;
        var svc = EnsureRegistered(element);
        Apply(element, svc);
    }

    static void OnDisablesIfMissingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
        if (d is not UIElement element) return;
        var svc = EnsureRegistered(element);
        Apply(element, svc);
    }

    /// <summary>Ensures the Registered.</summary>
    /// <param name="element">The element.</param>
    static IRoleService? EnsureRegistered(UIElement element) {
        var svc = ServiceLocator.GetService<IRoleService>();
        if (svc is null) return null;

        // Elements that are not FrameworkElements fall back to the queue of the current thread.
        var dq = (element as FrameworkElement)?.DispatcherQueue
            ?? DispatcherQueue.GetForCurrentThread();
        // Without a queue the element is not tracked, so it is updated only when its property is
        // set and not on later role changes.
        if (dq is null) return svc;

        lock (_lock) {
            // ConditionalWeakTable.Add throws for a key that is already present, so a re-bound
            // element's old entry is removed first.
            if (_elements.TryGetValue(element, out var _)) _elements.Remove(element);
            _elements.Add(element, dq);

            // Only one service instance holds the handler at a time; if the locator returns a
            // different instance, the handler moves from the old one to the new one.
            if (!ReferenceEquals(_serviceWithHandler, svc)) {
                if (_serviceWithHandler is not null)
                    _serviceWithHandler.RolesChanged -= OnRolesChanged;
                svc.RolesChanged += OnRolesChanged;
                _serviceWithHandler = svc;
            }
        }
        return svc;
    }

    static IRoleService? _serviceWithHandler;

    static void OnRolesChanged(object? sender, EventArgs e) {
        if (sender is not IRoleService svc) return;

        List<(UIElement el, DispatcherQueue dq)> snapshot;
        // The table is copied under the lock and the work is queued outside it, so Apply runs on
        // each element's own UI thread.
        lock (_lock) {
            snapshot = [];
            foreach (var kv in _elements)
                snapshot.Add((kv.Key, kv.Value));
        }
        foreach (var (element, dq) in snapshot)
            dq.TryEnqueue(() => Apply(element, svc));
    }

    /// <summary>
    /// With no role service, has is false, so gated elements end up collapsed or disabled.
    /// </summary>
    static void Apply(UIElement element, IRoleService? svc) {
        var required = GetRequires(element);
        if (!string.IsNullOrEmpty(required)) {
            var has = svc?.HasRole(required) == true;
            element.Visibility = has ? Visibility.Visible : Visibility.Collapsed;
        }

        var disabledRole = GetDisablesIfMissing(element);
        if (!string.IsNullOrEmpty(disabledRole)) {
            if (element is Control control) {
                var has = svc?.HasRole(disabledRole) == true;
                control.IsEnabled = has;
            }
        }
    }

    // Tracks element → DispatcherQueue so the RolesChanged handler
    // can re-apply visibility on the correct UI thread. Weak keys
    // so dead UI doesn't leak.
    static readonly ConditionalWeakTable<UIElement, DispatcherQueue> _elements = new ConditionalWeakTable<UIElement, DispatcherQueue>();
    static readonly object _lock = new();
}
