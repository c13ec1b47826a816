/*
 * Forwards the selected battery plan row to the model and builds the layout pieces the control
 * uses: supporting-text blocks placed in grid columns and the scroll settings of the shipments
 * area.
 */
using System;
using System.Collections.Immutable;
using CommunityToolkit.WinUI.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.UI;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Entities;

namespace PetContainment.Presentation.EntityBatteryPlans;

public sealed partial class EntityBatteryPlansControl : UserControl
{
    #region Row selection
    private async void OnPlanSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (Model is null) return;
        // A cleared selection, or an item that is not a BatteryPlanRow, gives null, and then the
        // model is not called.
        var row = (sender as ListView)?.SelectedItem as BatteryPlanRow;
        if (row is not null)
            await Model.SelectAsync(row, default);
    }
    #endregion

    #region Layout
    private static TextBlock CreateSupportingText(int column)
    {
        var text = new TextBlock
        {
            Style = (Style)Application.Current.Resources["GaltaroSupportingTextStyle"]
        };
        Grid.SetColumn(text, column);
        return text;
    }

    private static TextBlock[] CreatePlanColumnTexts() => new[]
    {
        CreateSupportingText(0),
        CreateSupportingText(1),
        CreateSupportingText(2),
        CreateSupportingText(3)
    };

    private void ApplyShipmentsRootLayout()
    {
        ScrollViewer.SetVerticalScrollBarVisibility(ShipmentsRoot, ScrollBarVisibility.Auto);
        // With horizontal scrolling disabled, the content is measured to the viewport width
        // instead of scrolling sideways.
        ScrollViewer.SetHorizontalScrollBarVisibility(ShipmentsRoot, ScrollBarVisibility.Disabled);
    }
    #endregion
}
