using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Navigation;
using Galtaro.Shell.Extensions;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Models.Navigation;

namespace PetContainment.Presentation.BatteryPlanProcess;

/// <summary>
/// Process Battery Plan: the view of <see cref="BatteryPlanProcessModel"/>. Its steps come from the control
/// registry (<see cref="BatteryPlanProcessModel.NavViewItemMapping"/>); each is created once, given the shared
/// process date and company selection, and told when it is shown so that it loads its rows.
/// </summary>
public sealed partial class BatteryPlanProcessControl : UserControl
{
    private readonly Dictionary<ControlKeyId, UserControl> _steps = new();
    private BatteryPlanProcessViewModel? _vm;
    private NavViewItemMapping? _mapping;
    private UserControl? _current;

    public BatteryPlanProcessControl()
    {
        InitializeComponent();
        Loaded += OnLoaded;
        SizeChanged += OnSizeChanged;
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        if (_vm is not null)
        {
            return;
        }

        _vm = ServiceLocator.GetRequiredService<BatteryPlanProcessViewModel>();
        DataContext = _vm;
        await _vm.Model.ControlWidth.SetAsync(ActualWidth);

        _mapping = await _vm.Model.NavViewItemMapping;
        StepNav.MenuItems.Clear();
        foreach (var item in _mapping?.NavViewItems ?? [])
        {
            var def = _mapping!.ControlKeyDictionary[item.ControlKey];
            StepNav.MenuItems.Add(new NavigationViewItem
            {
                Content = def.Header,
                Tag = def.Key,
                Icon = IconHelper.CreateIconElement(def),
            });
        }
        await _vm.Model.IsNavLoading.SetAsync(false);

        // The first step (Fulfillment) opens at once.
        if (StepNav.MenuItems.Count > 0)
        {
            StepNav.SelectedItem = StepNav.MenuItems[0];
        }
    }

    private async void StepNav_SelectionChanged(NavigationView sender, NavigationViewSelectionChangedEventArgs args)
    {
        if (_vm is null || _mapping is null || args.SelectedItemContainer?.Tag is not ControlKeyId key)
        {
            return;
        }

        if (!_steps.TryGetValue(key, out var step))
        {
            if (!_mapping.ControlKeyDictionary.TryGetValue(key, out var def) || def.CreateContent is null)
            {
                return;
            }

            // All steps share the model's process date state and selected company feed.
            step = this.CreateControl(def.CreateContent, new BatteryPlanProcessControlParameters(_vm.Model.ProcessDate, _vm.Model.SelectedCompanyIds));
            _steps[key] = step;
        }

        if (ReferenceEquals(step, _current))
        {
            return;
        }

        await SetStepVisibleAsync(_current, false);
        _current = step;
        StepHost.Content = step;
        await SetStepVisibleAsync(step, true);
        await _vm.Model.IsContentLoading.SetAsync(false);
    }

    /// <summary>A step loads its rows only while it is shown (its model's IsVisible).</summary>
    private static ValueTask SetStepVisibleAsync(UserControl? step, bool visible) => step?.DataContext switch
    {
        FulfillmentViewModel fulfillment => fulfillment.Model.IsVisible.SetAsync(visible),
        AutoRenewViewModel autoRenew => autoRenew.Model.IsVisible.SetAsync(visible),
        RenewalViewModel renewal => renewal.Model.IsVisible.SetAsync(visible),
        _ => ValueTask.CompletedTask,
    };

    private async void OnSizeChanged(object sender, SizeChangedEventArgs e)
    {
        // The company chips share the width left beside the picker (CalculatedMaxChipWidth).
        if (_vm is not null)
        {
            await _vm.Model.ControlWidth.SetAsync(e.NewSize.Width);
        }
    }
}
