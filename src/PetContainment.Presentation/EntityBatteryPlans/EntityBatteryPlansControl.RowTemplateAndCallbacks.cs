/*
 * Builds the code-only template for battery plan rows and handles the callbacks that keep this
 * control's visuals in step with its model. Model feed callbacks and the entity and refresh events
 * post their work through _dispatcher before touching elements or calling the model. Scrolling,
 * overlay resizing and plan changes all call InvalidateLinks. OnRendering redraws the links on a
 * frame only while _linksDirty is set. Selection changes raise _suppressDirty while the shipments
 * panel is shown or hidden.
 */
using System.Threading.Tasks;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Config;
using Uno.Extensions.Reactive.Events;
using Uno.Extensions.Reactive.Sources;
using System;

namespace PetContainment.Presentation.EntityBatteryPlans;

public sealed partial class EntityBatteryPlansControl : UserControl
{
    /// <summary>
    /// Each item gets a four-column grid: the ID, status and date columns size to their content,
    /// and the pet name takes the remaining width. Every text is bound by path to a property of the
    /// item's data context, and the whole row's opacity is bound to RowOpacity.
    /// </summary>
    private static DataTemplate CreatePlanRowTemplate()
    {
        return Uno.UI.Helpers.MarkupHelper.CreateDataTemplate(null, (_, _) =>
        {
            var row = new Grid
            {
                ColumnSpacing = 8,
                MinWidth = 240,
            };
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            row.SetBinding(UIElement.OpacityProperty, new Binding { Path = new PropertyPath("RowOpacity") });

            var idText = new TextBlock
            {
                FontWeight = FontWeights.SemiBold,
                VerticalAlignment = VerticalAlignment.Center,
            };
            Grid.SetColumn(idText, 0);
            idText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("IdLabel") });
            row.Children.Add(idText);

            var statusText = new TextBlock
            {
                VerticalAlignment = VerticalAlignment.Center,
            };
            Grid.SetColumn(statusText, 1);
            statusText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("StatusLabel") });
            // Resources are looked up each time a row is created. If a key is absent, the text
            // keeps its default look instead of failing.
            if (FindResource("SystemFillColorCautionBrush") is Brush cautionBrush)
            {
                statusText.Foreground = cautionBrush;
            }
            // The Foreground set above is a local value, so it outranks any Foreground setter in
            // this style and the caution colour survives.
            if (FindResource("GaltaroSupportingTextStyle") is Style statusStyle)
            {
                statusText.Style = statusStyle;
            }
            row.Children.Add(statusText);

            var petText = new TextBlock
            {
                VerticalAlignment = VerticalAlignment.Center,
                TextTrimming = TextTrimming.CharacterEllipsis,
            };
            // The star column plus character ellipsis makes long pet names shrink and trim while
            // the other columns keep their natural width.
            Grid.SetColumn(petText, 2);
            petText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("PetName") });
            row.Children.Add(petText);

            var dateText = new TextBlock
            {
                VerticalAlignment = VerticalAlignment.Center,
            };
            Grid.SetColumn(dateText, 3);
            dateText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("DateRange") });
            if (FindResource("GaltaroSupportingTextStyle") is Style dateStyle)
            {
                dateText.Style = dateStyle;
            }
            row.Children.Add(dateText);

            return row;
        });
    }

    /// <summary>
    /// Returns null instead of throwing for a missing key, so callers pattern-match with "is" to
    /// skip absent resources.
    /// </summary>
    private static object FindResource(string key)
    {
        return Application.Current.Resources.TryGetValue(key, out var value) ? value : null;
    }

    private System.Threading.Tasks.ValueTask OnSelectedPlanChanged(BatteryPlanRow row, System.Threading.CancellationToken ct)
    {
        _dispatcher.TryEnqueue(() =>
        {
            // The flag is cleared by a separate queued item at Low priority, so it stays raised
            // until the normal-priority work already queued after these visibility changes has
            // run.
            _suppressDirty = true;
            // The shipments panel and its placeholder are always opposite: a null row shows only
            // the placeholder.
            ShipmentsRoot.Visibility = row != null
                ? Microsoft.UI.Xaml.Visibility.Visible
                : Microsoft.UI.Xaml.Visibility.Collapsed;
            ShipmentsPlaceholder.Visibility = row != null
                ? Microsoft.UI.Xaml.Visibility.Collapsed
                : Microsoft.UI.Xaml.Visibility.Visible;
            _dispatcher.TryEnqueue(Microsoft.UI.Dispatching.DispatcherQueuePriority.Low, () => _suppressDirty = false);
        });

        return ValueTask.CompletedTask;
    }

    private System.Threading.Tasks.ValueTask OnErrorMessageChanged(string msg, System.Threading.CancellationToken ct)
    {
        _dispatcher.TryEnqueue(() =>
        {
            // A null message is stored as empty, and a null or whitespace-only message closes the
            // banner.
            ErrorBanner.Message = msg ?? string.Empty;
            ErrorBanner.IsOpen = !string.IsNullOrWhiteSpace(msg);
        });

        return ValueTask.CompletedTask;
    }

    private void OnGridScrollViewChanged(object sender, Microsoft.UI.Xaml.Controls.ScrollViewerViewChangedEventArgs e)
    {
        InvalidateLinks();
    }

    private void OnRendering(object sender, object e)
    {
        if (_linksDirty)
        {
            // The flag is cleared before redrawing, so an invalidation raised during RedrawLinks
            // triggers another redraw on a later frame instead of being lost.
            _linksDirty = false;
            RedrawLinks();
        }
    }

    private void OnLinkOverlaySizeChanged(object sender, SizeChangedEventArgs e)
    {
        // Clips drawing to the overlay's own bounds so links running past its edges are hidden.
        // The rectangle is rebuilt on every resize because it holds fixed sizes.
        LinkOverlay.Clip = new Microsoft.UI.Xaml.Media.RectangleGeometry
        {
            Rect = new Windows.Foundation.Rect(0, 0, LinkOverlay.ActualWidth, LinkOverlay.ActualHeight),
        };
        InvalidateLinks();
    }

    private ValueTask OnPlansChanged(System.Collections.Generic.IReadOnlyList<BatteryPlanRow> plans, System.Threading.CancellationToken ct)
    {
        _dispatcher.TryEnqueue(InvalidateLinks);

        return ValueTask.CompletedTask;
    }

    private void OnCurrentEntityChanged(object sender, Galtaro.Data.Dto.Entities.CurrentEntityDto entity)
    {
        _dispatcher.TryEnqueue(() =>
        {
            // No current entity maps to id 0. The returned task is discarded, so a failed load is
            // not observed here.
            _ = Model.LoadPlansAsync(entity?.Id ?? 0).AsTask();
        });
    }

    private void OnRefreshRequested(object sender, EventArgs e)
    {
        _dispatcher.TryEnqueue(() =>
        {
            // If Model is null, nothing is requested.
            _ = Model?.RefreshAsync().AsTask();
        });
    }
}
