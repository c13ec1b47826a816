using System;
using System.Collections;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Messaging;

namespace Galtaro.Shell.Presentation.Shared;

/// <summary>
/// A single chat bubble: an optional media area of inline tiles above the text, timestamp
/// and status. Bubble direction is data-driven — incoming vs outgoing swap the bubble style,
/// text styles and margins together, and only outgoing bubbles show the sender avatar.
/// </summary>
public sealed partial class ChatBubbleControl: UserControl
{
    public static readonly DependencyProperty ItemProperty = DependencyProperty.Register(nameof(Item),
        typeof(ChatBubbleModel), typeof(ChatBubbleControl), new PropertyMetadata(null, OnItemChanged));

    // The bubble keeps more margin on its "far" side than the near side:
    // a wide gulf for outgoing bubbles on the left, comfortable breathing room for incoming ones.
    public static readonly DependencyProperty FarInsetProperty = DependencyProperty.Register(nameof(FarInset),
        typeof(double), typeof(ChatBubbleControl), new PropertyMetadata(30d, OnFarInsetChanged));

    // Every media tile is this wide; the media block is sized to fit the attachments, never
    // wider than three tiles' width so a bubble can't grow unboundedly.
    private const double MediaTileWidth = 128;
    private const int MaxMediaColumns = 3;
    private static readonly object[] NoMedia = Array.Empty<object>();
    private const string FileFallbackTag = "file-fallback";
    private const string UnavailableTag = "media-unavailable";
    private const string OpenLinkTag = "open-link";

    public ChatBubbleModel? Item
    {
        get => (ChatBubbleModel?)GetValue(ItemProperty);
        set => SetValue(ItemProperty, value);
    }

    public double FarInset
    {
        get => (double)GetValue(FarInsetProperty);
        set => SetValue(FarInsetProperty, value);
    }

    // Raised for a tap on an inline media tile.
    public event Microsoft.UI.Xaml.Input.TappedEventHandler? AttachmentTapped;

    // Raised for a click on the replay button of a bubble that reports a step (Item.ShowReplay).
    public event EventHandler? ReplayRequested;

    public ChatBubbleControl()
    {
        InitializeComponent();
    }

