using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Galtaro.Data.Dto.Security;

namespace Galtaro.Shell.Services.Permissions;

/// <summary>
/// Attached properties for view-driven permission gating. Bind
/// shell:PermissionGate.Requires on any XAML element to hide it
/// (Visibility=Collapsed) when the session lacks the permission.
/// </summary>
public static class PermissionGate {
    /// <summary>
    /// Null means no gate; when a permission is set, the element collapses unless HasPermission is
    /// true, and admins pass every check.
    /// </summary>
    public static readonly DependencyProperty RequiresProperty = DependencyProperty.RegisterAttached("Requires",
        typeof(PermissionEnum?),
        typeof(PermissionGate),
        new PropertyMetadata(null, OnRequiresChanged));

    /// <summary>
    /// Only Control instances get IsEnabled toggled; any other element type ignores this value.
    /// </summary>
    public static readonly DependencyProperty DisablesIfMissingProperty = DependencyProperty.RegisterAttached("DisablesIfMissing",
        typeof(PermissionEnum?),
        typeof(PermissionGate),
        new PropertyMetadata(null, OnDisablesIfMissingChanged));

    /// <summary>Gets the Requires.</summary>
    /// <param name="obj">The obj.</param>
    public static PermissionEnum? GetRequires(DependencyObject obj) => (PermissionEnum?)obj.GetValue(RequiresProperty);
    /// <summary>Sets the Requires.</summary>
    /// <param name="obj">The obj.</param>
    /// <param name="value">The value.</param>
    public static void SetRequires(DependencyObject obj, PermissionEnum? value) => obj.SetValue(RequiresProperty, value);

    /// <summary>Controls whether a control is enabled when the permission is absent, rather than hidden.</summary>
    /// <param name="obj">The obj.</param>
    public static PermissionEnum? GetDisablesIfMissing(DependencyObject obj) => (PermissionEnum?)obj.GetValue(DisablesIfMissingProperty);
    /// <summary>Sets the DisablesIfMissing.</summary>
    /// <param name="obj">The obj.</param>
    /// <param name="value">The value.</param>
    public static void SetDisablesIfMissing(DependencyObject obj, PermissionEnum? value) => obj.SetValue(DisablesIfMissingProperty, value);

    static void OnRequiresChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
        if (d is not UIElement element) {
            return;
        }

        // Registering before Apply ensures a permission change that arrives later still refreshes
        // this element.
        var svc = EnsureRegistered(element);
        Apply(element, svc);
    }

    static void OnDisablesIfMissingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
        if (d is not UIElement element) {
            return;
        }

        var svc = EnsureRegistered(element);
        Apply(element, svc);
    }

    /// <summary>Ensures the Registered.</summary>
    /// <param name="element">The element.</param>
    static IPermissionService? EnsureRegistered(UIElement element) {
        // A null service leaves the element untracked and Apply treats every permission as
        // missing.
        var svc = ServiceLocator.GetService<IPermissionService>();
        if (svc is null) {
            return null;
        }

        // The element's own queue comes first; otherwise the current thread's queue is used. If
        // neither exists the gate is applied once and never refreshed.
        var dq = (element as FrameworkElement)?.DispatcherQueue ?? DispatcherQueue.GetForCurrentThread();
        if (dq is null) {
            return svc;
        }

        lock (_lock) {
            // Add throws when the key is already present, so a rebind must remove the entry first.
            if (_elements.TryGetValue(element, out var _)) {
                _elements.Remove(element);
            }

            _elements.Add(element, dq);

            // Only one service holds the handler; switching instances unsubscribes the old one so
            // it cannot drive refreshes anymore.
            if (!ReferenceEquals(_serviceWithHandler, svc)) {
                if (_serviceWithHandler is not null) {
                    _serviceWithHandler.PermissionsChanged -= OnPermissionsChanged;
                }

                svc.PermissionsChanged += OnPermissionsChanged;
                _serviceWithHandler = svc;
            }
        }

        return svc;
    }

    static IPermissionService? _serviceWithHandler;

    static void OnPermissionsChanged(object? sender, EventArgs e) {
        if (sender is not IPermissionService svc) {
            return;
        }

        // Copying under the lock keeps enumeration safe against concurrent Add/Remove and avoids
        // dispatching while the lock is held.
        List<(UIElement el, DispatcherQueue dq)> snapshot;
        lock (_lock) {
            snapshot = [];
            foreach (var kv in _elements) {
                snapshot.Add((kv.Key, kv.Value));
            }
        }

        foreach (var (element, dq) in snapshot) {
            // TryEnqueue's result is ignored, so an element whose queue has shut down is simply
            // not refreshed.
            dq.TryEnqueue(() => Apply(element, svc));
        }
    }

    /// <summary>
    /// Each gate is checked on its own; an unset property leaves that aspect of the element
    /// unchanged.
    /// </summary>
    static void Apply(UIElement element, IPermissionService? svc) {
        var required = GetRequires(element);
        if (required.HasValue) {
            var has = svc?.HasPermission(required.Value) == true;
            element.Visibility = has ? Visibility.Visible : Visibility.Collapsed;
        }

        var disabled = GetDisablesIfMissing(element);
        if (disabled.HasValue) {
            if (element is Control control) {
                var has = svc?.HasPermission(disabled.Value) == true;
                control.IsEnabled = has;
            }
        }
    }

    // ConditionalWeakTable: tracks WHICH elements are bound and the DispatcherQueue
    // they live on (so OnPermissionsChanged can dispatch back to the UI thread). Weak by
    // construction — when the UIElement is garbage-collected, the entry vanishes
    // automatically. No strong-ref capture of the element in the event handler closure.
    // Explicit key-removal in EnsureRegistered is belt-and-suspenders for re-binds.
    static readonly ConditionalWeakTable<UIElement, DispatcherQueue> _elements = new ConditionalWeakTable<UIElement, DispatcherQueue>();
    static readonly object _lock = new();
}
