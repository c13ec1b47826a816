using Microsoft.Extensions.Logging;
using Uno.UI.Xaml;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Windows.ApplicationModel.DataTransfer;

namespace Galtaro.Shell.Controls;

/// <summary>
/// A tiny "copy this record's link" glyph. It puts the record's
/// <see cref="Galtaro.Shell.Helpers.InAppLink"/> on the clipboard as text.
///
/// The control discriminates by which id is bound: <see cref="OrderId"/> when set
/// (that's an order), otherwise <see cref="EntityId"/> (an entity/tenant). Bind
/// whichever matches the record the operator is looking at.
///
/// The glyph flips to a check for ~1.5s after a successful copy so the click isn't
/// invisible; the tooltip always shows the actual URL.
/// </summary>
public sealed partial class CopyLinkButton : UserControl
{
    private const string LinkGlyph = "\uE71B";
    private const string CopiedGlyph = "\uE73E";

    public static readonly DependencyProperty LinkProperty =
        DependencyProperty.Register(nameof(Link), typeof(Helpers.InAppLink), typeof(CopyLinkButton),
            new PropertyMetadata(null, (d, _) => ((CopyLinkButton)d).Refresh()));

    /// <summary>Record id to link to as an order. When set, <see cref="Link"/> points at that order.</summary>
    public static readonly DependencyProperty OrderIdProperty =
        DependencyProperty.Register(nameof(OrderId), typeof(int), typeof(CopyLinkButton),
            new PropertyMetadata(0, OnIdChanged));

    /// <summary>Record id to link to as an entity/tenant. Used when <see cref="OrderId"/> is 0.</summary>
    public static readonly DependencyProperty EntityIdProperty =
        DependencyProperty.Register(nameof(EntityId), typeof(int), typeof(CopyLinkButton),
            new PropertyMetadata(0, OnIdChanged));

    private Microsoft.UI.Dispatching.DispatcherQueueTimer? _resetTimer;

    public CopyLinkButton() => InitializeComponent();

    public Helpers.InAppLink? Link
    {
        get => (Helpers.InAppLink?)GetValue(LinkProperty);
        set => SetValue(LinkProperty, value);
    }

    public int EntityId
    {
        get => (int)GetValue(EntityIdProperty);
        set => SetValue(EntityIdProperty, value);
    }

    public int OrderId
    {
        get => (int)GetValue(OrderIdProperty);
        set => SetValue(OrderIdProperty, value);
    }

    private static void OnIdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // Order wins when both are somehow set — an order is the more specific record.
        var control = (CopyLinkButton)d;
        // Any positive OrderId takes precedence over EntityId, and an id of 0 or below counts as
        // unset. With both ids at 0 the link becomes null, which in turn collapses the control
        // through Refresh.
        control.Link = control.OrderId > 0 ? Helpers.InAppLink.Order(control.OrderId)
                     : control.EntityId > 0 ? Helpers.InAppLink.Entity(control.EntityId)
                     : null;
    }

    private void Refresh()
    {
        // The control starts Collapsed in XAML and shows only while a link exists, so an unbound
        // button never appears.
        Visibility = Link is null ? Visibility.Collapsed : Visibility.Visible;
        ToolTipService.SetToolTip(RootLink, Link is null ? "Copy link" : $"Copy link ({Link})");
        // Resets the glyph whenever the link changes, so a check mark left from a previous record
        // never sits on a new one.
        ShowCopied(false);
    }

    private void Copy_Click(object sender, RoutedEventArgs e)
    {
        // Reads the link once so the value copied and the value logged are the same, even if a
        // binding changes it during the click.
        var link = Link;
        if (link is null) return;

        try
        {
            var package = new DataPackage();
            package.SetText(link.ToString());
            Clipboard.SetContent(package);
        }
        catch (Exception ex)
        {
            // Clipboard access can fail (locked by another process, RDP quirk). Log
            // rather than crash the route — the glyph just won't flip.
            Services.ServiceLocator.GetService<ILogger<CopyLinkButton>>()
                ?.LogWarning(ex, "Copy link: the clipboard refused {Link}.", link);
            // A failed copy returns before the check mark, so the glyph only flips when the
            // clipboard accepted the text.
            return;
        }

        ShowCopied(true);
        // The timer is created lazily on the first successful copy and then reused. It stays null
        // when no DispatcherQueue is available, and in that case the check mark stays until the
        // next Refresh.
        _resetTimer ??= CreateResetTimer();
        // Starting it again on a repeated click is meant to restart the 1.5 s countdown rather
        // than stack resets.
        _resetTimer?.Start();
    }

    private Microsoft.UI.Dispatching.DispatcherQueueTimer? CreateResetTimer()
    {
        var queue = DispatcherQueue;
        if (queue is null) return null;

        var timer = queue.CreateTimer();
        timer.Interval = TimeSpan.FromSeconds(1.5);
        // One-shot, so the tick fires once per copy and puts the link glyph back.
        timer.IsRepeating = false;
        timer.Tick += (_, _) => ShowCopied(false);
        return timer;
    }

    private void ShowCopied(bool copied)
    {
        Icon.Glyph = copied ? "\uE73E" : "\uE71B"; // CheckMark : Link
        AutomationProperties.SetName(RootLink, copied ? "Link copied" : "Copy link");
        if (copied)
        {
            ToolTipService.SetToolTip(RootLink, "Link copied");
        }
        else if (Link is not null)
        {
            ToolTipService.SetToolTip(RootLink, $"Copy link ({Link})");
        }
    }
}
