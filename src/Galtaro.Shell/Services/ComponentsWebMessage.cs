using Microsoft.Web.WebView2.Core;

namespace Galtaro.Shell.Services;

// Extracts the JSON payload from a message of a WebView2 script.
internal static class ComponentsWebMessage
{
    // Objects and arrays are returned as their JSON; any other message is
    // read as the posted string.
    internal static string? Read(CoreWebView2WebMessageReceivedEventArgs args)
    {
        var json = args.WebMessageAsJson;
        // A JSON string value starts with a quote, so it fails this test and is returned unwrapped
        // by TryGetWebMessageAsString.
        if (!string.IsNullOrEmpty(json) && json.TrimStart() is ['[' or '{', ..])
        {
            return json;
        }

        // This yields null when the message was not posted as a string.
        return args.TryGetWebMessageAsString();
    }
}
