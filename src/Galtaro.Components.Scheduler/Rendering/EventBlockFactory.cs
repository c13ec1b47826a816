/*
 * Builds the WinUI elements that draw a scheduler event on three surfaces (timed blocks, chips and
 * bars) and the hover tooltip attached to each block. Each public Create method wraps the event in
 * an AppointmentContext and hands it to Render. Render builds the block from a caller renderer
 * (wrapped in standard chrome), else a caller DataTemplate, else the surface default, and then
 * attaches a tooltip chosen in the same order. The defaults share the same helpers:
 * BuildIndicators for state badges, BuildTiles and Tile for pinned decorations, and Shell or
 * LockedShell for the outer frame that DecorationFactory finishes. The static brushes are shared
 * by every block, while each element tree is built fresh per call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using Galtaro.Components.Scheduler.Models;

namespace Galtaro.Components.Scheduler.Rendering;

/// <summary>
/// Builds the visual for an event block. Every builder below is the default
/// rendering of one surface; <see cref="CreateTimed"/>, <see cref="CreateChip"/>
/// and <see cref="CreateBar"/> return a custom element from the caller's
/// <see cref="AppointmentTemplating"/> when one is configured, otherwise the
/// default.
/// </summary>
internal static class EventBlockFactory
{
    private const double SubjectLineHeight = 16d;
    private const double TimePillHeight = 16d;

    /// <summary>
    /// Icon-font glyphs for the built-in state badges; BuildIndicators pairs each with its tooltip
    /// word, and LockedGlyph also appears inside the locked band.
    /// </summary>
    private static readonly string RecurrenceGlyph = "\uE8EE";
    private static readonly string LockedGlyph = "\uE72E";
    private static readonly string CompleteGlyph = "\uE73E";
    private static readonly string ConfirmedGlyph = "\uEC61";
    private static readonly string CanceledGlyph = "\uE711";
    private static readonly string TentativeGlyph = "\uE897";

    // Badge colours.
    private static readonly Microsoft.UI.Xaml.Media.SolidColorBrush CompleteGreen =
        new(Windows.UI.Color.FromArgb(0xFF, 0x2E, 0x7D, 0x32));
    private static readonly Microsoft.UI.Xaml.Media.SolidColorBrush ConfirmedBlue =
        new(Windows.UI.Color.FromArgb(0xFF, 0x15, 0x65, 0xC0));
    /// <summary>
    /// Default foreground for badges, tile glyphs, tile text and tooltip chips whenever a
    /// decoration or indicator gives no colour of its own.
    /// </summary>
    private static readonly Microsoft.UI.Xaml.Media.SolidColorBrush GlyphDark =
        new(Windows.UI.Color.FromArgb(0xFF, 0x2B, 0x2B, 0x2B));

    // The light-grey pill used for the time range and indicator chips.
    internal static readonly Microsoft.UI.Xaml.Media.SolidColorBrush TimePillBackBrush =
        new(Windows.UI.Color.FromArgb(0xE6, 0xDD, 0xDD, 0xDD));
    /// <summary>
    /// Text colour of the time pill on timed blocks; the back brush above is also reused behind
    /// tiles without a BackColor, tooltip chips and every indicator circle.
    /// </summary>
    internal static readonly Microsoft.UI.Xaml.Media.SolidColorBrush TimePillForegroundBrush =
        new(Windows.UI.Color.FromArgb(0xFF, 0x33, 0x33, 0x33));

    // The red band of a locked event: a solid red block and a white lock glyph at
    // the bottom of the event.
    private static readonly Microsoft.UI.Xaml.Media.SolidColorBrush LockedRed =
        new(Windows.UI.Color.FromArgb(0xFF, 0xCC, 0x10, 0x10));
    /// <summary>
    /// Foreground of the lock glyph inside the locked band; LockedRed fills that band and also
    /// becomes the outer border of a locked block.
    /// </summary>
    private static readonly Microsoft.UI.Xaml.Media.SolidColorBrush LockedGlyphForeground =
        new(Windows.UI.Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF));

    /// <summary>
    /// Timed blocks always pass showTime true and use the caller's configured corner radius, while
    /// chips and bars use a fixed radius of 3.
    /// </summary>
    public static FrameworkElement CreateTimed(AppointmentModel appt, SchedulerPalette palette, AppointmentTemplating templating) =>
        Render(new AppointmentContext(appt, palette, AppointmentSurface.Timed, true, templating.CornerRadius, templating.ShowTiles),
            templating,
            templating.TimedTemplate,
            static ctx => DefaultTimed(ctx));

    /// <summary>
    /// The start time is shown only when showTime is passed, and DefaultChip still drops it for
    /// all-day events.
    /// </summary>
    public static FrameworkElement CreateChip(AppointmentModel appt, SchedulerPalette palette, AppointmentTemplating templating, bool showTime = false) =>
        Render(new AppointmentContext(appt, palette, AppointmentSurface.Chip, showTime, 3, templating.ShowTiles),
            templating,
            templating.ChipTemplate,
            static ctx => DefaultChip(ctx));

    /// <summary>
    /// Bars never show a time, so the flag is always false here.
    /// </summary>
    public static FrameworkElement CreateBar(AppointmentModel appt, SchedulerPalette palette, AppointmentTemplating templating) =>
        Render(new AppointmentContext(appt, palette, AppointmentSurface.Bar, false, 3, templating.ShowTiles),
            templating,
            templating.BarTemplate,
            static ctx => DefaultBar(ctx));

    // The block, then the tooltip, shared by all three surfaces. The tooltip
    // carries the full event detail and is resolved once, here.
    private static FrameworkElement Render(AppointmentContext ctx, AppointmentTemplating templating,
        DataTemplate? template, Func<AppointmentContext, FrameworkElement> fallback)
    {
        // The block is finished before the tooltip is attached, so whichever of the three build
        // paths produced it, every block gets the same tooltip resolution.
        var block = BuildBlock(ctx, templating, template, fallback);
        AttachTooltip(block, ctx, templating);
        return block;
    }

    // Custom renderer, else custom template, else the surface default.
    private static FrameworkElement BuildBlock(AppointmentContext ctx, AppointmentTemplating templating,
        DataTemplate? template, Func<AppointmentContext, FrameworkElement> fallback)
    {
        // A renderer that returns null counts as no renderer, so the template or the default is
        // tried next; a non-null result is wrapped by Chrome to get the border, colours, tentative
        // stripe and DecorationFactory pass.
        var custom = templating.Renderer?.Invoke(ctx);
        if (custom is not null)
            return Chrome(ctx, custom);
        // On this path the ContentControl carries the block's brushes, border and radius itself
        // and is returned without Chrome, so no tentative stripe or DecorationFactory.Apply is
        // added here.
        if (template is not null)
        {
            // A template gets the context as its content, on the block's own colours and shape.
            return new ContentControl
            {
                Content = ctx,
                ContentTemplate = template,
                Foreground = ctx.Foreground,
                Background = ctx.BackBrush,
                BorderBrush = ctx.BorderBrush,
                BorderThickness = new Thickness(1),
                CornerRadius = new CornerRadius(ctx.CornerRadius),
                Tag = ctx.Appointment,
                IsTabStop = false,
                Padding = new Thickness(0),
                HorizontalContentAlignment = HorizontalAlignment.Stretch,
                VerticalContentAlignment = VerticalAlignment.Stretch,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
            };
        }
        // The surface default, passed in by the public Create method as a static lambda.
        return fallback(ctx);
    }

    // The hover tooltip -- the full event detail, regardless of how big the block
    // has been designed to look.
    private static void AttachTooltip(FrameworkElement block, AppointmentContext ctx, AppointmentTemplating templating)
    {
        // A new ToolTip and content tree are built for every block, so no tooltip elements are
        // shared between blocks.
        ToolTipService.SetToolTip(block, new ToolTip { Content = BuildTooltipContent(ctx, templating) });
    }

    /// <summary>The tooltip an event gets from a given palette; delegates here.</summary>
    internal static FrameworkElement BuildTooltipContent(AppointmentModel appt, SchedulerPalette palette, AppointmentTemplating templating) =>
        BuildTooltipContent(new AppointmentContext(appt, palette, AppointmentSurface.Timed, true, templating.CornerRadius, true), templating);

    /// <summary>
    /// Uses the same precedence as BuildBlock: TooltipRenderer, then TooltipTemplate, then
    /// DefaultTooltip. A renderer returning null falls through, and the template path gets the
    /// context as Content with no styling of its own.
    /// </summary>
    private static FrameworkElement BuildTooltipContent(AppointmentContext ctx, AppointmentTemplating templating)
    {
        var renderer = templating.TooltipRenderer?.Invoke(ctx);
        if (renderer is not null)
            return renderer;
        if (templating.TooltipTemplate is not null)
            return new ContentControl { Content = ctx, ContentTemplate = templating.TooltipTemplate };
        return DefaultTooltip(ctx);
    }

    /// <summary>
    /// Frames a custom renderer's element the way Shell frames the defaults: block brushes, a 1px
    /// border, the context's radius, the tentative stripe over the content, then
    /// DecorationFactory.Apply. Setting DataContext on the Border lets bindings inside the custom
    /// element inherit the context unless they set their own.
    /// </summary>
    private static FrameworkElement Chrome(AppointmentContext ctx, FrameworkElement content) =>
        DecorationFactory.Apply(new Border
            {
                Background = ctx.BackBrush,
                BorderBrush = ctx.BorderBrush,
                BorderThickness = new Thickness(1),
                CornerRadius = new CornerRadius(ctx.CornerRadius),
                Child = WithTentativeStripe(ctx, content),
                DataContext = ctx,
                Tag = ctx.Appointment,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
            },
            ctx);

    /// <summary>
    /// The default timed layout is a bar, an optional indicator column, left tiles, a text cell and
    /// right tiles. The text cell holds top tiles, subject, optional note, bottom tiles and the
    /// time pill, all inside Shell or LockedShell.
    /// </summary>
    private static FrameworkElement DefaultTimed(AppointmentContext ctx)
    {
        // The 3px accent bar has no height set, so it stretches down the whole block inside its
        // Auto column.
        var bar = new Microsoft.UI.Xaml.Shapes.Rectangle
        {
            Fill = ctx.BarBrush,
            Width = 3,
        };
        Grid.SetColumn(bar, 0);

        // NoWrap keeps a long subject on one line, but explicit newlines still break it;
        // FitShortBlock later cuts those lines to what fits the height.
        var subject = new TextBlock
        {
            Text = ctx.Subject,
            FontSize = 12,
            FontWeight = FontWeights.SemiBold,
            Foreground = ctx.Foreground,
            VerticalAlignment = VerticalAlignment.Top,
            TextTrimming = TextTrimming.CharacterEllipsis,
            TextWrapping = TextWrapping.NoWrap,
        };

        var timePill = new TextBlock
        {
            Text = ctx.CompactTimeRange,
            FontSize = 10,
            Foreground = TimePillForegroundBrush,
            TextTrimming = TextTrimming.CharacterEllipsis,
            TextWrapping = TextWrapping.NoWrap,
        };
        // The pill shares the content stack's grid cell, overlapping it at the bottom right rather
        // than taking a row of its own.
        var timePillBorder = new Border
        {
            Child = timePill,
            Background = TimePillBackBrush,
            CornerRadius = new CornerRadius(8),
            Padding = new Thickness(5, 1, 5, 1),
            HorizontalAlignment = HorizontalAlignment.Right,
            VerticalAlignment = VerticalAlignment.Bottom,
        };

        // Top and bottom tiles sit above and below the subject, within the
        // block's content.
        var content = new StackPanel { VerticalAlignment = VerticalAlignment.Top };
        // Top tiles come first in the stack, with a 2px gap below them, and are added only when
        // BuildTiles returns something.
        var topTiles = BuildTiles(ctx, TileSide.Top, multiLine: true, defaultSize: 10);
        if (topTiles is not null)
        {
            topTiles.Margin = new Thickness(0, 0, 0, 2);
            content.Children.Add(topTiles);
        }
        content.Children.Add(subject);
        // A blank or whitespace note adds neither the rule nor the note text.
        if (!string.IsNullOrWhiteSpace(ctx.Note))
        {
            // A rule, then the note.
            content.Children.Add(new Border { Height = 1, Background = ctx.Foreground, Opacity = 0.25, Margin = new Thickness(0, 3, 0, 3) });
            content.Children.Add(new TextBlock { Text = ctx.Note, FontSize = 11, Opacity = 0.9,
                Foreground = ctx.Foreground, TextWrapping = TextWrapping.Wrap, TextTrimming = TextTrimming.CharacterEllipsis });
        }
        var bottomTiles = BuildTiles(ctx, TileSide.Bottom, multiLine: true, defaultSize: 10);
        if (bottomTiles is not null)
        {
            bottomTiles.Margin = new Thickness(0, 2, 0, 0);
            content.Children.Add(bottomTiles);
        }
        // Both children share one cell: the stack flows from the top and the pill is pinned to the
        // bottom right. The margin insets both from the bar and the border.
        var textGrid = new Grid
        {
            Margin = new Thickness(5, 2, 4, 2),
            Children = { content, timePillBorder },
        };
        Grid.SetColumn(textGrid, 3);
        // This must run after the subject and pill exist; it hooks SizeChanged on the text grid,
        // so the trimming is redone on every resize of the block.
        FitShortBlock(textGrid, subject, timePillBorder, ctx.Subject);

        var root = new Grid();
        // Columns: bar, indicators, left tiles, text, right tiles.
        root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        // Only the text column is star-sized, so the four Auto columns take what their content
        // needs and the text gets the rest; an absent indicator or tile element leaves its column
        // at zero width.
        root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        root.Children.Add(bar);
        root.Children.Add(textGrid);

        // The lock badge is left out when the block is locked, because LockedShell shows the lock
        // in its red band instead.
        var indicators = BuildIndicators(ctx, size: 12, orientation: Orientation.Vertical, includeLock: !ctx.IsLocked);  // glyphs stack vertically at this height
        if (indicators is not null)
        {
            indicators.VerticalAlignment = VerticalAlignment.Top;
            indicators.Margin = new Thickness(3, 3, 0, 3);
            Grid.SetColumn(indicators, 1);
            root.Children.Add(indicators);
        }
        // Leftmost edge tiles on the left, rightmost edge tiles on the right.
        var leftTiles = BuildTiles(ctx, TileSide.Left, multiLine: true, defaultSize: 10);
        if (leftTiles is not null)
        {
            leftTiles.Margin = new Thickness(3, 3, 0, 3);
            Grid.SetColumn(leftTiles, 2);
            root.Children.Add(leftTiles);
        }
        var rightTiles = BuildTiles(ctx, TileSide.Right, multiLine: true, defaultSize: 10);
        if (rightTiles is not null)
        {
            rightTiles.Margin = new Thickness(2, 3, 3, 3);
            Grid.SetColumn(rightTiles, 4);
            root.Children.Add(rightTiles);
        }
        // Locked blocks get the red band and red border, and all others get the plain shell; both
        // add the tentative stripe and run DecorationFactory.Apply.
        return ctx.IsLocked ? LockedShell(ctx, root) : Shell(ctx, root);
    }

    // A block too short for the time pill hides it; the subject keeps only as
    // many of its lines as fit.
    private static void FitShortBlock(FrameworkElement content, TextBlock subject, FrameworkElement timePill, string fullSubject)
    {
        // The subject is split once, with carriage returns removed so CRLF and LF subjects count
        // lines the same way; the handler reuses these lines on every resize.
        var lines = (fullSubject ?? string.Empty).Replace("\r", string.Empty).Split('\n');
        content.SizeChanged += (_, e) =>
        {
            // At 32 or more the pill is shown, and 16 is then taken off the height to make room
            // for it.
            var roomy = e.NewSize.Height >= 32;
            timePill.Visibility = roomy ? Visibility.Visible : Visibility.Collapsed;
            var forText = roomy ? e.NewSize.Height - 16 : e.NewSize.Height;
            // Example: height 40 leaves 24 for text, floor(24/16) = 1 line; height 50 leaves 34,
            // so 2 lines; height 20 hides the pill and allows floor(20/16) = 1. Below 16 the floor
            // is 0, and Math.Max keeps one line.
            var limit = Math.Max(1, (int)Math.Floor(forText / 16));
            // When every line fits, the full subject is restored unchanged, so growing the block
            // later undoes an earlier cut.
            subject.Text = lines.Length <= limit ? fullSubject : string.Join("\n", lines, 0, limit);
        };
    }

    /// <summary>
    /// A single-line chip in the same five-column layout as the timed block, with a 4px bar and a
    /// right gap of 5. It always uses the plain Shell, so a locked chip shows the lock as a badge.
    /// </summary>
    private static FrameworkElement DefaultChip(AppointmentContext ctx)
    {
        var bar = new Microsoft.UI.Xaml.Shapes.Rectangle
        {
            Fill = ctx.BarBrush,
            Width = 4,
            VerticalAlignment = VerticalAlignment.Stretch,
            Margin = new Thickness(0, 0, 5, 0),
        };
        Grid.SetColumn(bar, 0);

        // With ShowTime on a timed event the text is the CompactStart value, two spaces, then the
        // subject; all-day events show only the subject.
        var text = ctx.ShowTime && !ctx.IsAllDay
            ? $"{ctx.CompactStart}  {ctx.Subject}"
            : ctx.Subject;
        var titleText = new TextBlock
        {
            Text = text,
            FontSize = 11,
            Foreground = ctx.Foreground,
            VerticalAlignment = VerticalAlignment.Center,
            TextTrimming = TextTrimming.CharacterEllipsis,
            TextWrapping = TextWrapping.NoWrap,
        };
        Grid.SetColumn(titleText, 3);

        var root = new Grid
        {
            Margin = new Thickness(3, 1, 5, 1),
        };
        root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        root.Children.Add(bar);
        root.Children.Add(titleText);

        // Badges here are horizontal and keep the lock badge, since chips have no locked band.
        var indicators = BuildIndicators(ctx, size: 11, orientation: Orientation.Horizontal);
        if (indicators is not null)
        {
            indicators.VerticalAlignment = VerticalAlignment.Center;
            indicators.Margin = new Thickness(0, 0, 4, 0);
            Grid.SetColumn(indicators, 1);
            root.Children.Add(indicators);
        }
        // Tiles go into columns 2 and 4, either side of the title in column 3.
        AddLineTiles(root, ctx, leftColumn: 2, rightColumn: 4);

        return Shell(ctx, root);
    }

    // Placed in the columns around a single line of text: left tiles just before it,
    // right tiles just after it, centred on it.
    private static void AddLineTiles(Grid grid, AppointmentContext ctx, int leftColumn, int rightColumn)
    {
        // Line tiles are built with multiLine false and a default size of 9, against 10 on timed
        // blocks, and each side is centred vertically on the text line.
        var left = BuildTiles(ctx, TileSide.Left, multiLine: false, defaultSize: 9);
        if (left is not null)
        {
            left.VerticalAlignment = VerticalAlignment.Center;
            left.Margin = new Thickness(0, 0, 4, 0);
            Grid.SetColumn(left, leftColumn);
            grid.Children.Add(left);
        }
        var right = BuildTiles(ctx, TileSide.Right, multiLine: false, defaultSize: 9);
        if (right is not null)
        {
            right.VerticalAlignment = VerticalAlignment.Center;
            right.Margin = new Thickness(4, 0, 0, 0);
            Grid.SetColumn(right, rightColumn);
            grid.Children.Add(right);
        }
    }

    /// <summary>
    /// A bar is like the chip but with a 3px accent bar, a semibold subject and no time prefix; the
    /// subject's own margin spaces it from the bar, and it too always uses the plain Shell.
    /// </summary>
    private static FrameworkElement DefaultBar(AppointmentContext ctx)
    {
        var bar = new Microsoft.UI.Xaml.Shapes.Rectangle
        {
            Fill = ctx.BarBrush,
            Width = 3,
        };
        Grid.SetColumn(bar, 0);

        var subject = new TextBlock
        {
            Text = ctx.Subject,
            FontSize = 11,
            FontWeight = FontWeights.SemiBold,
            Foreground = ctx.Foreground,
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(5, 0, 4, 0),
            TextTrimming = TextTrimming.CharacterEllipsis,
            TextWrapping = TextWrapping.NoWrap,
        };
        Grid.SetColumn(subject, 3);

        var root = new Grid();
        root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        root.Children.Add(bar);
        root.Children.Add(subject);

        // Indicators sit in column 1 with a 4px left gap, centred on the subject line.
        var indicators = BuildIndicators(ctx, size: 11, orientation: Orientation.Horizontal);
        if (indicators is not null)
        {
            indicators.VerticalAlignment = VerticalAlignment.Center;
            indicators.Margin = new Thickness(4, 0, 0, 0);
            Grid.SetColumn(indicators, 1);
            root.Children.Add(indicators);
        }
        AddLineTiles(root, ctx, leftColumn: 2, rightColumn: 4);
        return Shell(ctx, root);
    }

    // The candy stripe of a tentative booking: pale diagonal bands across the whole
    // block, built fresh for each block.
    private static FrameworkElement WithTentativeStripe(AppointmentContext ctx, FrameworkElement content)
    {
        // Content that is not tentative is returned as it is, without an extra Grid.
        if (!ctx.IsTentative)
            return content;
        // The stripe Border is added after the content so it draws on top, and it is not
        // hit-testable, so pointer input still reaches the block beneath it.
        return new Grid { Children = { content, new Border { Background = CandyStripeBrush(), IsHitTestVisible = false } } };
    }

    /// <summary>
    /// Absolute mapping from (0,0) to (9,9) with Repeat gives one period of about 12.7px along the
    /// diagonal. The two stops at 0.5 make a hard edge, so translucent white and clear bands
    /// alternate, each half a period wide.
    /// </summary>
    private static Microsoft.UI.Xaml.Media.Brush CandyStripeBrush()
    {
        var white = Windows.UI.Color.FromArgb(0x2C, 0xFF, 0xFF, 0xFF);
        var clear = Windows.UI.Color.FromArgb(0x00, 0xFF, 0xFF, 0xFF);
        var brush = new Microsoft.UI.Xaml.Media.LinearGradientBrush
        {
            MappingMode = Microsoft.UI.Xaml.Media.BrushMappingMode.Absolute,
            StartPoint = new Windows.Foundation.Point(0, 0),
            EndPoint = new Windows.Foundation.Point(9, 9),
            SpreadMethod = Microsoft.UI.Xaml.Media.GradientSpreadMethod.Repeat,
        };
        brush.GradientStops.Add(new Microsoft.UI.Xaml.Media.GradientStop { Color = white, Offset = 0 });
        brush.GradientStops.Add(new Microsoft.UI.Xaml.Media.GradientStop { Color = white, Offset = 0.5 });
        brush.GradientStops.Add(new Microsoft.UI.Xaml.Media.GradientStop { Color = clear, Offset = 0.5 });
        brush.GradientStops.Add(new Microsoft.UI.Xaml.Media.GradientStop { Color = clear, Offset = 1 });
        return brush;
    }

    // Tentative shows as the candy stripe over the block.
    private static FrameworkElement Shell(AppointmentContext ctx, FrameworkElement content) =>
        DecorationFactory.Apply(new Border
            {
                Background = ctx.BackBrush,
                BorderBrush = ctx.BorderBrush,
                BorderThickness = new Thickness(1),
                CornerRadius = new CornerRadius(ctx.CornerRadius),
                Child = WithTentativeStripe(ctx, content),
                DataContext = ctx,
                Tag = ctx.Appointment,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
            },
            ctx);

    // A locked block's red band, with the lock at its centre, below the rest of the block.
    private static FrameworkElement LockedShell(AppointmentContext ctx, FrameworkElement content)
    {
        // The band's bottom corners follow the block's radius so it fills the rounded bottom, and
        // its top corners stay square where it meets the content.
        var band = new Border
        {
            Background = LockedRed,
            Height = 14,
            CornerRadius = new CornerRadius(0, 0, ctx.CornerRadius, ctx.CornerRadius),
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
        ToolTipService.SetToolTip(band, "Locked");
        // Content takes the star row and the band the Auto row, so the band keeps its 14px at the
        // bottom however tall the block is.
        var stack = new Grid();
        stack.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        stack.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        Grid.SetRow(content, 0);
        stack.Children.Add(content);
        Grid.SetRow(band, 1);
        stack.Children.Add(band);
        // The outer border is red on three sides with no bottom edge, so the band itself forms the
        // block's bottom edge.
        return DecorationFactory.Apply(new Border
            {
                Background = ctx.BackBrush,
                BorderBrush = LockedRed,
                BorderThickness = new Thickness(1, 1, 1, 0),
                CornerRadius = new CornerRadius(ctx.CornerRadius),
                Child = WithTentativeStripe(ctx, stack),
                DataContext = ctx,
                Tag = ctx.Appointment,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
            },
            ctx);
    }

    // The default tooltip: subject, date and time, every known detail as a labelled
    // row, the note, the memo and the decorations. A custom TooltipRenderer or
    // TooltipTemplate on the AppointmentTemplating replaces it.
    private static FrameworkElement DefaultTooltip(AppointmentContext ctx)
    {
        // MaxWidth keeps long subjects, details and notes wrapping inside a 340px column.
        var panel = new StackPanel { Spacing = 4, MaxWidth = 340 };

        var subject = new TextBlock
        {
            Text = ctx.Subject,
            FontWeight = FontWeights.SemiBold,
            FontSize = 14,
            Foreground = ctx.Foreground,
            TextWrapping = TextWrapping.Wrap,
            VerticalAlignment = VerticalAlignment.Center,
        };
        Grid.SetColumn(subject, 0);
        // The subject takes the star column, so the badges stay at the right end of the title
        // line.
        var titleLine = new Grid { ColumnDefinitions = { new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }, new ColumnDefinition { Width = GridLength.Auto } } };
        titleLine.Children.Add(subject);
        var titleIndicators = BuildIndicators(ctx, size: 13, orientation: Orientation.Horizontal);
        if (titleIndicators is not null)
        {
            titleIndicators.VerticalAlignment = VerticalAlignment.Top;
            titleIndicators.Margin = new Thickness(8, 1, 0, 0);
            Grid.SetColumn(titleIndicators, 1);
            titleLine.Children.Add(titleIndicators);
        }
        var radius = new CornerRadius(ctx.CornerRadius);
        // The outer border shows the bar brush only through its 4px left padding, giving a
        // coloured strip beside the title on the block's back colour.
        panel.Children.Add(new Border
        {
            Background = ctx.BarBrush,
            CornerRadius = radius,
            Padding = new Thickness(4, 0, 0, 0),
            Child = new Border
            {
                Background = ctx.BackBrush,
                CornerRadius = radius,
                Padding = new Thickness(8, 4, 8, 4),
                Child = titleLine,
            },
        });
        // The date is formatted with the current culture: full weekday name, short month name, day
        // and four-digit year.
        panel.Children.Add(new TextBlock
        {
            Text = ctx.Start.ToString("dddd, MMM d, yyyy"),
            FontSize = 12,
            Opacity = 0.8,
        });
        // Example: a 75-minute event shows its time range followed by "(1h 15m)"; all-day events
        // show only the time range.
        var baseDurationText = ctx.IsAllDay ? null : FormatDuration(ctx.Appointment.Duration);
        panel.Children.Add(new TextBlock
        {
            Text = baseDurationText is null ? ctx.TimeRange : $"{ctx.TimeRange}  ({baseDurationText})",
            FontSize = 12,
            Opacity = 0.8,
            TextWrapping = TextWrapping.Wrap,
        });

        // Details with blank values are dropped first, so the divider appears only when at least
        // one row remains.
        var rows = new List<AppointmentDetail>();
        foreach (var d in ctx.Details)
            if (!string.IsNullOrWhiteSpace(d.Value))
                rows.Add(d);
        if (rows.Count > 0)
        {
            panel.Children.Add(Divider(ctx));
            foreach (var r in rows)
                panel.Children.Add(DetailRow(ctx, r.Label, r.Value));
        }
        if (!string.IsNullOrWhiteSpace(ctx.Note))
        {
            panel.Children.Add(Divider(ctx));
            panel.Children.Add(new TextBlock { Text = ctx.Note, FontSize = 12, TextWrapping = TextWrapping.Wrap });
        }
        if (!string.IsNullOrWhiteSpace(ctx.Memo))
        {
            panel.Children.Add(Divider(ctx));
            panel.Children.Add(new TextBlock { Text = "Internal memo", FontSize = 10, Opacity = 0.6, FontWeight = FontWeights.SemiBold });
            panel.Children.Add(new TextBlock { Text = ctx.Memo, FontSize = 12, FontStyle = Windows.UI.Text.FontStyle.Italic, TextWrapping = TextWrapping.Wrap });
        }
        // The tooltip repeats the tiles and adornments as chips.
        AppendDecorations(panel, ctx, "Tiles", ctx.Tiles);
        // Adornments follow the tiles, each list under its own header and divider.
        AppendDecorations(panel, ctx, "Adornments", ctx.Adornments);
        return panel;
    }

    private static void AppendDecorations(StackPanel panel, AppointmentContext ctx, string header, IList<AppointmentDecoration> items)
    {
        // A non-empty list gets its divider and header even if none of its items yields a chip;
        // only the chip row itself is skipped when empty.
        if (items.Count == 0) return;
        panel.Children.Add(Divider(ctx));
        panel.Children.Add(new TextBlock { Text = header, FontSize = 10, Opacity = 0.6, FontWeight = FontWeights.SemiBold });
        var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 4 };
        foreach (var t in items)
        {
            var chip = TooltipDecorationChip(t, ctx);
            if (chip is not null) row.Children.Add(chip);
        }
        if (row.Children.Count > 0)
            panel.Children.Add(row);
    }

    // One decoration as a tooltip chip -- the same image as the block, or its
    // glyph or text in a pill of its own.
    private static FrameworkElement? TooltipDecorationChip(AppointmentDecoration d, AppointmentContext ctx)
    {
        // An image wins, then the glyph, then the text only when there is no glyph; a decoration
        // with none of these yields no chip.
        var image = d.Image;
        if (image is { Length: > 0 })
            return TileImage(image);

        FrameworkElement? content;
        if (!string.IsNullOrEmpty(d.Glyph))
        {
            // Unlike Tile, which shows glyph and text side by side, this chip shows the glyph
            // alone, at a fixed size of 12.
            var fi = new FontIcon { Glyph = d.Glyph, FontSize = 12, Foreground = d.ForeColor is { } fg ? new Microsoft.UI.Xaml.Media.SolidColorBrush(fg) : GlyphDark };
            if (d.GlyphFontFamily is not null) fi.FontFamily = d.GlyphFontFamily;
            content = fi;
        }
        else if (!string.IsNullOrWhiteSpace(d.Text))
        {
            content = new TextBlock { Text = d.Text, FontSize = 11, FontWeight = d.Bold ? FontWeights.SemiBold : FontWeights.Normal, Foreground = d.ForeColor is { } fg ? new Microsoft.UI.Xaml.Media.SolidColorBrush(fg) : GlyphDark };
        }
        else
            return null;

        return new Border
        {
            Child = content,
            Background = TimePillBackBrush,
            CornerRadius = new CornerRadius(8),
            Padding = new Thickness(6, 1, 6, 1),
        };
    }

    /// <summary>
    /// Dividers use the block's border brush, so they match the event's own edge colour.
    /// </summary>
    private static Border Divider(AppointmentContext ctx) => new()
    {
        Height = 1,
        Background = ctx.BorderBrush,
        Margin = new Thickness(0, 3, 0, 3),
    };

    private static Grid DetailRow(AppointmentContext ctx, string label, string value)
    {
        var grid = new Grid();
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        // Blank labels become empty text, and MinWidth 64 lets values in rows with short labels
        // start at the same place.
        var labelText = new TextBlock
        {
            Text = string.IsNullOrWhiteSpace(label) ? string.Empty : label,
            FontSize = 12,
            Opacity = 0.7,
            MinWidth = 64,
            Margin = new Thickness(0, 0, 8, 0),
            VerticalAlignment = VerticalAlignment.Top,
        };
        Grid.SetColumn(labelText, 0);
        grid.Children.Add(labelText);
        var valueText = new TextBlock
        {
            Text = value,
            FontSize = 12,
            TextWrapping = TextWrapping.Wrap,
        };
        Grid.SetColumn(valueText, 1);
        grid.Children.Add(valueText);
        return grid;
    }

    // The tooltip duration: "1h 15m", "30m", "2h".
    private static string FormatDuration(TimeSpan d)
    {
        // The cast truncates TotalHours, so days count as hours, and Minutes is the 0-59
        // remainder; seconds are dropped. Examples: 75 min gives 1h 15m, 2h gives 2h, 30 min gives
        // 30m, 1 day 2h gives 26h, and zero gives 0m.
        var hours = (int)d.TotalHours;
        var minutes = d.Minutes;
        if (hours > 0 && minutes > 0)
            return $"{hours}h {minutes}m";
        return hours > 0 ? $"{hours}h" : $"{minutes}m";
    }

    // One container per pin-position group, in drawing order; the caller hangs them
    // on its side of the block. Returns null when there is nothing to show.
    private static FrameworkElement? BuildTiles(AppointmentContext ctx, TileSide side, bool multiLine, double defaultSize)
    {
        // Null when tiles are turned off or there are none, so callers add nothing for that side.
        if (!ctx.ShowTiles || ctx.Tiles.Count == 0)
            return null;
        // TileLayout decides both the stacking direction and the grouping for this side.
        var vertical = TileLayout.IsVertical(side, multiLine);
        var root = new Grid();
        // Each group gets its own StackPanel in the same single-cell Grid, so groups share one
        // area and are kept apart only by their alignment.
        foreach (var (alignment, items) in TileLayout.Groups(ctx.Tiles, side, multiLine))
        {
            var host = new StackPanel
            {
                Orientation = vertical ? Orientation.Vertical : Orientation.Horizontal,
                Spacing = 2,
            };
            // Middle maps to centre and Far to bottom or right; any other alignment falls back to
            // top or left.
            if (vertical)
                host.VerticalAlignment = alignment switch
                {
                    DecorationAlignment.Middle => VerticalAlignment.Center,
                    DecorationAlignment.Far => VerticalAlignment.Bottom,
                    _ => VerticalAlignment.Top,
                };
            else
                host.HorizontalAlignment = alignment switch
                {
                    DecorationAlignment.Middle => HorizontalAlignment.Center,
                    DecorationAlignment.Far => HorizontalAlignment.Right,
                    _ => HorizontalAlignment.Left,
                };
            foreach (var t in items)
            {
                var tile = Tile(t, ctx, defaultSize);
                if (tile is null)
                    continue;
                // In a vertical stack, left-side tiles hug the left edge and tiles on any other
                // side hug the right.
                if (vertical)
                    tile.HorizontalAlignment = side == TileSide.Left ? HorizontalAlignment.Left : HorizontalAlignment.Right;
                // A render transform shifts the tile on screen without changing its layout slot,
                // so neighbouring tiles do not move.
                if (t.OffsetX != 0 || t.OffsetY != 0)
                    tile.RenderTransform = new Microsoft.UI.Xaml.Media.TranslateTransform { X = t.OffsetX, Y = t.OffsetY };
                if (!string.IsNullOrEmpty(t.Tooltip))
                    ToolTipService.SetToolTip(tile, t.Tooltip);
                host.Children.Add(tile);
            }
            // A group whose tiles all came back null adds nothing, and if no group remains the
            // method returns null.
            if (host.Children.Count > 0)
                root.Children.Add(host);
        }
        return root.Children.Count > 0 ? root : null;
    }

    // Glyph and text side by side, or the tile's image.
    private static FrameworkElement? Tile(AppointmentDecoration t, AppointmentContext ctx, double defaultSize)
    {
        // A non-empty image wins over glyph and text; a tile with no image, glyph or visible text
        // is skipped by returning null.
        var image = t.Image;
        if (image is { Length: > 0 })
            return TileImage(image);

        var hasGlyph = !string.IsNullOrEmpty(t.Glyph);
        var hasText = !string.IsNullOrWhiteSpace(t.Text);
        if (!hasGlyph && !hasText)
            return null;
        // A FontSize of zero or less counts as unset, so the caller's default size applies.
        var size = t.FontSize > 0 ? t.FontSize : defaultSize;
        var fore = t.ForeColor is { } foreColor ? new Microsoft.UI.Xaml.Media.SolidColorBrush(foreColor) : GlyphDark;
        var content = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 3 };
        if (hasGlyph)
        {
            var icon = new FontIcon
            {
                Glyph = t.Glyph!,
                FontSize = size,
                Foreground = fore,
                VerticalAlignment = VerticalAlignment.Center,
            };
            if (t.GlyphFontFamily is not null)
                icon.FontFamily = t.GlyphFontFamily;
            content.Children.Add(icon);
        }
        if (hasText)
            content.Children.Add(new TextBlock
            {
                Text = t.Text,
                FontSize = size,
                FontWeight = t.Bold ? FontWeights.SemiBold : FontWeights.Normal,
                Foreground = fore,
                VerticalAlignment = VerticalAlignment.Center,
                TextTrimming = TextTrimming.CharacterEllipsis,
                TextWrapping = TextWrapping.NoWrap,
            });
        // The pill falls back to the shared grey background; without BorderColor the border is
        // zero-thick, and with it 1px.
        return new Border
        {
            Child = content,
            Background = t.BackColor is { } back ? new Microsoft.UI.Xaml.Media.SolidColorBrush(back) : TimePillBackBrush,
            BorderBrush = t.BorderColor is { } edge ? new Microsoft.UI.Xaml.Media.SolidColorBrush(edge) : null,
            BorderThickness = t.BorderColor is null ? new Thickness(0) : new Thickness(1),
            CornerRadius = new CornerRadius(8),
            Padding = new Thickness(5, 1, 5, 1),
        };
    }

    // The asynchronous decode can stream the tile in after the block has been rendered.
    private static FrameworkElement? TileImage(byte[] bytes)
    {
        // The bitmap is handed to the Image before decoding finishes, and the load task is not
        // awaited, so the block renders at once and the picture appears when decoded. MaxWidth and
        // MaxHeight of 18 with Uniform stretch keep it within an 18px square at its own aspect
        // ratio.
        var bmp = new Microsoft.UI.Xaml.Media.Imaging.BitmapImage();
        _ = LoadTileImageAsync(bmp, bytes);
        return new Image
        {
            Source = bmp,
            Stretch = Microsoft.UI.Xaml.Media.Stretch.Uniform,
            MaxHeight = 18,
            MaxWidth = 18,
        };
    }

    private static async Task LoadTileImageAsync(Microsoft.UI.Xaml.Media.Imaging.BitmapImage bmp, byte[] bytes)
    {
        try
        {
            // The stream is disposed once SetSourceAsync completes or throws.
            using var ms = new MemoryStream(bytes);
            await bmp.SetSourceAsync(ms.AsRandomAccessStream());
        }
        catch { /* a malformed image leaves the tile empty */ }
    }

    // Recurring, locked, the state flags, then the appointment's own indicators, in
    // that order; used both on the timed block (vertical) and on the chip / bar and
    // tooltip (horizontal).
    private static StackPanel? BuildIndicators(AppointmentContext ctx, double size, Orientation orientation = Orientation.Horizontal, bool includeLock = true)
    {
        // Badge order follows the checks below: recurring, locked, complete, confirmed, cancelled,
        // tentative, then the custom indicators in list order.
        var panel = new StackPanel
        {
            Orientation = orientation,
            Spacing = 3,
        };
        if (ctx.IsRecurring)
            panel.Children.Add(Glyph(RecurrenceGlyph, GlyphDark, size, "Recurring"));
        if (includeLock && ctx.IsLocked)
            panel.Children.Add(Glyph(LockedGlyph, GlyphDark, size, "Locked"));
        if (ctx.IsComplete)
            panel.Children.Add(Glyph(CompleteGlyph, CompleteGreen, size, "Complete"));
        if (ctx.IsConfirmed)
            panel.Children.Add(Glyph(ConfirmedGlyph, ConfirmedBlue, size, "Confirmed"));
        if (ctx.IsCancelled)
            panel.Children.Add(Glyph(CanceledGlyph, GlyphDark, size, "Canceled"));
        if (ctx.IsTentative)
            panel.Children.Add(Glyph(TentativeGlyph, GlyphDark, size, "Tentative"));
        foreach (var ind in ctx.Indicators)
        {
            // Indicators without a glyph are skipped, and a missing colour falls back to
            // GlyphDark.
            if (string.IsNullOrEmpty(ind.Glyph))
                continue;
            var brush = ind.Color is { } color ? new Microsoft.UI.Xaml.Media.SolidColorBrush(color) : GlyphDark;
            panel.Children.Add(Glyph(ind.Glyph!, brush, size, ind.Tooltip, ind.FontFamily));
        }
        // Null when there are no badges, so callers leave the indicator column empty.
        return panel.Children.Count > 0 ? panel : null;
    }

    // Each glyph sits in its own light circle.
    private static FrameworkElement Glyph(string glyph, Microsoft.UI.Xaml.Media.Brush brush, double size, string? tooltip = null,
        Microsoft.UI.Xaml.Media.FontFamily? font = null)
    {
        var icon = new FontIcon
        {
            Glyph = glyph,
            FontSize = size,
            Foreground = brush,
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
        };
        if (font is not null)
            icon.FontFamily = font;
        // Example: size 12 gives a 20px square with radius 10, so the circle is 4px wider than the
        // glyph on every side.
        var diameter = size + 8;
        var badge = new Border
        {
            Width = diameter,
            Height = diameter,
            CornerRadius = new CornerRadius(diameter / 2),
            Background = TimePillBackBrush,
            Child = icon,
        };
        if (!string.IsNullOrEmpty(tooltip))
            ToolTipService.SetToolTip(badge, tooltip);
        return badge;
    }
}
