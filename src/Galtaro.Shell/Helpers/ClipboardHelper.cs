using Windows.ApplicationModel.DataTransfer;

namespace Galtaro.Shell.Helpers;

/// <summary>Puts text on the system clipboard.</summary>
public static class ClipboardHelper
{
    public static void CopyText(string text)
    {
        var package = new DataPackage();
        package.SetText(text);
        // The text is set on the package before it is handed over, and the package replaces the
        // clipboard's current content.
        Clipboard.SetContent(package);
    }
}
