using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Windows.Foundation;
using WinUI.TableView;
using Galtaro.Components.Core;

namespace Galtaro.Components.TableView;

using TableView = WinUI.TableView.TableView;

/// <summary>
/// Draws a frame and a corner tag on the realised rows of a <see cref="TableView"/> whose item carries a <see cref="RowFlag"/>.
/// One registration per table.
/// </summary>
public static class RowFlagDecorator
{
    /// <summary>Resolves a named brush against the element's effective theme.</summary>
    public delegate Brush BrushResolver(FrameworkElement element, string key);

    /// <summary>
    /// Weak tables key on the table and its containers, so registrations and decorations never keep
    /// a table or a recycled row alive.
    /// </summary>
    private static readonly ConditionalWeakTable<TableView, Registration> Tables = new();
    private static readonly ConditionalWeakTable<Control, Decoration> Decorations = new();
    /// <summary>
    /// Marks containers whose ActualThemeChanged handler is hooked, so each container subscribes
    /// only once however often it is repainted.
    /// </summary>
    private static readonly ConditionalWeakTable<Control, object> ThemeTracked = new();
    /// <summary>
    /// Marks containers waiting for Loaded, so repeated Apply calls before the template exists add
    /// only one Loaded handler.
    /// </summary>
    private static readonly ConditionalWeakTable<Control, object> AwaitingLoad = new();

    /// <summary>The default resolver: the component host's brush lookup for the element's theme.</summary>
    /// <param name="element">The container whose <see cref="FrameworkElement.ActualTheme"/> counts.</param>
    /// <param name="key">Brush key.</param>
    public static Brush? DefaultResolveBrush(FrameworkElement element, string key) => ComponentHost.TryGetBrush(key, element.ActualTheme);

    /// <summary>Attaches the decorator to the table.
    /// An already attached one is replaced (flag/options are replaced).</summary>
    [OverloadResolutionPriority(1)] // identical tail to the options overload: must say which one is meant
    public static void Attach(TableView table, Func<object, RowFlag?> flagOf, BrushResolver? resolveBrush = null) =>
        Attach(table, flagOf, new RowFlagOptions { ResolveBrush = resolveBrush });

    /// <summary>Frame and tag are read from the options.</summary>
    public static void Attach(TableView table, Func<object, RowFlag?> flagOf, RowFlagOptions options)
    {
        ArgumentNullException.ThrowIfNull(table);
        ArgumentNullException.ThrowIfNull(flagOf);
        ArgumentNullException.ThrowIfNull(options);

        // Removing the old handler first keeps a second Attach from leaving two handlers that
        // would both paint every row.
        Unsubscribe(table);
        var registration = new Registration(flagOf, options);
        // The handler captures this registration, so a later Attach cannot make an old handler
        // paint with new options.
        registration.Handler = (_, args) =>
        {
            if (args.ItemContainer is { } container)
                Apply(table, registration, container, flagOf(args.Item));
        };
        Tables.AddOrUpdate(table, registration);
        table.ContainerContentChanging += registration.Handler;
        // Rows realised before attaching raise no ContainerContentChanging event, so they are
        // painted here.
        Refresh(table);
    }

    /// <summary>Detaches the decorator and hides its decorations; false if the table was not attached.</summary>
    public static bool Detach(TableView table)
    {
        ArgumentNullException.ThrowIfNull(table);
        if (!Unsubscribe(table))
            return false;

        // Decorations stay in the visual tree and are only hidden; a later Attach reuses them.
        foreach (var container in RealizedContainers(table).ToArray())
            if (Decorations.TryGetValue(container, out var decoration))
                Clear(decoration);
        return true;
    }

    public static bool IsAttached(TableView table)
    {
        ArgumentNullException.ThrowIfNull(table);
        return Tables.TryGetValue(table, out _);
    }

    /// <summary>Repaints all realised containers.</summary>
    public static void Refresh(TableView table)
    {
        ArgumentNullException.ThrowIfNull(table);
        if (!Tables.TryGetValue(table, out var registration))
            return;

        foreach (var container in RealizedContainers(table))
            Apply(table, registration, container, registration.FlagOf(ItemOf(table, container)));
    }

    private static bool Unsubscribe(TableView table)
    {
        if (!Tables.TryGetValue(table, out var registration))
            return false;
        if (registration.Handler is { } handler)
            table.ContainerContentChanging -= handler;
        Tables.Remove(table);
        return true;
    }

