/*
 * Wraps an appointment block with its decorations. Apply turns each adornment in the context into
 * an image, a glyph chip or a text chip and stacks them in an overlay Grid above the block. The
 * block and overlay share a wrapper Grid, and the wrapper's overlay can be read back through the
 * attached Overlay property. Anchor converts each decoration's position and alignment into one
 * alignment pair, which both the chip's fading background and the outward translation use. Images
 * are loaded asynchronously after the element is already returned.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Uno.Scheduler.Models;
using Windows.Foundation;

namespace Uno.Scheduler.Rendering;

/// <summary>
/// Helpers that apply appointment decorations onto a freshly built block.
/// </summary>
internal static class DecorationFactory
{
    /// <summary>
    /// Lets callers get the overlay Grid from a wrapper returned by Apply. The default is null, so
    /// a block returned undecorated reads null.
    /// </summary>
    public static readonly DependencyProperty OverlayProperty =
        DependencyProperty.RegisterAttached(
            "Overlay", typeof(UIElement), typeof(DecorationFactory), new PropertyMetadata(null));

    public static UIElement? GetOverlay(DependencyObject o) => (UIElement?)o.GetValue(OverlayProperty);
    public static void SetOverlay(DependencyObject o, UIElement? value) => o.SetValue(OverlayProperty, value);

    const double BaseInset = 2;

    public static FrameworkElement Apply(Border block, AppointmentContext ctx)
    {
        // The block itself is returned in this case, so callers may get either the Border or a
        // wrapper Grid.
        if (ctx.Adornments.Count == 0) return block;

        var overlay = new Grid { IsHitTestVisible = false };
        foreach (var d in ctx.Adornments)
        {
            var el = Build(d, ctx);
            if (el is not null) overlay.Children.Add(el);
        }
        // A decoration with no image, glyph or text builds to null, so if every one did, no
        // wrapper is made.
        if (overlay.Children.Count == 0) return block;

        // Tag and DataContext are copied so code that reads them from the returned element sees
        // the block's values.
        var wrapper = new Grid
        {
            Tag = block.Tag,
            DataContext = block.DataContext,
        };
        wrapper.Children.Add(block);
        // The overlay is added after the block, so it draws on top. Its IsHitTestVisible is false,
        // so pointer input still reaches the block.
        wrapper.Children.Add(overlay);
        SetOverlay(wrapper, overlay);
        return wrapper;
    }

    static FrameworkElement? Build(AppointmentDecoration d, AppointmentContext ctx)
    {
        // The anchor is computed once and shared by the chip's fade direction and by Position.
        var (h, v) = Anchor(d.Position, d.Alignment);

        FrameworkElement? el = null;

        // A non-empty Image takes priority over Glyph, and Glyph over Text. Text needs
        // non-whitespace content, while Glyph only needs to be non-empty. Images get no chip, so
        // they have no background or border.
        if (d.Image is { Length: > 0 })
        {
            el = BuildImage(d.Image!);
        }
        else if (!string.IsNullOrEmpty(d.Glyph))
        {
            el = BuildGlyph(d, ctx, h, v);
        }
        else if (!string.IsNullOrWhiteSpace(d.Text))
        {
            el = BuildText(d, ctx, h, v);
        }

        if (el is null) return null;

        Position(el, d, h, v);
        if (!string.IsNullOrEmpty(d.Tooltip))
            ToolTipService.SetToolTip(el, d.Tooltip);

        return el;
    }

    static FrameworkElement BuildImage(byte[] bytes)
    {
        var bmp = new BitmapImage();
        // This is not awaited, so the Image shows nothing until SetSourceAsync completes.
        // Stretch.None keeps the bitmap at its natural pixel size.
        _ = LoadImageAsync(bmp, bytes);
        return new Image { Source = bmp, Stretch = Stretch.None };
    }

    static async Task LoadImageAsync(BitmapImage bmp, byte[] bytes)
    {
        try
        {
            // With using var, the stream is disposed only after the awaited load has finished.
            using var ms = new MemoryStream(bytes);
            await bmp.SetSourceAsync(ms.AsRandomAccessStream());
        }
        catch { /* corrupt image, ignore */ }
    }

    static FrameworkElement BuildGlyph(AppointmentDecoration d, AppointmentContext ctx,
        HorizontalAlignment h, VerticalAlignment v)
    {
        // An explicit ForeColor gets a new brush; otherwise the context's Foreground brush is
        // used.
        var icon = new FontIcon
        {
            Glyph = d.Glyph ?? string.Empty,
            FontSize = d.FontSize,
            Foreground = d.ForeColor is { } fc ? new SolidColorBrush(fc) : ctx.Foreground,
        };
        if (d.GlyphFontFamily is not null) icon.FontFamily = d.GlyphFontFamily;
        return Chip(icon, d, h, v);
    }

    static FrameworkElement BuildText(AppointmentDecoration d, AppointmentContext ctx,
        HorizontalAlignment h, VerticalAlignment v)
    {
        // NoWrap together with CharacterEllipsis keeps a chip on a single line and trims long
        // text.
        var tb = new TextBlock
        {
            Text = d.Text,
            FontSize = d.FontSize,
            Foreground = d.ForeColor is { } fc ? new SolidColorBrush(fc) : ctx.Foreground,
            TextTrimming = TextTrimming.CharacterEllipsis,
            TextWrapping = TextWrapping.NoWrap,
        };
        return Chip(tb, d, h, v);
    }

    /// <summary>
    /// Fading gradient: edge side fades out, the side turned to the
    /// block center is opaque.
    /// </summary>
    static Brush FadeBrush(Windows.UI.Color color, HorizontalAlignment h, VerticalAlignment v)
    {
        // A fully centered chip has no edge to fade toward, so it gets a solid fill.
        if (h == HorizontalAlignment.Center && v == VerticalAlignment.Center)
            return new SolidColorBrush(color);

        var sx = h switch { HorizontalAlignment.Right => 1.0, HorizontalAlignment.Left => 0.0, _ => 0.5 };
        var sy = v switch { VerticalAlignment.Bottom => 1.0, VerticalAlignment.Top => 0.0, _ => 0.5 };

        // The gradient runs from the side facing the block center to the anchored edge. For
        // example, with Right/Top it starts at (0,1) and ends at (1,0), fading toward the
        // top-right corner.
        var toCenter = h switch { HorizontalAlignment.Right => 0.0, HorizontalAlignment.Left => 1.0, _ => 0.5 };
        var toCenterY = v switch { VerticalAlignment.Bottom => 0.0, VerticalAlignment.Top => 1.0, _ => 0.5 };
        var offsetMid = 0.5;

        var opaque = color;
        // This keeps 30% of the alpha: A=255 gives (byte)76.5, which is 76.
        var transparent = Windows.UI.Color.FromArgb((byte)(color.A * 0.3), color.R, color.G, color.B);

        var brush = new LinearGradientBrush
        {
            StartPoint = new Point(toCenter, toCenterY),
            EndPoint = new Point(sx, sy),
        };
        // Stops at 0 and 0.5 are both opaque, so the fade covers only the outer half.
        brush.GradientStops.Add(new GradientStop { Color = opaque, Offset = 0 });
        brush.GradientStops.Add(new GradientStop { Color = opaque, Offset = offsetMid });
        brush.GradientStops.Add(new GradientStop { Color = transparent, Offset = 1 });
        return brush;
    }

    static Border Chip(FrameworkElement child, AppointmentDecoration d,
        HorizontalAlignment h, VerticalAlignment v)
    {
        // A 1-pixel border is drawn only when BorderColor is set.
        var chip = new Border
        {
            Child = child,
            Padding = new Thickness(7, 3, 7, 3),
            CornerRadius = new CornerRadius(9),
            Background = d.BackColor is { } bc ? FadeBrush(bc, h, v) : null,
            BorderBrush = d.BorderColor is { } bd ? FadeBrush(bd, h, v) : null,
            BorderThickness = d.BorderColor is null ? new Thickness(0) : new Thickness(1),
        };
        // round corner to height
        chip.SizeChanged += (_, e) => chip.CornerRadius = new CornerRadius(e.NewSize.Height / 2);
        return chip;
    }

    /// <summary>
    /// Aligns the element to its anchor and shifts it outward by half its size,
    /// so it sits centered on the anchor edge; OffsetX/OffsetY are added on top.
    /// </summary>
    static void Position(FrameworkElement el, AppointmentDecoration d,
        HorizontalAlignment h, VerticalAlignment v)
    {
        el.HorizontalAlignment = h;
        el.VerticalAlignment = v;

        // Apply in SizeChanged too: before measure the element can still be unsized.
        el.SizeChanged += (_, _) => apply();
        // This runs immediately as well. Before layout, ActualWidth and ActualHeight are 0, so
        // only OffsetX and OffsetY apply until the first SizeChanged.
        apply();

        void apply()
        {
            double x = d.OffsetX, y = d.OffsetY;

            // Example: anchored Right with width 40 and OffsetX 3 gives x = 23, putting the chip's
            // center 3 pixels past the right edge. Center alignment adds only the offset.
            if (h == HorizontalAlignment.Left) x -= el.ActualWidth / 2;
            else if (h == HorizontalAlignment.Right) x += el.ActualWidth / 2;

            if (v == VerticalAlignment.Top) y -= el.ActualHeight / 2;
            else if (v == VerticalAlignment.Bottom) y += el.ActualHeight / 2;

            // A new transform replaces RenderTransform on every call, so shifts never accumulate.
            el.RenderTransform = new TranslateTransform { X = x, Y = y };
        }
    }

    /// <summary>
    /// The Float variants map exactly like Left and Right here. Any unlisted position falls back to
    /// the top-left corner.
    /// </summary>
    static (HorizontalAlignment H, VerticalAlignment V) Anchor(DecorationPosition pos, DecorationAlignment align)
    {
        return pos switch
        {
            DecorationPosition.Left or DecorationPosition.FloatLeft => (HorizontalAlignment.Left, AlongVertical(align)),
            DecorationPosition.Right or DecorationPosition.FloatRight => (HorizontalAlignment.Right, AlongVertical(align)),
            DecorationPosition.FloatCenter => (HorizontalAlignment.Center, VerticalAlignment.Center),
            DecorationPosition.Top => (AlongHorizontal(align), VerticalAlignment.Top),
            DecorationPosition.Bottom => (AlongHorizontal(align), VerticalAlignment.Bottom),
            _ => (HorizontalAlignment.Left, VerticalAlignment.Top),
        };
    }

    /// <summary>
    /// Any alignment other than Middle or Far, such as a near value, maps to the start edge.
    /// </summary>
    static VerticalAlignment AlongVertical(DecorationAlignment a) => a switch
    {
        DecorationAlignment.Middle => VerticalAlignment.Center,
        DecorationAlignment.Far => VerticalAlignment.Bottom,
        _ => VerticalAlignment.Top,
    };

    static HorizontalAlignment AlongHorizontal(DecorationAlignment a) => a switch
    {
        DecorationAlignment.Middle => HorizontalAlignment.Center,
        DecorationAlignment.Far => HorizontalAlignment.Right,
        _ => HorizontalAlignment.Left,
    };
}
