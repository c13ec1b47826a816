/*
 * Shows payment accounts with a header whose columns collapse as the control narrows, and lets the
 * user add an account through an editor dialog. On first load it resolves its view model from the
 * region's service provider, falling back to the global locator, and uses it as the DataContext.
 * Adding seeds the editor with the current entity's id and upserts the result only when the user
 * confirms.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public sealed partial class PaymentAccountControl : UserControl
{
    /// <summary>
    /// Header widths: the name column shows at 360 or wider, the method column at 280 or wider.
    /// </summary>
    const double _nameBreakpoint = 360;
    const double _methodBreakpoint = 280;

    public PaymentAccountControl()
    {
        InitializeComponent();
        Loaded += OnLoaded;
    }

    void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribing first means a later reload will not resolve and replace the view model
        // again.
        Loaded -= OnLoaded;
        DataContext = (Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider)
            .GetRequiredService<PaymentAccountViewModel>();
    }

    void Control_SizeChanged(object sender, SizeChangedEventArgs e) =>
        ApplyHeaderResponsive(e.NewSize.Width);

    void ApplyHeaderResponsive(double width)
    {
        bool showName = width >= _nameBreakpoint;
        bool showMethod = width >= _methodBreakpoint;

        HdrNameCol.Width = showName
            ? new GridLength(1, GridUnitType.Star)
            : new GridLength(0);
        HdrName.Visibility = showName ? Visibility.Visible : Visibility.Collapsed;

        HdrMethodCol.Width = showMethod
            ? new GridLength(90)
            : new GridLength(0);
        HdrMethod.Visibility = showMethod ? Visibility.Visible : Visibility.Collapsed;

        // At width 300 the method column is 90, the name column is hidden, and the account column
        // takes the star share of the remaining space; at 360 and above the account column is
        // fixed at 100.
        HdrAccountCol.Width = showName
            ? new GridLength(100)
            : new GridLength(1, GridUnitType.Star);
    }

    async void Add_Click(object sender, RoutedEventArgs e)
    {
        // Does nothing until OnLoaded has set the view model.
        if (DataContext is not PaymentAccountViewModel vm) return;

        var dialog = new PaymentAccountEditorDialog
        {
            Title               = "Add Payment Account",
            XamlRoot            = XamlRoot,
            PrimaryButtonText   = "Save",
            CloseButtonText     = "Cancel",
            DefaultButton       = ContentDialogButton.Primary,
        };

        var editorVm = (Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider)
            .GetRequiredService<PaymentAccountEditorViewModel>();

        var currentEntity = await vm.Model.CurrentEntity;
        // Passes null when there is no current entity.
        await editorVm.Model.EntityId.SetAsync(currentEntity?.Id);

        dialog.DataContext = editorVm;

        var result = await dialog.ShowAsync();
        if (result == ContentDialogResult.Primary)
        {
            // A null DTO means nothing is saved.
            var dto = await editorVm.Model.ToDto();
            if (dto is not null)
                await vm.Model.UpsertPaymentAccountAsync(dto);
        }
    }
}