    private static IEnumerable<Control> RealizedContainers(TableView table)
    {
        if (table.ItemsPanelRoot is not { } panel) yield break;
        // The children are copied first, so realisation during the walk cannot change the
        // collection being enumerated.
        foreach (var child in panel.Children.ToArray())
            if (child is SelectorItem container)
                yield return container;
    }

    /// <summary>The data row of the container – name it by content: a reused container’s <see cref="FrameworkElement.DataContext"/> may point at another row.</summary>
    private static object? ItemOf(TableView table, Control container) =>
        table.ItemFromContainer(container) ?? (container as ContentControl)?.Content ?? container.DataContext;

    /// <summary>
    /// A null flag hides an existing decoration but never builds one, so unflagged rows get no
    /// extra elements.
    /// </summary>
    private static void Apply(TableView table, Registration registration, Control container, RowFlag? flag)
    {
        if (!ThemeTracked.TryGetValue(container, out _))
        {
            ThemeTracked.Add(container, new object());
            // The handler looks the registration up again on each theme change, so after Detach it
            // does nothing and after a new Attach it uses the newest options.
            container.ActualThemeChanged += (_, _) => Repaint(table, container);
        }

        if (!Decorations.TryGetValue(container, out var decoration))
        {
            // Empty row: nothing to repaint, the decoration is not built at all.
            if (flag is null)
                return;
            // Create returns null while the container has no panel; its Loaded handler calls Apply
            // again.
            if ((decoration = Create(table, container)) is null)
                return; // no panel yet: retried once the container has loaded
        }

        if (flag is null)
        {
            Clear(decoration);
            return;
        }

        var options = registration.Options;
        var brush = registration.Resolve(container, flag.BrushKey);
        var frame = decoration.Frame;
        // A negative thickness is clamped to zero, so FrameThickness = -3 gives no frame instead
        // of a layout error.
        frame.BorderThickness = new Thickness(Math.Max(0, options.FrameThickness));
        frame.CornerRadius = options.FrameCornerRadius;
        // A key the resolver cannot find still shows the tag, grey, with a transparent frame.
        frame.BorderBrush = brush ?? new SolidColorBrush(Colors.Transparent);
        frame.Visibility = Visibility.Visible;

        var tag = decoration.Tag;
        tag.Padding = options.TagPadding;
        tag.CornerRadius = options.TagCornerRadius;
        tag.Background = brush ?? new SolidColorBrush(Colors.Gray);
        tag.IsHitTestVisible = flag.Tip is not null; // no tip = no layer occupying taps/pointers for a plain flag
        ToolTipService.SetToolTip(tag, flag.Tip);
        decoration.Text.Text = flag.Label;
        decoration.Text.FontSize = options.TagFontSize;
        decoration.Text.Foreground = options.TagForeground ?? new SolidColorBrush(Colors.White);
        tag.Visibility = Visibility.Visible;
    }

    private static void Clear(Decoration decoration)
    {
        decoration.Frame.Visibility = Visibility.Collapsed;
        decoration.Tag.Visibility = Visibility.Collapsed;
        // A hidden tag must not keep taking pointer input or showing its old tooltip.
        decoration.Tag.IsHitTestVisible = false;
        ToolTipService.SetToolTip(decoration.Tag, null);
    }

    private static void Repaint(TableView table, Control container)
    {
        if (Tables.TryGetValue(table, out var registration))
            Apply(table, registration, container, registration.FlagOf(ItemOf(table, container)));
    }

