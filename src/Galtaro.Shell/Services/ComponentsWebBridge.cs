using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Services;

// Connects hosted web pages with their `WebView2` hosts in the browser build.
//
// `Tag` appends an identifier of the hosting `WebView2` to the page address,
// `Listen` registers a handler for the messages of that view, and `PushAsync`
// sends an already serialized host message into the page.
internal static class ComponentsWebBridge
{
    /// <summary>
    /// The query key the hosted page reads to learn which host it belongs to; it must match on both
    /// sides.
    /// </summary>
    private const string HostIdParameter = "galtaroHost";

    private static readonly ConditionalWeakTable<WebView2, string> HostIds = new();

    /// <summary>
    /// Maps a host identifier back to its view for incoming messages. Values are weak, so a
    /// collected view leaves an entry that Deliver drops on first use.
    /// </summary>
    private static readonly ConcurrentDictionary<string, WeakReference<WebView2>> Views
        = new(StringComparer.Ordinal);

    // Handlers are keyed weakly by their WebView2, so a view
    // that goes away is not kept alive by the table.
    private static readonly ConditionalWeakTable<WebView2, Action<string>> Handlers = new();

    // Set once a page has been tagged or listened to.
    private static int _listening;

    // Returns the address the page to `uri` should be given: unchanged outside
    // the web, otherwise with the identifier of `view` appended.
    public static Uri Tag(WebView2 view, Uri uri)
    {
        if (!OperatingSystem.IsBrowser()) // Guard for whole body.
        {
            return uri;
        }

        // The same view always gets the same identifier, so tagging again and listening later
        // agree on the key.
        var hostId = HostIdOf(view);
        var builder = new UriBuilder(uri);
        var parameter = HostIdParameter + "=" + hostId;
        // UriBuilder.Query may hold a leading "?", which must be removed before the parameter is
        // appended. For "a=1", the query becomes "a=1&galtaroHost=<id>".
        var existing = builder.Query.TrimStart('?');
        builder.Query = string.IsNullOrEmpty(existing)
            ? parameter
            : existing + "&" + parameter;

        // Listen before navigate.
        EnsureListening();

        return builder.Uri;
    }

    // Sends the already serialized host message into the hosted page via
    // ExecuteScriptAsync.
    public static async Task PushAsync(WebView2 view, string json)
    {
        // The message is placed into the script as it stands, so it must be valid JavaScript, such
        // as serialized JSON. The page must define galtaroReceiveHostMessage before this runs.
        await view
            .ExecuteScriptAsync("window.galtaroReceiveHostMessage(" + json + ");");
    }

    public static void Listen(WebView2 view, Action<string> onMessage)
    {
        if (!OperatingSystem.IsBrowser()) // Guard for whole body.
        {
            return;
        }

        EnsureListening();

        // A second call for the same view replaces the earlier handler, so each view has only one
        // handler.
        Handlers.AddOrUpdate(view, onMessage);
        Views[HostIdOf(view)] = new WeakReference<WebView2>(view);
    }

    public static void StopListening(WebView2 view)
    {
        if (!OperatingSystem.IsBrowser())
        {
            return;
        }

        // The identifier stays in HostIds, so if the view is tagged or listened to again it keeps
        // the same identifier.
        Handlers.Remove(view);

        if (HostIds.TryGetValue(view, out var hostId))
        {
            Views.TryRemove(hostId, out _);
        }
    }

    private static string HostIdOf(WebView2 view)
    {
        // Applies this factory if none exists yet.
        return HostIds.GetValue(view, _ => Guid.NewGuid().ToString("N"));
    }

    // May run off the UI thread; marshals the handler call onto the
    // view's dispatcher queue when needed.
    private static void Deliver(string hostId, string message)
    {
        if (!Views.TryGetValue(hostId, out var reference))
        {
            return;
        }

        if (!reference.TryGetTarget(out var view))
        {
            // The view has been collected, so its entry is removed so it does not build up.
            Views.TryRemove(hostId, out _);
            return;
        }

        if (!Handlers.TryGetValue(view, out var onMessage))
        {
            return;
        }

        var dispatcher = view.DispatcherQueue;
        // A null dispatcher, or a call already on the UI thread, runs the handler directly. If
        // TryEnqueue fails, the message is dropped.
        if (dispatcher is not null && !dispatcher.HasThreadAccess)
        {
            dispatcher.TryEnqueue(() => onMessage(message));
            return;
        }

        onMessage(message);
    }

    private static void EnsureListening()
    {
        Interlocked.Exchange(ref _listening, 1);
    }
}