    private static void OnItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var control = (ChatBubbleControl)d;
        control.ApplyMedia();
        control.ApplyDirectionChrome();
    }

    /// <summary>
    /// Only the margins depend on FarInset, but the whole chrome is reapplied. This does nothing
    /// until Item is set.
    /// </summary>
    private static void OnFarInsetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((ChatBubbleControl)d).ApplyDirectionChrome();

    private void ApplyMedia()
    {
        // Returns early if the named parts have not been created yet, so a missing part means no
        // media layout rather than an exception.
        if (MediaRepeater is null || MediaFrame is null)
            return;

        // No media → an empty source, so the repeater renders no tiles.
        var media = Item?.Media;
        // The cast to IEnumerable lets the ?? fallback type-check. A null list becomes the shared
        // empty array, which clears tiles left over from a previous Item.
        MediaRepeater.ItemsSource = (IEnumerable?)media ?? NoMedia;
        // The width is capped at three tiles. For example, 5 attachments give min(5, 3) = 3, so
        // MaxWidth is 3 × 128 = 384. With 0 attachments MaxWidth is 0, so the empty frame takes no
        // width.
        var count = Math.Min(media?.Count ?? 0, MaxMediaColumns);
        MediaFrame.MaxWidth = count * MediaTileWidth;
    }

    private void ApplyDirectionChrome()
    {
        var item = Item;
        // With no Item the previous styles and margins stay as they were.
        if (item is null)
            return;
        var outgoing = item.IsOutgoing;

        // Bubble brush + corner shape + text style + metadata color swap together with direction
        // (and the outgoing-error bubble keeps its red tint after a failed send).
        Bubble.Style = (Style)Resources[outgoing
            ? (item.HasError ? "OutgoingErrorBubbleStyle" : "OutgoingBubbleStyle")
            : "IncomingBubbleStyle"];
        BodyText.Style = (Style)Resources[outgoing ? "OutgoingBodyTextStyle" : "IncomingBodyTextStyle"];
        var meta = (Style)Resources[outgoing ? "OutgoingMetaTextStyle" : "IncomingMetaTextStyle"];
        ContactText.Style = meta;
        DateText.Style = meta;
        StatusText.Style = meta;
        SenderText.Style = meta;

        // The far inset goes on the side opposite the bubble's alignment. With the default 30, an
        // outgoing bubble gets a left margin of 30 and a right margin of 0, and an incoming one
        // gets a left margin of 10 and a right margin of 30.
        Bubble.Margin = outgoing
            ? new Thickness(FarInset, 5, 0, 5)
            : new Thickness(10, 5, FarInset, 5);
        // Only outgoing bubbles show the sender avatar, in the right-hand column.
        SenderAvatar.Visibility = outgoing ? Visibility.Visible : Visibility.Collapsed;
        ReplayButton.Visibility = item.ShowReplay ? Visibility.Visible : Visibility.Collapsed;
        ReplayButton.IsEnabled = item.ReplayEnabled;
        ToolTipService.SetToolTip(ReplayButton, item.ReplayToolTip);
    }

    private void ReplayButton_Click(object sender, RoutedEventArgs e)
        => ReplayRequested?.Invoke(this, EventArgs.Empty);

    private void AttachmentTile_Tapped(object sender, Microsoft.UI.Xaml.Input.TappedRoutedEventArgs e)
        => AttachmentTapped?.Invoke(sender, e);

    /// <summary>
    /// Swaps a failed media load (secured URL expired, decode error) to the expired-file
    /// placeholder. Tile children are looked up by Tag so the markup stays the single
    /// definition of the tile's fallback state.
    /// </summary>
    private void AttachmentImage_Failed(object sender, ExceptionRoutedEventArgs e)
    {
        // Only images placed directly in a Panel tile are handled. Anything else has no sibling
        // placeholders to switch, so it is ignored.
        if (sender is not Microsoft.UI.Xaml.Controls.Image { Parent: Microsoft.UI.Xaml.Controls.Panel tile } image)
            return;
        // A decode failure (undecodable payload) routes here too: the tile already shows the
        // file matte, so don't double up with the expired placeholder.
        if (FindTagged(tile, FileFallbackTag) is { Visibility: Visibility.Visible })
            return;
        // The image is hidden before the placeholder is shown. The open link is also hidden
        // because it points at the same URL that just failed.
        image.Visibility = Visibility.Collapsed;
        if (FindTagged(tile, UnavailableTag) is { } unavailable)
            unavailable.Visibility = Visibility.Visible;
        if (FindTagged(tile, OpenLinkTag) is { } openLink)
            openLink.Visibility = Visibility.Collapsed;
    }

    private void AttachmentImage_Opened(object sender, RoutedEventArgs e)
    {
        if (sender is not Microsoft.UI.Xaml.Controls.Image { Parent: Microsoft.UI.Xaml.Controls.Panel tile } image)
            return;
        // Undoes a failed state in case this tile's elements showed an earlier failure. The image,
        // placeholder and link are reset together so they stay consistent.
        image.Visibility = Visibility.Visible;
        if (FindTagged(tile, UnavailableTag) is { } unavailable)
            unavailable.Visibility = Visibility.Collapsed;
        if (FindTagged(tile, OpenLinkTag) is { } openLink)
            openLink.Visibility = Visibility.Visible;
    }

    /// <summary>
    /// Searches only the tile's direct children and returns the first child whose string Tag
    /// matches. It returns null when nothing matches, and the callers then skip that step.
    /// </summary>
    private static FrameworkElement? FindTagged(Microsoft.UI.Xaml.Controls.Panel tile, string tag)
    {
        foreach (var child in tile.Children)
            if (child is FrameworkElement { Tag: string t } fe && t == tag)
                return fe;
        return null;
    }
}
