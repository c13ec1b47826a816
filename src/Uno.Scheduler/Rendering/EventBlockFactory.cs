using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Shapes;
using Uno.Scheduler.Models;
using Windows.Storage.Streams;

namespace Uno.Scheduler.Rendering;

/// <summary>
///     Builds the visual for one appointment, in a specific render context.
///     <para>
///         Host content always comes from a <b>customisable template per context</b>; the library's built-in visual for
///         that context is the fallback used when the host supplies none. Three contexts are supported:
///     </para>
///     <list type="bullet">
///         <item><description><b>Timed</b> — the rich block on the timeline (subject + compact time range; long notes wrap).</description></item>
///         <item><description><b>Chip</b> — the compact pill in the month view (one line, ellipsised).</description></item>
///         <item><description><b>Bar</b> — the spanning strip in the multi-day band (one line, ellipsised).</description></item>
///     </list>
///     <para>
///         A <em>custom renderer</em> ( <see cref="AppointmentTemplating.Renderer" /> ) replaces the appointment visual
///         entirely. When the renderer returns an element, the shared chrome (fill, border, corner radius) is applied
///         on top so custom visuals stay consistent with the rest of the calendar.
///     </para>
/// </summary>
internal static class EventBlockFactory
{
    private static readonly string RecurrenceGlyph = "\uE8EE";
    private static readonly string LockedGlyph = "\uE72E";
    private static readonly string CompleteGlyph = "\uE73E";
    private static readonly string ConfirmedGlyph = "\uEC61";
    private static readonly string CancelledGlyph = "\uE711";
    private static readonly string TentativeGlyph = "\uE897";
    private static readonly SolidColorBrush CompleteGreen = new(Windows.UI.Color.FromArgb(0xFF, 0x2E, 0x7D, 0x32));
    private static readonly SolidColorBrush ConfirmedBlue = new(Windows.UI.Color.FromArgb(0xFF, 0x15, 0x65, 0xC0));
    internal static readonly SolidColorBrush TimePillBackBrush = new(Windows.UI.Color.FromArgb(0xE6, 0xDD, 0xDD, 0xDD));
    internal static readonly SolidColorBrush TimePillForegroundBrush = new(Windows.UI.Color.FromArgb(0xFF, 0x33, 0x33, 0x33));
    private static readonly SolidColorBrush GlyphDark = new(Windows.UI.Color.FromArgb(0xFF, 0x2B, 0x2B, 0x2B));
    private static readonly SolidColorBrush LockedRed = new(Windows.UI.Color.FromArgb(0xFF, 0xCC, 0x10, 0x10));
    private static readonly SolidColorBrush LockedGlyphForeground = new(Windows.UI.Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF));

    public static FrameworkElement CreateTimed(AppointmentModel appt, SchedulerPalette palette, AppointmentTemplating templating)
    {
        var context = new AppointmentContext(appt, palette, AppointmentSurface.Timed, showTime: true,
            cornerRadius: templating.CornerRadius, showTiles: templating.ShowTiles);
        return Render(context, templating, templating.TimedTemplate, DefaultTimed);
    }

    public static FrameworkElement CreateChip(AppointmentModel appt, SchedulerPalette palette,
        AppointmentTemplating templating, bool showTime = false)
    {
        // Chips and bars use a fixed corner radius of 3 instead of the templating radius, to suit
        // their small size.
        var context = new AppointmentContext(appt, palette, AppointmentSurface.Chip, showTime,
            cornerRadius: 3, showTiles: templating.ShowTiles);
        return Render(context, templating, templating.ChipTemplate, DefaultChip);
    }

    public static FrameworkElement CreateBar(AppointmentModel appt, SchedulerPalette palette,
        AppointmentTemplating templating)
    {
        var context = new AppointmentContext(appt, palette, AppointmentSurface.Bar, showTime: false,
            cornerRadius: 3, showTiles: templating.ShowTiles);
        return Render(context, templating, templating.BarTemplate, DefaultBar);
    }

    /// <summary>
    ///     Renders one appointment for the chosen context, then attaches a hover tooltip carrying the same
    ///     modular content <em>outside</em> the (possibly hand-rolled) visual.
    /// </summary>
    private static FrameworkElement Render(AppointmentContext context, AppointmentTemplating templating,
        DataTemplate? template, Func<AppointmentContext, FrameworkElement> fallback)
    {
        var block = BuildBlock(context, templating, template, fallback);
        // The tooltip is attached after the block is built and whichever path produced it, so even
        // a host renderer's element always gets a tooltip.
        AttachTooltip(block, context, templating);
        return block;
    }

    private static FrameworkElement BuildBlock(AppointmentContext context, AppointmentTemplating templating,
        DataTemplate? template, Func<AppointmentContext, FrameworkElement> fallback)
    {
        // 1) Host-supplied renderer. The library still applies the standard chrome so the
        //    custom visual keeps consistent colours, border and corner radius.
        if (templating.Renderer?.Invoke(context) is { } custom)
        {
            // Chrome wraps the custom element in a Border and applies the tentative stripe and
            // decorations, so a host renderer never has to draw those itself. A null return from
            // the renderer falls through to the template, then to the built-in visual.
            return Chrome(context, custom);
        }

        // 2) Host template for this context. The template is given the context and rendered inside a
        //    ContentControl carrying the context's colours, border and corner radius; the host's
        //    template owns the visual.
        if (template is not null)
        {
            // The ContentControl path skips WithTentativeStripe and DecorationFactory.Apply, so a
            // host template has to render tentative state and decorations on its own.
            var control = new ContentControl
            {
                Content = context,
                ContentTemplate = template,
                Foreground = context.Foreground,
                Background = context.BackBrush,
                BorderBrush = context.BorderBrush,
                BorderThickness = new Thickness(1),
                CornerRadius = new CornerRadius(context.CornerRadius),
                Tag = context.Appointment,
                IsTabStop = false,
                Padding = new Thickness(0),
                HorizontalContentAlignment = HorizontalAlignment.Stretch,
                VerticalContentAlignment = VerticalAlignment.Stretch,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
            };
            return control;
        }

        // 3) Built-in visual for the context.
        return fallback(context);
    }

    /// <summary>Gives the block a hover tooltip with the modular content. Always present, even for custom visuals.</summary>
    private static void AttachTooltip(FrameworkElement block, AppointmentContext context, AppointmentTemplating templating)
    {
        ToolTipService.SetToolTip(block, new ToolTip { Content = BuildTooltipContent(context, templating) });
    }

    /// <summary>Tooltip body for the default (timed-visual) rendering path.</summary>
    internal static FrameworkElement BuildTooltipContent(AppointmentModel appt, SchedulerPalette palette, AppointmentTemplating templating) =>
        BuildTooltipContent(new AppointmentContext(appt, palette, AppointmentSurface.Timed, showTime: true,
            cornerRadius: templating.CornerRadius, showTiles: true), templating);

    private static FrameworkElement BuildTooltipContent(AppointmentContext context, AppointmentTemplating templating)
    {
        // 1) Host renderer: hand back the tooltip body verbatim.
        if (templating.TooltipRenderer?.Invoke(context) is { } custom)
        {
            // A tooltip renderer's element is returned unwrapped, with no padding or frame added
            // around it.
            return custom;
        }

        // 2) Host template: bind the context, leave the library's frame out of the way.
        if (templating.TooltipTemplate is not null)
        {
            // Only the content and template are set here, so the host template controls all
            // styling of the tooltip body.
            return new ContentControl
            {
                Content = context,
                ContentTemplate = templating.TooltipTemplate,
            };
        }

        // 3) Built-in rich details — the LIBRARY-OWNED content, independent of the visual template.
        return DefaultTooltip(context);
    }

    /// <summary>Applies the standard fill + 1px border + corner radius around custom content.</summary>
    private static FrameworkElement Chrome(AppointmentContext context, FrameworkElement content) =>
        DecorationFactory.Apply(
            new Border
            {
                Background = context.BackBrush,
                BorderBrush = context.BorderBrush,
                BorderThickness = new Thickness(1),
                CornerRadius = new CornerRadius(context.CornerRadius),
                Child = WithTentativeStripe(context, content),
                DataContext = context,
                Tag = context.Appointment,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
            },
            context);

    // ------------------------------------------------------------------ built-in renderings

    private static FrameworkElement DefaultTimed(AppointmentContext context)
    {
        var accent = new Rectangle
        {
            Fill = context.BarBrush,
            Width = 3,
        };
        // The outer grid uses four columns: accent (0), leading glyphs (1), body (2, star-sized)
        // and tiles (3). The optional parts leave their Auto column at zero width when they are
        // absent.
        Grid.SetColumn(accent, 0);

        var title = new TextBlock
        {
            Text = context.Subject,
            FontSize = 12,
            FontWeight = FontWeights.SemiBold,
            Foreground = context.Foreground,
            VerticalAlignment = VerticalAlignment.Top,
            TextTrimming = TextTrimming.CharacterEllipsis,
            TextWrapping = TextWrapping.NoWrap,
        };

        var timePill = new TextBlock
        {
            Text = context.CompactTimeRange,
            FontSize = 10,
            Foreground = TimePillForegroundBrush,
            TextTrimming = TextTrimming.CharacterEllipsis,
            TextWrapping = TextWrapping.NoWrap,
        };

        var hostButton = new Border
        {
            Child = timePill,
            Background = TimePillBackBrush,
            CornerRadius = new CornerRadius(8),
            Padding = new Thickness(5, 1, 5, 1),
            HorizontalAlignment = HorizontalAlignment.Right,
            VerticalAlignment = VerticalAlignment.Bottom,
        };

        var titlePanel = new StackPanel { VerticalAlignment = VerticalAlignment.Top };
        titlePanel.Children.Add(title);

        // The separator and note are added only when the note has non-whitespace text, so a blank
        // note adds no empty rows.
        if (!string.IsNullOrWhiteSpace(context.Note))
        {
            titlePanel.Children.Add(new Border { Height = 1, Background = context.Foreground, Opacity = 0.25, Margin = new Thickness(0, 3, 0, 3) });
            titlePanel.Children.Add(new TextBlock
            {
                Text = context.Note, FontSize = 11, Opacity = 0.9, Foreground = context.Foreground,
                TextWrapping = TextWrapping.Wrap, TextTrimming = TextTrimming.CharacterEllipsis,
            });
        }

        var body = new Grid { Margin = new Thickness(5, 2, 4, 2) };
        body.Children.Add(titlePanel);
        // Both children sit in the same single cell, so the time pill overlays the bottom-right
        // corner of the title panel rather than taking a row of its own.
        body.Children.Add(hostButton);
        Grid.SetColumn(body, 2);

        var outer = new Grid();
        outer.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        outer.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        outer.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        outer.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        outer.Children.Add(accent);
        outer.Children.Add(body);

        // Leading column: state glyphs; the lock glyph is left out when the locked ribbon is shown.
        var leadingIcons = BuildIndicators(context, 12, Orientation.Vertical, includeLock: !context.IsLocked);
        if (leadingIcons is not null)
        {
            leadingIcons.VerticalAlignment = VerticalAlignment.Top;
            leadingIcons.Margin = new Thickness(3, 3, 0, 3);
            Grid.SetColumn(leadingIcons, 1);
            outer.Children.Add(leadingIcons);
        }

        // Trailing column: modular tiles (BLOCK 8).
        var tiles = BuildTiles(context, defaultSize: 10, orientation: Orientation.Vertical);
        if (tiles is not null)
        {
            tiles.VerticalAlignment = VerticalAlignment.Top;
            tiles.Margin = new Thickness(2, 3, 3, 3);
            Grid.SetColumn(tiles, 3);
            outer.Children.Add(tiles);
        }

        // Only the timed surface uses the locked ribbon; chips and bars show the lock as a glyph
        // instead.
        return context.IsLocked ? LockedShell(context, outer) : Shell(context, outer);
    }

    private static FrameworkElement DefaultChip(AppointmentContext context)
    {
        var accent = new Rectangle { Fill = context.BarBrush, Width = 4, VerticalAlignment = VerticalAlignment.Stretch, Margin = new Thickness(0, 0, 5, 0) };
        Grid.SetColumn(accent, 0);

        // All-day appointments never get a start time prefix, even when showTime is set. Two
        // spaces separate the time from the subject.
        string text = context.ShowTime && !context.IsAllDay ? context.CompactStart + "  " + context.Subject : context.Subject;
        var label = new TextBlock
        {
            Text = text,
            FontSize = 11,
            Foreground = context.Foreground,
            VerticalAlignment = VerticalAlignment.Center,
            TextTrimming = TextTrimming.CharacterEllipsis,
            TextWrapping = TextWrapping.NoWrap,
        };
        Grid.SetColumn(label, 2);

        // Leading column: recurrence + lock indicators (BLOCK 4.3). The month chip is too narrow for the
        // locked ribbon, so the lock shows as a glyph here.
        var innerGrid = new Grid
        {
            Margin = new Thickness(3, 1, 5, 1),
        };
        innerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        innerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        innerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        innerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        innerGrid.Children.Add(accent);
        innerGrid.Children.Add(label);

        var indicators = BuildIndicators(context, 11, Orientation.Horizontal);
        if (indicators is not null)
        {
            indicators.VerticalAlignment = VerticalAlignment.Center;
            indicators.Margin = new Thickness(0, 0, 4, 0);
            Grid.SetColumn(indicators, 1);
            innerGrid.Children.Add(indicators);
        }

        // Trailing column: modular tiles (BLOCK 8).
        var tiles = BuildTiles(context, defaultSize: 9, orientation: Orientation.Horizontal);
        if (tiles is not null)
        {
            tiles.VerticalAlignment = VerticalAlignment.Center;
            tiles.Margin = new Thickness(4, 0, 0, 0);
            Grid.SetColumn(tiles, 3);
            innerGrid.Children.Add(tiles);
        }

        return Shell(context, innerGrid);
    }

    private static FrameworkElement DefaultBar(AppointmentContext context)
    {
        var accent = new Rectangle { Fill = context.BarBrush, Width = 3 };
        Grid.SetColumn(accent, 0);
        var text = new TextBlock
        {
            Text = context.Subject,
            FontSize = 11,
            FontWeight = FontWeights.SemiBold,
            Foreground = context.Foreground,
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(5, 0, 4, 0),
            TextTrimming = TextTrimming.CharacterEllipsis,
            TextWrapping = TextWrapping.NoWrap,
        };
        Grid.SetColumn(text, 2);
        var grid = new Grid();
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.Children.Add(accent);
        grid.Children.Add(text);

        // Leading column: recurrence + lock indicators (BLOCK 4.3).
        var indicators = BuildIndicators(context, 11, Orientation.Horizontal);
        if (indicators is not null)
        {
            indicators.VerticalAlignment = VerticalAlignment.Center;
            indicators.Margin = new Thickness(4, 0, 0, 0);
            Grid.SetColumn(indicators, 1);
            grid.Children.Add(indicators);
        }

        // Trailing column: modular tiles (BLOCK 8).
        var tiles = BuildTiles(context, defaultSize: 9, orientation: Orientation.Horizontal);
        if (tiles is not null)
        {
            tiles.VerticalAlignment = VerticalAlignment.Center;
            tiles.Margin = new Thickness(4, 0, 0, 0);
            Grid.SetColumn(tiles, 3);
            grid.Children.Add(tiles);
        }

        return Shell(context, grid);
    }

    /// <summary>
    ///     Layers the candy-stripe tentative pattern over the block content when the appointment is tentative.
    ///     The stripe overlay ignores hit testing so the block stays interactive.
    /// </summary>
    private static FrameworkElement WithTentativeStripe(AppointmentContext context, FrameworkElement content)
    {
        if (!context.IsTentative)
        {
            return content;
        }
        // The stripe Border is added after the content, so it draws on top of it. With hit testing
        // turned off, pointer input still reaches the content underneath.
        var grid = new Grid();
        grid.Children.Add(content);
        grid.Children.Add(new Border
        {
            Background = CandyStripeBrush(),
            IsHitTestVisible = false,
        });
        return grid;
    }

    /// <summary>
    ///     Faint white diagonal stripes: a <see cref="LinearGradientBrush" /> in absolute coordinates from (0,0) to
    ///     (9,9), half tinted and half clear, repeating along its axis.
    /// </summary>
    private static Brush CandyStripeBrush()
    {
        // Alpha 0x2C is about 17 percent white, faint enough to leave the text under the stripes
        // readable.
        Windows.UI.Color dark = Windows.UI.Color.FromArgb(0x2C, 0xFF, 0xFF, 0xFF);
        Windows.UI.Color clear = Windows.UI.Color.FromArgb(0x00, 0xFF, 0xFF, 0xFF);
        // With absolute mapping the stripe period is fixed in pixels and does not stretch with the
        // block's size. The gradient axis runs at 45 degrees, so Repeat tiles it along that
        // diagonal.
        var brush = new LinearGradientBrush
        {
            MappingMode = BrushMappingMode.Absolute,
            StartPoint = new(0f, 0f),
            EndPoint = new(9f, 9f),
            SpreadMethod = GradientSpreadMethod.Repeat,
        };
        // The paired stops at offset 0.5 make a hard edge instead of a fade: the first half of
        // each period is tinted and the second half is clear.
        brush.GradientStops.Add(new GradientStop { Color = dark, Offset = 0.0 });
        brush.GradientStops.Add(new GradientStop { Color = dark, Offset = 0.5 });
        brush.GradientStops.Add(new GradientStop { Color = clear, Offset = 0.5 });
        brush.GradientStops.Add(new GradientStop { Color = clear, Offset = 1.0 });
        return brush;
    }

    /// <summary>Default chrome wrapper for the built-in visuals — same shape as <see cref="Chrome" />.</summary>
    private static FrameworkElement Shell(AppointmentContext context, FrameworkElement content) =>
        DecorationFactory.Apply(
            new Border
            {
                Background = context.BackBrush,
                BorderBrush = context.BorderBrush,
                BorderThickness = new Thickness(1),
                CornerRadius = new CornerRadius(context.CornerRadius),
                Child = WithTentativeStripe(context, content),
                DataContext = context,
                Tag = context.Appointment,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
            },
            context);

    /// <summary>
    ///     Locked-state shell (BLOCK 4.3): the block visual <em>plus</em> a red “lock ribbon” pinned to the
    ///     bottom edge with the padlock glyph in the middle, inside a red border.
    /// </summary>
    private static FrameworkElement LockedShell(AppointmentContext context, FrameworkElement content)
    {
        var ribbon = new Border
        {
            Background = LockedRed,
            Height = 14,
            CornerRadius = new CornerRadius(0, 0, context.CornerRadius, context.CornerRadius),
            HorizontalAlignment = HorizontalAlignment.Stretch,
            VerticalAlignment = VerticalAlignment.Bottom,
            Child = new FontIcon
            {
                Glyph = LockedGlyph,
                FontSize = 10,
                Foreground = LockedGlyphForeground,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
            },
        };
        // The ribbon has its own tooltip. While the pointer is over it, this overrides the block's
        // detail tooltip.
        ToolTipService.SetToolTip(ribbon, "Locked");

        // Stack the block content over the ribbon.
        var host = new Grid();
        host.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        host.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        // The content row is star-sized and the ribbon row is Auto, so the ribbon keeps its 14 px
        // height at the bottom and the content gets the rest.
        Grid.SetRow(content, 0);
        host.Children.Add(content);
        Grid.SetRow(ribbon, 1);
        host.Children.Add(ribbon);

        return DecorationFactory.Apply(
            new Border
            {
                Background = context.BackBrush,
                BorderBrush = LockedRed,
                BorderThickness = new Thickness(1, 1, 1, 0),
                CornerRadius = new CornerRadius(context.CornerRadius),
                Child = WithTentativeStripe(context, host),
                DataContext = context,
                Tag = context.Appointment,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
            },
            context);
    }

    /// <summary>The built-in tooltip body, used when the host supplies no tooltip renderer or template.</summary>
    private static FrameworkElement DefaultTooltip(AppointmentContext context)
    {
        var panel = new StackPanel { Spacing = 4, MaxWidth = 340 };

        // Compose the title row: subject + lock/state indicators (BLOCK 4.3) on the right.
        var titleRow = new Grid();
        titleRow.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        titleRow.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        var titleBlock = new TextBlock
        {
            Text = context.Subject,
            FontWeight = FontWeights.SemiBold,
            FontSize = 14,
            Foreground = context.Foreground,
            TextWrapping = TextWrapping.Wrap,
            VerticalAlignment = VerticalAlignment.Center,
        };
        Grid.SetColumn(titleBlock, 0);
        titleRow.Children.Add(titleBlock);

        var tooltipIndicators = BuildIndicators(context, 13, Orientation.Horizontal);
        if (tooltipIndicators is not null)
        {
            tooltipIndicators.VerticalAlignment = VerticalAlignment.Top;
            tooltipIndicators.Margin = new Thickness(8, 1, 0, 0);
            Grid.SetColumn(tooltipIndicators, 1);
            titleRow.Children.Add(tooltipIndicators);
        }

        // The outer border's 4 px left padding lets the BarBrush show as an accent strip beside
        // the inner BackBrush panel.
        panel.Children.Add(new Border
        {
            Background = context.BarBrush,
            CornerRadius = new CornerRadius(context.CornerRadius),
            Padding = new Thickness(4, 0, 0, 0),
            Child = new Border
            {
                Background = context.BackBrush,
                CornerRadius = new CornerRadius(context.CornerRadius),
                Padding = new Thickness(8, 4, 8, 4),
                Child = titleRow,
            },
        });

        // Date + time, with a duration annotation for timed appointments.
        panel.Children.Add(new TextBlock { Text = context.Start.ToString("dddd, MMM d, yyyy"), FontSize = 12, Opacity = 0.8 });
        // All-day appointments skip the duration annotation. A null result leaves the time range
        // without brackets.
        var durationText = context.IsAllDay ? null : FormatDuration(context.Appointment.Duration);
        panel.Children.Add(new TextBlock
        {
            Text = durationText is null ? context.TimeRange : $"{context.TimeRange}  ({durationText})",
            FontSize = 12,
            Opacity = 0.8,
            TextWrapping = TextWrapping.Wrap,
        });

        // Supplemental details carried on the appointment (location, organiser, attendees, ...); only rows
        // with a value are shown.
        var populatedDetails = context.Details.Where(d => !string.IsNullOrWhiteSpace(d.Value)).ToList();
        if (populatedDetails.Count > 0)
        {
            panel.Children.Add(Divider(context));
            foreach (var detail in populatedDetails)
            {
                panel.Children.Add(DetailRow(context, detail.Label, detail.Value));
            }
        }

        if (!string.IsNullOrWhiteSpace(context.Note))
        {
            panel.Children.Add(Divider(context));
            panel.Children.Add(new TextBlock { Text = context.Note, FontSize = 12, TextWrapping = TextWrapping.Wrap });
        }

        // Private memo, under its own header.
        if (!string.IsNullOrWhiteSpace(context.Memo))
        {
            panel.Children.Add(Divider(context));
            panel.Children.Add(new TextBlock { Text = "Internal memo", FontSize = 10, Opacity = 0.6, FontWeight = FontWeights.SemiBold });
            panel.Children.Add(new TextBlock { Text = context.Memo, FontSize = 12, FontStyle = Windows.UI.Text.FontStyle.Italic, TextWrapping = TextWrapping.Wrap });
        }

        // Tiles + adornments (BLOCK 8). Each decoration may carry an image, a glyph or text; each is rendered
        // as a small chip and lives OUTSIDE the visual template.
        AppendDecorations(panel, context, "Tiles", context.Tiles);
        AppendDecorations(panel, context, "Adornments", context.Adornments);

        return panel;
    }

    // ----------------------------------------------------------------- decorations

    /// <summary>Appends a header + row of decoration chips (text or image) to a tooltip/details panel.</summary>
    private static void AppendDecorations(StackPanel panel, AppointmentContext context, string header, IList<AppointmentDecoration> items)
    {
        // An empty list adds nothing, not even the header. The header and divider are still added
        // when items exist but none of them yield a chip.
        if (items.Count == 0)
        {
            return;
        }
        panel.Children.Add(Divider(context));
        panel.Children.Add(new TextBlock { Text = header, FontSize = 10, Opacity = 0.6, FontWeight = FontWeights.SemiBold });
        var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 4 };
        foreach (var d in items)
        {
            if (TooltipDecorationChip(d, context) is { } chip)
            {
                row.Children.Add(chip);
            }
        }
        if (row.Children.Count > 0)
        {
            panel.Children.Add(row);
        }
    }

    /// <summary>A single tooltip chip for a <see cref="AppointmentDecoration" /> — image first, else glyph, else text.</summary>
    private static FrameworkElement? TooltipDecorationChip(AppointmentDecoration d, AppointmentContext context)
    {
        // Image bytes take priority over glyph and text. An empty array counts as no image.
        // Malformed bytes still produce an Image element, which then stays blank.
        if (d.Image is { Length: > 0 } bytes)
        {
            return TileImage(bytes);
        }

        FrameworkElement? inner;
        if (!string.IsNullOrEmpty(d.Glyph))
        {
            var icon = new FontIcon { Glyph = d.Glyph, FontSize = 12, Foreground = d.ForeColor is { } glyphColor ? new SolidColorBrush(glyphColor) : GlyphDark };
            if (d.GlyphFontFamily is not null)
            {
                icon.FontFamily = d.GlyphFontFamily;
            }
            inner = icon;
        }
        else if (!string.IsNullOrWhiteSpace(d.Text))
        {
            inner = new TextBlock
            {
                Text = d.Text,
                FontSize = 11,
                FontWeight = d.Bold ? FontWeights.SemiBold : FontWeights.Normal,
                Foreground = d.ForeColor is { } textColor ? new SolidColorBrush(textColor) : GlyphDark,
            };
        }
        else
        {
            // A decoration with no image, no glyph and only whitespace text produces no chip.
            return null;
        }

        return new Border
        {
            Child = inner,
            Background = TimePillBackBrush,
            CornerRadius = new CornerRadius(8),
            Padding = new Thickness(6, 1, 6, 1),
        };
    }

    private static Border Divider(AppointmentContext context) =>
        new() { Height = 1, Background = context.BorderBrush, Margin = new Thickness(0, 3, 0, 3) };

    /// <summary>One tooltip detail row: a dimmed label column and a value column.</summary>
    private static Grid DetailRow(AppointmentContext context, string label, string value)
    {
        var row = new Grid();
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        var key = new TextBlock
        {
            Text = string.IsNullOrWhiteSpace(label) ? string.Empty : label,
            FontSize = 12,
            Opacity = 0.7,
            MinWidth = 64,
            Margin = new Thickness(0, 0, 8, 0),
            VerticalAlignment = VerticalAlignment.Top,
        };
        Grid.SetColumn(key, 0);
        row.Children.Add(key);
        var val = new TextBlock { Text = value, FontSize = 12, TextWrapping = TextWrapping.Wrap };
        Grid.SetColumn(val, 1);
        row.Children.Add(val);
        return row;
    }

    /// <summary>Duration as <c>1h 30m</c> / <c>45m</c> / <c>2h</c> for the tooltip time line.</summary>
    private static string FormatDuration(TimeSpan d)
    {
        // Hours come from TotalHours, truncated, so days roll into hours. For example, 1 day 2 h
        // 30 min gives "26h 30m", and 90 min gives "1h 30m".
        var hours = (int)d.TotalHours;
        var minutes = d.Minutes;
        // Under one minute (for example 30 s), the result is "0m", because seconds are dropped.
        return hours > 0 && minutes > 0 ? $"{hours}h {minutes}m" : hours > 0 ? $"{hours}h" : $"{minutes}m";
    }

    /// <summary>
    ///     Modular tiles rendered inside an appointment visual (BLOCK 8.1). Each tile carries its own
    ///     content (image or text).
    /// </summary>
    private static StackPanel? BuildTiles(AppointmentContext context, double defaultSize,
        Orientation orientation = Orientation.Vertical)
    {
        // Returns null when tiles are switched off, when there are none, or when every tile is
        // empty, so callers can skip adding a column.
        if (!context.ShowTiles || context.Tiles.Count == 0)
        {
            return null;
        }

        var panel = new StackPanel { Orientation = orientation, Spacing = 2 };
        foreach (var t in context.Tiles)
        {
            // An image takes priority over text. A tile with neither is skipped.
            FrameworkElement? element = t.Image is { Length: > 0 } bytes ? TileImage(bytes) : !string.IsNullOrWhiteSpace(t.Text) ? TileText(t, context, defaultSize) : null;
            if (element is not null)
            {
                panel.Children.Add(element);
            }
        }
        return panel.Children.Count > 0 ? panel : null;
    }

    private static FrameworkElement TileText(AppointmentDecoration t, AppointmentContext context, double defaultSize)
    {
        var lbl = new TextBlock
        {
            Text = t.Text,
            FontSize = t.FontSize > 0 ? t.FontSize : defaultSize,
            FontWeight = t.Bold ? FontWeights.SemiBold : FontWeights.Normal,
            Foreground = t.ForeColor is { } color ? new SolidColorBrush(color) : GlyphDark,
            TextTrimming = TextTrimming.CharacterEllipsis,
            TextWrapping = TextWrapping.NoWrap,
        };
        return new Border
        {
            Child = lbl,
            Background = TimePillBackBrush,
            CornerRadius = new CornerRadius(8),
            Padding = new Thickness(5, 1, 5, 1),
            HorizontalAlignment = HorizontalAlignment.Right,
        };
    }

    private static FrameworkElement TileImage(byte[] bytes)
    {
        var bmp = new BitmapImage();
        // The load is not awaited, so the Image is returned at once and appears when decoding
        // finishes. The bytes are wrapped in a stream for the length of the load.
        _ = LoadTileImageAsync(bmp, bytes);
        // The 18 px caps keep one image from changing the block's row height, and Uniform keeps
        // the aspect ratio.
        return new Image { Source = bmp, Stretch = Stretch.Uniform, MaxHeight = 18, MaxWidth = 18 };
    }

    private static async Task LoadTileImageAsync(BitmapImage bmp, byte[] bytes)
    {
        try
        {
            using var ms = new MemoryStream(bytes);
            await bmp.SetSourceAsync(ms.AsRandomAccessStream());
        }
        catch
        {
            // ignore malformed image bytes; the image stays empty and the tile renders nothing.
        }
    }

    /// <summary>
    ///     Row of semantic indicator glyphs (BLOCK 4.3) for recurrence, confirmation, completion, lock,
    ///     cancellation and tentativeness, plus each <see cref="AppointmentModel.Indicators" /> entry. Uses the
    ///     host’s custom glyphs/colours if the appointment supplies them, otherwise the library’s defaults.
    /// </summary>
    private static StackPanel? BuildIndicators(AppointmentContext context, double size,
        Orientation orientation = Orientation.Horizontal, bool includeLock = true)
    {
        // The built-in glyphs always appear in this fixed order, ahead of any host indicators.
        var panel = new StackPanel { Orientation = orientation, Spacing = 3 };
        if (context.IsRecurring)
        {
            panel.Children.Add(BuildGlyph(RecurrenceGlyph, GlyphDark, size, "Recurring"));
        }
        if (includeLock && context.IsLocked)
        {
            panel.Children.Add(BuildGlyph(LockedGlyph, GlyphDark, size, "Locked"));
        }
        if (context.IsComplete)
        {
            panel.Children.Add(BuildGlyph(CompleteGlyph, CompleteGreen, size, "Complete"));
        }
        if (context.IsConfirmed)
        {
            panel.Children.Add(BuildGlyph(ConfirmedGlyph, ConfirmedBlue, size, "Confirmed"));
        }
        if (context.IsCancelled)
        {
            panel.Children.Add(BuildGlyph(CancelledGlyph, GlyphDark, size, "Cancelled"));
        }
        if (context.IsTentative)
        {
            panel.Children.Add(BuildGlyph(TentativeGlyph, GlyphDark, size, "Tentative"));
        }
        foreach (var ind in context.Indicators)
        {
            // Host indicators with a null or empty glyph are skipped.
            if (!string.IsNullOrEmpty(ind.Glyph))
            {
                var brush = ind.Color is { } color ? new SolidColorBrush(color) : GlyphDark;
                panel.Children.Add(BuildGlyph(ind.Glyph, brush, size, ind.Tooltip, ind.FontFamily));
            }
        }
        // Returns null when there is nothing to show, so callers add no empty panel to the layout.
        return panel.Children.Count > 0 ? panel : null;
    }

    private static FrameworkElement BuildGlyph(string glyph, Brush brush, double size, string? tooltip = null,
        FontFamily? font = null)
    {
        var icon = new FontIcon { Glyph = glyph, FontSize = size, Foreground = brush, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
        if (font is not null)
        {
            icon.FontFamily = font;
        }
        // Round box 8 px larger than the glyph.
        double box = size + 8;
        var box2 = new Border { Width = box, Height = box, CornerRadius = new CornerRadius(box / 2), Background = TimePillBackBrush, Child = icon };
        if (!string.IsNullOrEmpty(tooltip))
        {
            ToolTipService.SetToolTip(box2, tooltip);
        }
        return box2;
    }
}
