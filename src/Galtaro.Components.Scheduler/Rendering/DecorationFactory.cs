using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Galtaro.Components.Scheduler.Models;

namespace Galtaro.Components.Scheduler.Rendering;

/// <summary>
/// Renders adornments as lightweight visual decoration over an appointment. Each decoration is anchored to an edge of
/// the block and shifted with a <see cref="Microsoft.UI.Xaml.Media.TranslateTransform"/>. Decorations are stacked
/// above the block in a non-hit-testable overlay, so the appointment remains interactive underneath every one of them.
/// </summary>
internal static class DecorationFactory
{
    private const double BaseInset = 2;

    /// <summary>The overlay element attached to the host of a decorated block.</summary>
    public static readonly DependencyProperty OverlayProperty = DependencyProperty.RegisterAttached(
        "Overlay",
        typeof(UIElement),
        typeof(DecorationFactory),
        new PropertyMetadata(null));

    /// <summary>Gets the overlay element attached to the host of a decorated block, or <see langword="null"/> when none.</summary>
    /// <param name="o">The object the overlay was attached to.</param>
    /// <returns>The overlay element attached to <paramref name="o"/>, or <see langword="null"/> when none is attached.</returns>
    public static UIElement GetOverlay(DependencyObject o) => (UIElement)o.GetValue(OverlayProperty);

    /// <summary>Attaches an overlay element to the host of a decorated block.</summary>
    /// <param name="o">The object to attach the overlay to.</param>
    /// <param name="value">The overlay element to attach.</param>
    public static void SetOverlay(DependencyObject o, UIElement value) => o.SetValue(OverlayProperty, value);

    /// <summary>Stacks the context's decorations above the block. Expects a fresh, non-null, undecorated block element.</summary>
    /// <param name="block">The appointment block to decorate.</param>
    /// <param name="ctx">The appointment context whose adornments supply the decorations.</param>
    /// <returns>
    /// <paramref name="block"/> unchanged when there are no renderable decorations; otherwise a host <see cref="Microsoft.UI.Xaml.Controls.Grid"/>
    /// containing the block beneath a non-hit-testable overlay grid, with the overlay attached as a dependency property.
    /// </returns>
    public static FrameworkElement Apply(Border block, AppointmentContext ctx)
    {
        if (ctx.Adornments.Count == 0)
        {
            return block;
        }

        // The overlay ignores hit testing so clicks and pointer input reach the block underneath
        // every decoration.
        Grid overlay = new() { IsHitTestVisible = false };
        foreach (var d in ctx.Adornments)
        {
            FrameworkElement el = Build(d, ctx);
            if (el is not null) { overlay.Children.Add(el); }
        }

        // All adornments may be unrenderable; the block is then returned unwrapped, the same as
        // with no adornments.
        if (overlay.Children.Count == 0)
        {
            return block;
        }

        // The host copies Tag and DataContext so code that reads them from the returned element
        // sees the block's values.
        Grid host = new()
        {
            Tag = block.Tag,
            DataContext = block.DataContext,
            Children = { block, overlay },
        };
        SetOverlay(host, overlay);
        return host;
    }

    private static FrameworkElement Build(AppointmentDecoration d, AppointmentContext ctx)
    {
        (HorizontalAlignment h, VerticalAlignment v) = Anchor(d.Position, d.Alignment);

        // Image bytes take precedence over glyph and text; a decoration with neither image, glyph
        // nor visible text yields null and is dropped.
        FrameworkElement el = d.Image is { Length: > 0 } bytes
            ? BuildImage(bytes)
            : (!string.IsNullOrEmpty(d.Glyph) || !string.IsNullOrWhiteSpace(d.Text)
                ? BuildLabel(d, ctx, h, v)
                : null);
        if (el is null)
        {
            return null;
        }

        Position(el, d, h, v);
        if (!string.IsNullOrEmpty(d.Tooltip))
        {
            ToolTipService.SetToolTip(el, d.Tooltip);
        }

        return el;
    }

