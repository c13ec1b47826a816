/*
 * Draws a templated icon from a back glyph or geometry, with a smaller front-glyph badge on top.
 * Setting BackGeometryKey looks the geometry up through the host's resolver and stores it in the
 * read-only BackData. Changes to Size or FrontSizeRatio resize the badge element and its glyph.
 * The template parts are fetched in OnApplyTemplate, so size changes made before the template
 * exists only take effect when it is applied, which runs the same sizing again.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Components.Core;

namespace Galtaro.Components.Primitives;

/// <summary>
/// A templated icon made of a background glyph and a smaller front-glyph badge.
/// The badge is sized from <see cref="Size"/> and <see cref="FrontSizeRatio"/>.
/// </summary>
public sealed class OverlayGlyphIcon : Control
{
    public static readonly DependencyProperty BackGlyphProperty =
        DependencyProperty.Register(nameof(BackGlyph), typeof(string), typeof(OverlayGlyphIcon),
            new PropertyMetadata(string.Empty));
    public string BackGlyph { get => (string)GetValue(BackGlyphProperty); set => SetValue(BackGlyphProperty, value); }

    public static readonly DependencyProperty BackGeometryKeyProperty =
        DependencyProperty.Register(nameof(BackGeometryKey), typeof(string), typeof(OverlayGlyphIcon),
            new PropertyMetadata(string.Empty, OnBackGeometryKeyChanged));
    public string BackGeometryKey { get => (string)GetValue(BackGeometryKeyProperty); set => SetValue(BackGeometryKeyProperty, value); }

    public static readonly DependencyProperty BackDataProperty =
        DependencyProperty.Register(nameof(BackData), typeof(Geometry), typeof(OverlayGlyphIcon), new PropertyMetadata(null));
    /// <summary>
    /// Set only from the BackGeometryKey callback, so callers drive it through the key.
    /// </summary>
    public Geometry? BackData { get => (Geometry?)GetValue(BackDataProperty); private set => SetValue(BackDataProperty, value); }

    private static void OnBackGeometryKeyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var icon = (OverlayGlyphIcon)d;
        // An empty key, or no resolver registered on the host, gives null; otherwise the
        // resolver's result is stored as is, null included.
        icon.BackData = e.NewValue is string key && !string.IsNullOrEmpty(key) && ComponentHost.ResolveGeometry is { } res ? res(key) : null;
    }

    public static readonly DependencyProperty FrontGlyphProperty =
        DependencyProperty.Register(nameof(FrontGlyph), typeof(string), typeof(OverlayGlyphIcon),
            new PropertyMetadata("\uE710"));
    public string FrontGlyph { get => (string)GetValue(FrontGlyphProperty); set => SetValue(FrontGlyphProperty, value); }

    public static readonly DependencyProperty SizeProperty =
        DependencyProperty.Register(nameof(Size), typeof(double), typeof(OverlayGlyphIcon),
            new PropertyMetadata(24.0, OnBadgeSizeChanged));
    public double Size { get => (double)GetValue(SizeProperty); set => SetValue(SizeProperty, value); }

    public static readonly DependencyProperty FrontSizeRatioProperty =
        DependencyProperty.Register(nameof(FrontSizeRatio), typeof(double), typeof(OverlayGlyphIcon),
            new PropertyMetadata(0.5, OnBadgeSizeChanged));
    public double FrontSizeRatio { get => (double)GetValue(FrontSizeRatioProperty); set => SetValue(FrontSizeRatioProperty, value); }

    public static readonly DependencyProperty BackForegroundProperty =
        DependencyProperty.Register(nameof(BackForeground), typeof(Brush), typeof(OverlayGlyphIcon), new PropertyMetadata(null));
    public Brush BackForeground { get => (Brush)GetValue(BackForegroundProperty); set => SetValue(BackForegroundProperty, value); }

    public static readonly DependencyProperty FrontForegroundProperty =
        DependencyProperty.Register(nameof(FrontForeground), typeof(Brush), typeof(OverlayGlyphIcon), new PropertyMetadata(null));
    public Brush FrontForeground { get => (Brush)GetValue(FrontForegroundProperty); set => SetValue(FrontForegroundProperty, value); }

    public static readonly DependencyProperty FrontBackgroundProperty =
        DependencyProperty.Register(nameof(FrontBackground), typeof(Brush), typeof(OverlayGlyphIcon), new PropertyMetadata(null));
    public Brush FrontBackground { get => (Brush)GetValue(FrontBackgroundProperty); set => SetValue(FrontBackgroundProperty, value); }

    /// <summary>
    /// Share of the badge's side used as the front glyph's font size; with the default Size 24 and
    /// ratio 0.5 the badge is 12 and the glyph 9.6.
    /// </summary>
    private const double FrontGlyphToBadge = 0.8;
    private FrameworkElement? _badge;
    private FontIcon? _frontGlyph;

    public OverlayGlyphIcon()
    {
        // Makes the control look up the default style keyed to this type for its template.
        DefaultStyleKey = typeof(OverlayGlyphIcon);
    }

    protected override void OnApplyTemplate()
    {
        base.OnApplyTemplate();
        // Missing parts are tolerated: the as casts leave the fields null and ApplyBadgeSize skips
        // them.
        _badge = GetTemplateChild("PART_Badge") as FrameworkElement;
        _frontGlyph = GetTemplateChild("PART_FrontGlyph") as FontIcon;
        // Applied here because size callbacks that fired before the template existed had no parts
        // to update.
        ApplyBadgeSize();
    }

    private static void OnBadgeSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        => ((OverlayGlyphIcon)d).ApplyBadgeSize();

    private void ApplyBadgeSize()
    {
        // A NaN ratio falls back to the default 0.5 and other ratios are clamped to 0..1, so ratio
        // 2 with Size 24 gives a 24 badge and a 19.2 glyph.
        double ratio = double.IsNaN(FrontSizeRatio) ? 0.5 : Math.Clamp(FrontSizeRatio, 0, 1);
        double badgeSize = Math.Max(0, Size * ratio);
        if (_badge is not null)
        {
            _badge.Width = badgeSize;
            _badge.Height = badgeSize;
        }
        // A zero badge, for example from a negative Size, still collapses the badge element but
        // leaves the glyph's last font size in place.
        if (_frontGlyph is not null && badgeSize > 0)
            _frontGlyph.FontSize = badgeSize * FrontGlyphToBadge;
    }
}
