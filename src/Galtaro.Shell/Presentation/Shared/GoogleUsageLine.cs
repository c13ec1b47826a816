namespace Galtaro.Shell.Presentation.Shared;

using System;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Uno.Extensions.Navigation.UI;
using Windows.UI;
using Galtaro.Data.Dto.Geography;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Geography;

/// <summary>
/// One small caption line that names this month's per‑feature share of Google's free monthly
/// allowance, tinting a feature in the danger colour when it is on track for overage, with a
/// tooltip explaining the estimate. Hosts bind <see cref="FeaturesProperty"/> to a comma‑list of
/// <see cref="GoogleUsageFeatureDto.Key"/>s; with no service or no readings yet it collapses.
/// </summary>
public sealed class GoogleUsageLine : UserControl
{
    public GoogleUsageLine()
    {
        // The region's provider is tried first, with the global locator as fallback; with neither,
        // the line never subscribes and stays collapsed.
        var provider = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;
        _usage = provider != null ? provider.GetService<IGoogleUsageService>() : null;
        _dispatcher = DispatcherQueue.GetForCurrentThread();
        _text = new TextBlock { TextWrapping = TextWrapping.Wrap };
        if (Application.Current.Resources.TryGetValue("GaltaroCaptionTextStyle", out var caption) && caption is Style style)
        {
            _text.Style = style;
        }
        AutomationProperties.SetAutomationId(_text, "GoogleUsageLineText");
        Content = _text;
        _text.Visibility = Visibility.Collapsed;
        Loaded += (_, _) => Subscribe();
        Unloaded += (_, _) => Unsubscribe();

        /* Rebuild the runs on a live theme switch so the danger colour follows the new theme. */
        ActualThemeChanged += (_, _) => Render();
    }

    /// <summary>Usage-dictionary keys to show, in order, as a comma‑separated list.</summary>
    public string Features
    {
        get => (string)GetValue(FeaturesProperty);
        set => SetValue(FeaturesProperty, value);
    }

    private void Subscribe()
    {
        // Loaded can fire more than once without an Unloaded between, so the flag keeps the
        // handler from being attached twice.
        if (_subscribed || _usage == null)
        {
            return;
        }
        _subscribed = true;
        _usage.Changed += OnChanged;
        Render();
        // EnsureFresh only starts the refresh; new readings arrive through Changed, and the Render above
        // shows whatever is already cached.
        _usage.EnsureFresh();
    }

    private void Unsubscribe()
    {
        if (!_subscribed || _usage == null)
        {
            return;
        }
        _subscribed = false;
        _usage.Changed -= OnChanged;
    }

    private void OnChanged(object? sender, EventArgs e)
    {
        // Changed may be raised off the UI thread; runs are only touched after hopping onto the
        // dispatcher captured at construction.
        _ = _dispatcher.TryEnqueue(Render);
    }

    private void Render()
    {
        var usage = _usage?.Current;
        var keys = (Features ?? string.Empty).Split(',', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries);
        // Each key picks the first feature with exactly that key, so order follows Features,
        // unknown keys drop out, and a key listed twice shows twice.
        var feats = usage == null ? [] : keys.Select(k => usage.Features.FirstOrDefault(f => f.Key == k)).OfType<GoogleUsageFeatureDto>().ToList();
        // Runs are cleared before the empty check so a line that loses its data doesn't keep stale
        // figures while collapsed.
        _text.Inlines.Clear();
        if (usage == null || feats.Count == 0)
        {
            _text.Visibility = Visibility.Collapsed;
            return;
        }

        // The brush is looked up on every render, not cached, so a theme switch picks up the
        // current resource; without it overage figures keep the default colour.
        var danger = Application.Current.Resources.TryGetValue("SystemFillColorCriticalBrush", out var dr) ? dr as Brush : null;
        _text.Inlines.Add(new Run { Text = "Google this month: " });
        for (var i = 0; i < feats.Count; i++)
        {
            if (i > 0)
            {
                _text.Inlines.Add(new Run { Text = " · " });
            }
            var f = feats[i];
            var run = new Run { Text = $"{f.Label} {FormatPercent(f.Percent)}" };
            if (f.IsOnTrackForOverage && danger != null)
            {
                run.Foreground = danger;
            }
            _text.Inlines.Add(run);
        }
        ToolTipService.SetToolTip(this, $"An estimate from GaltaroCRM's own count of the Google calls made with this company's Google Maps key " +
            $"(GaltaroCRM and the Legacy app), as a share of Google's free monthly allowance for each product. {usage.MonthElapsedPercent:0}% of {usage.MonthName} has gone by; a red " +
            $"figure has used at least that share, so it's on pace to pass the free allowance. Google's own figure is in this company's Google Cloud billing.");

        _text.Visibility = Visibility.Visible;
    }

    /* Any positive share below 1% shows as "<1%"; larger shares are floored, not rounded. */
    internal static string FormatPercent(double percent) =>
        percent <= 0 ? "0%" : percent < 1 ? "<1%" : $"{Math.Floor(percent):0}%";

    /// <summary>
    /// Changing Features re-renders at once, so a host can rebind keys without reloading the
    /// control.
    /// </summary>
    public static readonly DependencyProperty FeaturesProperty =
        DependencyProperty.Register(nameof(Features), typeof(string), typeof(GoogleUsageLine), new PropertyMetadata(string.Empty, (d, _) => ((GoogleUsageLine)d).Render()));

    private readonly IGoogleUsageService? _usage;
    private readonly DispatcherQueue _dispatcher;
    private readonly TextBlock _text;
    private bool _subscribed;
}