    private static FrameworkElement BuildImage(byte[] bytes)
    {
        BitmapImage bmp = new();
        // Not awaited, so Apply stays synchronous; the image shows once decoding finishes and
        // stays blank if it fails.
        LoadImageAsync(bmp, bytes);
        // Stretch.None keeps the bitmap at its natural pixel size.
        return new Image { Source = bmp, Stretch = Stretch.None };
    }

    private static async Task LoadImageAsync(BitmapImage bmp, byte[] bytes)
    {
        try
        {
            using MemoryStream ms = new(bytes);
            await bmp.SetSourceAsync(ms.AsRandomAccessStream());
        }
        catch
        {
            // Undecodable or corrupt bytes leave the image source unset rather than crashing the renderer.
        }
    }

    private static FrameworkElement BuildLabel(
        AppointmentDecoration d,
        AppointmentContext ctx,
        HorizontalAlignment h,
        VerticalAlignment v)
    {
        // A decoration without its own foreground color uses the context's foreground brush.
        Brush fg = d.ForeColor is { } c ? new SolidColorBrush(c) : ctx.Foreground;

        StackPanel content = new() { Orientation = Orientation.Horizontal, Spacing = 3 };
        if (!string.IsNullOrEmpty(d.Glyph))
        {
            FontIcon icon = new()
            {
                Glyph = d.Glyph,
                FontSize = d.FontSize,
                Foreground = fg,
                VerticalAlignment = VerticalAlignment.Center,
            };
            if (d.GlyphFontFamily is not null)
            {
                icon.FontFamily = d.GlyphFontFamily;
            }

            content.Children.Add(icon);
        }

        if (!string.IsNullOrWhiteSpace(d.Text))
        {
            content.Children.Add(new TextBlock
            {
                Text = d.Text,
                FontSize = d.FontSize,
                FontWeight = d.Bold ? FontWeights.SemiBold : FontWeights.Normal,
                Foreground = fg,
                VerticalAlignment = VerticalAlignment.Center,
                TextTrimming = TextTrimming.CharacterEllipsis,
                TextWrapping = TextWrapping.NoWrap,
            });
        }

        // Image decorations skip the chip, so they never get a background, border or padding.
        return Chip(content, d, h, v);
    }

    /// <summary>
    /// A brush that fades in the direction of <paramref name="h"/>/<paramref name="v"/>: a decoration sitting at or
    /// toward a corner keeps the fully opaque color on the inner side of its chip (the block-facing direction) and fades to
    /// 30% of its opacity outward. A centered decoration gets a solid brush.
    /// </summary>
    private static Brush FadeBrush(Windows.UI.Color color, HorizontalAlignment h, VerticalAlignment v)
    {
        if (h == HorizontalAlignment.Center && v == VerticalAlignment.Center)
        {
            return new SolidColorBrush(color);
        }

        // Gradient coordinates are relative to the chip, 0 to 1 on each axis; a centered axis
        // stays at 0.5, so an edge-only anchor fades along one axis only.
        double x = h switch { HorizontalAlignment.Right => 1, HorizontalAlignment.Left => 0, _ => 0.5 };
        double y = v switch { VerticalAlignment.Bottom => 1, VerticalAlignment.Top => 0, _ => 0.5 };
        double farX = h switch { HorizontalAlignment.Right => 0, HorizontalAlignment.Left => 1, _ => 0.5 };
        double farY = v switch { VerticalAlignment.Bottom => 0, VerticalAlignment.Top => 1, _ => 0.5 };
        // The faded end keeps 30% of the source alpha, truncated to a byte: alpha 255 gives 76,
        // alpha 100 gives 30.
        Windows.UI.Color clear = Windows.UI.Color.FromArgb((byte)(color.A * 0.3), color.R, color.G, color.B);
        // The gradient runs from the far (inner) point to the anchored corner, so the first half
        // stays solid and only the outer half fades; for Right/Bottom the line runs from (0,0) to
        // (1,1).
        return new LinearGradientBrush
        {
            StartPoint = new Windows.Foundation.Point(farX, farY),
            EndPoint = new Windows.Foundation.Point(x, y),
            GradientStops = { new GradientStop { Color = color, Offset = 0 }, new GradientStop { Color = color, Offset = 0.5 }, new GradientStop { Color = clear, Offset = 1 } },
        };
    }