    /// <summary>
    /// Adds the frame and the tag to the first panel inside the container, spanning all its rows and columns.
    /// </summary>
    private static Decoration? Create(TableView table, Control container)
    {
        // The first panel below the container hosts the decoration.
        if (FindFirstPanel(container) is not { } frameLayer)
        {
            // Returning null is not final: OnLoaded removes the mark and repaints, so a later
            // Apply can try again.
            if (!AwaitingLoad.TryGetValue(container, out _))
            {
                // Template not applied yet: retry once on load.
                AwaitingLoad.Add(container, new object());
                container.Loaded += OnLoaded;
            }
            return null;

            void OnLoaded(object s, RoutedEventArgs e)
            {
                // The handler removes itself, so a container that loads again after recycling does
                // not repeat the retry.
                container.Loaded -= OnLoaded;
                AwaitingLoad.Remove(container);
                Repaint(table, container);
            }
        }

        // The frame layer is hit-test invisible, so clicks go through to the row content.
        var tagLayer = new Border { IsHitTestVisible = false };
        var text = new TextBlock { FontWeight = Microsoft.UI.Text.FontWeights.SemiBold };
        var tag = new Border
        {
            HorizontalAlignment = HorizontalAlignment.Left,
            VerticalAlignment = VerticalAlignment.Bottom,
            Child = text,
        };

        foreach (FrameworkElement element in new FrameworkElement[] { tagLayer, tag })
        {
            // A span of 99 covers every row and column of a Grid host; other panels ignore these
            // attached values.
            Grid.SetColumnSpan(element, 99);
            Grid.SetRowSpan(element, 99);
            frameLayer.Children.Add(element);
        }

        // Two layers = two ZIndex values: frame above the row content, tag above the frame.
        Canvas.SetZIndex(tagLayer, 99);
        // The tag sits one level above the frame so its background covers the frame line at the
        // bottom-left corner.
        Canvas.SetZIndex(tag, 100);
        var decoration = new Decoration(tagLayer, tag, text);
        // Each container gets only one decoration, because Apply calls Create only when no entry
        // exists.
        Decorations.Add(container, decoration);
        return decoration;
    }

    private static Panel? FindFirstPanel(DependencyObject root)
    {
        // Breadth-first search returns the panel nearest to the container, not the deepest first
        // one.
        var queue = new Queue<(DependencyObject Node, int Depth)>();
        queue.Enqueue((root, 0));
        while (queue.Count > 0)
        {
            var (node, depth) = queue.Dequeue();
            // The container itself never counts, only panels inside it.
            if (node is Panel panel && !ReferenceEquals(node, root))
                return panel;
            // The search stops four levels below the container, so a panel inside a cell never
            // takes the decoration.
            if (depth >= 4)
                continue;
            var count = VisualTreeHelper.GetChildrenCount(node);
            for (var i = 0; i < count; i++)
                queue.Enqueue((VisualTreeHelper.GetChild(node, i), depth + 1));
        }
        return null;
    }

    private sealed class Registration
    {
        public Registration(Func<object, RowFlag?> flagOf, RowFlagOptions options)
        {
            FlagOf = flagOf;
            Options = options;
        }

        public Func<object, RowFlag?> FlagOf { get; }
        public RowFlagOptions Options { get; }
        public TypedEventHandler<ListViewBase, ContainerContentChangingEventArgs>? Handler { get; set; }
        /// <summary>
        /// A null ResolveBrush falls back to the host lookup on each call, so a resolver set later
        /// on the same options object is picked up.
        /// </summary>
        public BrushResolver Resolve => Options.ResolveBrush ?? new BrushResolver(DefaultResolveBrush);
    }

    private sealed class Decoration
    {
        public Decoration(Border frame, Border tag, TextBlock text)
        {
            Frame = frame;
            Tag = tag;
            Text = text;
        }

        public Border Frame { get; }
        public Border Tag { get; }
        public TextBlock Text { get; }
    }
}

/// <summary>
/// Layout side of the decorator: everything that decides how a flag LOOKS (frame, tag).
/// The colours themselves come from the resolver.
/// </summary>
public sealed class RowFlagOptions
{
    public RowFlagDecorator.BrushResolver? ResolveBrush { get; set; }

    /// <summary>Frame line around the whole row – 2 px</summary>
    public double FrameThickness { get; set; } = 2;

    /// <summary>Rounding of the frame; zero = square corners</summary>
    public CornerRadius FrameCornerRadius { get; set; }

    /// <summary>Tag label size – 8 px</summary>
    public double TagFontSize { get; set; } = 8;

    /// <summary>Inner padding of the tag: left 6 px, no top padding, right 6 px, bottom 1 px</summary>
    public Thickness TagPadding { get; set; } = new(6, 0, 6, 1);

    /// <summary>Tag rounding (top-right 4 px)</summary>
    public CornerRadius TagCornerRadius { get; set; } = new(0, 4, 0, 0);

    /// <summary>Tag label colour; default <c>null</c> = white</summary>
    public Brush? TagForeground { get; set; }
}

/// <summary>Label, brush key and optional tip of a flagged row; a <c>null</c> flag means no decoration.</summary>
public sealed record RowFlag(string Label, string BrushKey, string? Tip = null);
