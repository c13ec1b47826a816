using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace PetContainment.Presentation.EntityBatteryPlans;

// Loaded: the handler the constructor (EntityBatteryPlansControl.xaml.cs) hooks. It makes the view model once,
// hooks the feed callbacks of EntityBatteryPlansControl.RowTemplateAndCallbacks.cs and loads the plans of the
// current entity.
public sealed partial class EntityBatteryPlansControl
{
    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Links are redrawn at most once a frame while the control is shown.
        CompositionTarget.Rendering -= OnRendering;
        CompositionTarget.Rendering += OnRendering;
        Unloaded -= OnUnloaded;
        Unloaded += OnUnloaded;

        if (_vm is not null)
        {
            return;
        }

        _vm = new EntityBatteryPlansViewModel();
        DataContext = _vm;
        // Resources the code-built rows look up by key (CreatePlanItemTemplate, RenewedByPicker).
        Resources["RenewCandidateTemplate"] = CreatePlanRowTemplate();
        Resources["ColorToBrush"] = new ColorToBrushConverter();
        PlansList.ItemTemplate = CreatePlanItemTemplate();
        // The first SizeChanged came before the model existed: set the layout for the current width.
        _vm.Model.SetIsNarrowAsync(ActualWidth < NarrowThreshold);
        ApplyShipmentsRootLayout();

        _vm.Model.EditingRow.ForEach(OnSelectedPlanChanged);
        _vm.Model.ErrorMessage.ForEach(OnErrorMessageChanged);
        _vm.Model.Plans.ForEach(OnPlansChanged);

        _entityService = ServiceLocator.GetRequiredService<ICurrentEntityService>();
        _entityService.CurrentEntityChanged += OnCurrentEntityChanged;
        // Plans changed elsewhere (an order's battery configuration) reload the list.
        _entityService.BatteryPlansChanged += OnRefreshRequested;

        var entity = await _entityService.CurrentEntity;
        await _vm.Model.LoadPlansAsync(entity?.Id ?? 0);
    }

    private void OnUnloaded(object sender, RoutedEventArgs e) => CompositionTarget.Rendering -= OnRendering;
}