    private static Border Chip(
        FrameworkElement child,
        AppointmentDecoration d,
        HorizontalAlignment h,
        VerticalAlignment v)
    {
        Border chip = new()
        {
            Child = child,
            Padding = new Thickness(7, 3, 7, 3),
            CornerRadius = new CornerRadius(9),
            Background = d.BackColor is { } bg ? FadeBrush(bg, h, v) : null,
            BorderBrush = d.BorderColor is { } border ? FadeBrush(border, h, v) : null,
            BorderThickness = d.BorderColor is null ? new Thickness(0) : new Thickness(1),
        };

        // Round the ends once the laid-out chip height settles; the initial (pre-measure) corner radius is a placeholder.
        chip.SizeChanged += (_, e) => chip.CornerRadius = new CornerRadius(e.NewSize.Height / 2);
        return chip;
    }

    /// <summary>
    /// Anchors <paramref name="el"/> at its own <see cref="Microsoft.UI.Xaml.Controls.Grid"/> alignment (e.g. edge
    /// anchoring), then shifts it outward from the host edge in the position's direction by half its laid-out size plus
    /// the decoration's own offset, so it straddles the block's edge at any size.
    /// </summary>
    private static void Position(
        FrameworkElement el,
        AppointmentDecoration d,
        HorizontalAlignment h,
        VerticalAlignment v)
    {
        el.HorizontalAlignment = h;
        el.VerticalAlignment = v;

        // Recomputed from scratch on every call, so repeated size changes replace the transform
        // rather than accumulate shifts.
        void Apply()
        {
            double dx = d.OffsetX;
            double dy = d.OffsetY;

            if (h == HorizontalAlignment.Left)
            {
                // Half the width moves the chip's centre onto the block's edge: a 40-wide chip at
                // Left with OffsetX 0 shifts by -20 and straddles the edge.
                dx -= el.ActualWidth / 2;
            }
            else if (h == HorizontalAlignment.Right)
            {
                dx += el.ActualWidth / 2;
            }

            if (v == VerticalAlignment.Top)
            {
                dy -= el.ActualHeight / 2;
            }
            else if (v == VerticalAlignment.Bottom)
            {
                dy += el.ActualHeight / 2;
            }

            el.RenderTransform = new TranslateTransform { X = dx, Y = dy };
        }

        // ActualWidth and ActualHeight are zero until layout runs, so the shift is only correct
        // after the first SizeChanged.
        el.SizeChanged += (_, _) => Apply();
        Apply(); // Best-effort first placement before the element has been measured; reapplied once sized.
    }

    private static (HorizontalAlignment H, VerticalAlignment V) Anchor(
        DecorationPosition pos,
        DecorationAlignment align)
    {
        // Float positions anchor like their plain counterparts; any unlisted position falls back
        // to the top-left corner.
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
    /// Near and any unlisted alignment map to the start of the edge.
    /// </summary>
    private static VerticalAlignment AlongVertical(DecorationAlignment a) => a switch
    {
        DecorationAlignment.Middle => VerticalAlignment.Center,
        DecorationAlignment.Far => VerticalAlignment.Bottom,
        _ => VerticalAlignment.Top,
    };

    private static HorizontalAlignment AlongHorizontal(DecorationAlignment a) => a switch
    {
        DecorationAlignment.Middle => HorizontalAlignment.Center,
        DecorationAlignment.Far => HorizontalAlignment.Right,
        _ => HorizontalAlignment.Left,
    };
}
