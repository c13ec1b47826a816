/*
 * Converts a hub toast message into values ready for display: the method and summary text, a local
 * clock time, and two brushes built from the category's accent colour.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Windows.UI;
using Galtaro.Shell.Services.Hub;

namespace Galtaro.Shell.Presentation.Shared;

public sealed class ToastCardVm
{
    public string Method { get; }
    public string Summary { get; }
    public string TimeText { get; }
    public SolidColorBrush AccentBrush { get; }
    public SolidColorBrush TintBrush { get; }

    /// <summary>
    /// Internal and settable, so code in this assembly can attach a timer to the card.
    /// </summary>
    internal DispatcherTimer? Timer { get; set; }

    public ToastCardVm(HubToastMessage msg)
    {
        Method = msg.Method;
        Summary = msg.Summary;
        // Shows local time on a 12-hour clock with seconds, so 14:05:09 local becomes 2:05:09 PM.
        TimeText = msg.Time.ToLocalTime().ToString("h:mm:ss tt");

        var accent = AccentFor(msg.Category);
        AccentBrush = new SolidColorBrush(accent);
        // Keeps the accent's RGB at alpha 0x40 (64 of 255, about 25% opacity), giving a
        // translucent shade of the same hue.
        TintBrush = new SolidColorBrush(Color.FromArgb(0x40, accent.R, accent.G, accent.B));
    }

    /// <summary>
    /// Any category not listed falls to the final opaque default colour.
    /// </summary>
    private static Color AccentFor(HubToastCategory category) => category switch
    {
        HubToastCategory.Message => Color.FromArgb(0xFF, 0x2E, 0x7D, 0xD1),
        HubToastCategory.Support => Color.FromArgb(0xFF, 0x8E, 0x5A, 0xD6),
        HubToastCategory.Job => Color.FromArgb(0xFF, 0x3F, 0x51, 0xB5),
        HubToastCategory.Cache => Color.FromArgb(0xFF, 0x75, 0x75, 0x75),
        HubToastCategory.Location => Color.FromArgb(0xFF, 0x2E, 0x9E, 0x5B),
        HubToastCategory.Document => Color.FromArgb(0xFF, 0xE0, 0x8A, 0x2B),
        HubToastCategory.Signature => Color.FromArgb(0xFF, 0xD4, 0xA0, 0x17),
        HubToastCategory.Event => Color.FromArgb(0xFF, 0x1F, 0xA6, 0xA6),
        HubToastCategory.Search => Color.FromArgb(0xFF, 0x17, 0xA2, 0xB8),
        _ => Color.FromArgb(0xFF, 0x60, 0x7D, 0x8B),
    };
}
