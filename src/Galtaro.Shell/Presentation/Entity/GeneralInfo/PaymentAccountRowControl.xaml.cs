/*
 * Shows one customer payment account as a row that highlights the default account, hides columns
 * as it narrows, and opens edit or delete dialogs. Both dialogs act through the nearest
 * PaymentAccountViewModel found by walking up the visual tree from this control. A click does
 * nothing when the row's DataContext is not a CustomerPaymentAccountVM or no such ancestor exists.
 * Editing copies the row's DTO into an editor view model and saves only when Save is pressed and
 * the editor produces a DTO.
 */
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Models.Entity;
using Galtaro.Shell.Services;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public sealed partial class PaymentAccountRowControl : UserControl
{
    /// <summary>
    /// Widths are compared with &gt;=: at 300 the name column is hidden but the method column
    /// stays, and below 280 both are hidden.
    /// </summary>
    private const double _nameBreakpoint = 360;
    private const double _methodBreakpoint = 280;

    public PaymentAccountRowControl()
    {
        this.InitializeComponent();

        // Re-evaluating on each DataContext change keeps the default marker correct when the row
        // is rebound to another account.
        this.DataContextChanged += OnDataContextChanged;
    }

    private void OnDataContextChanged(
        FrameworkElement sender,
        DataContextChangedEventArgs args)
    {
        // A missing or differently typed DataContext counts as not default.
        var isDefault = (DataContext as CustomerPaymentAccountVM)?.Dto?.IsDefault ?? false;
        this.DefaultDagger.Visibility = isDefault ? Visibility.Visible : Visibility.Collapsed;

        if (isDefault)
        {
            AccountMasked.Foreground = (Brush)Application.Current.Resources["GaltaroSelectionAccentBrush"];
            return;
        }

        // ClearValue drops the local brush so the styled foreground returns when a row that was
        // default is rebound to a non-default account.
        AccountMasked.ClearValue(TextBlock.ForegroundProperty);
    }

    private void OnSizeChanged(object sender, SizeChangedEventArgs e)
    {
        double width = e.NewSize.Width;

        bool showName = width >= _nameBreakpoint;
        bool showMethod = width >= _methodBreakpoint;

        NameColumn.Width = showName ? new GridLength(1, GridUnitType.Star) : new GridLength(0);
        NameCell.Visibility = showName ? Visibility.Visible : Visibility.Collapsed;

        MethodColumn.Width = showMethod ? new GridLength(90) : new GridLength(0);
        MethodCell.Visibility = showMethod ? Visibility.Visible : Visibility.Collapsed;

        // The account column has a fixed 100 width while the name column holds the star space, and
        // takes the star space itself once the name is hidden.
        AccountColumn.Width = showName
            ? new GridLength(100)
            : new GridLength(1, GridUnitType.Star);
    }

    /// <summary>
    /// The search starts at this control itself, so the nearest matching DataContext wins, and it
    /// returns null after passing the root.
    /// </summary>
    private PaymentAccountViewModel? FindViewModel()
    {
        DependencyObject? current = this;
        while (current is not null)
        {
            if (current is FrameworkElement fe &&
                fe.DataContext is PaymentAccountViewModel vm)
            {
                return vm;
            }
            current = VisualTreeHelper.GetParent(current);
        }
        return null;
    }

    private async void Row_Click(object sender, RoutedEventArgs e)
    {
        if (DataContext is not CustomerPaymentAccountVM vm)
            return;

        var parentViewModel = FindViewModel();
        if (parentViewModel is null)
            return;

        var existing = vm.Dto;

        var dialog = new PaymentAccountEditorDialog
        {
            Title = "Edit Payment Account",
            XamlRoot = this.XamlRoot,
            PrimaryButtonText = "Save",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary
        };

        var editorViewModel = ServiceLocator.GetRequiredService<PaymentAccountEditorViewModel>();

        // populate fields
        await editorViewModel.Model.CustomerPaymentAccountId.SetAsync(existing.Id);
        await editorViewModel.Model.EntityId.SetAsync(existing.EntityId);
        await editorViewModel.Model.PaymentMethodId.SetAsync(existing.PaymentMethodId);
        await editorViewModel.Model.Name.SetAsync(existing.Name);
        // The month is padded to two digits and the year to four, so March becomes "03".
        await editorViewModel.Model.ExpirationMonth.SetAsync(existing.ExpirationDate.Month.ToString("00"));
        await editorViewModel.Model.ExpirationYear.SetAsync(existing.ExpirationDate.Year.ToString("0000"));
        await editorViewModel.Model.IsDefault.SetAsync(existing.IsDefault);

        // The fields are filled before the view model is attached and the dialog is shown.
        dialog.DataContext = editorViewModel;

        var result = await dialog.ShowAsync();

        if (result == ContentDialogResult.Primary)
        {
            // A null result means nothing is saved, and the dialog is already closed.
            var dto = await editorViewModel.Model.ToDto();
            if (dto is not null)
            {
                await parentViewModel.Model.UpsertPaymentAccountAsync(dto);
            }
        }
    }

    private async void Delete_Click(object sender, RoutedEventArgs e)
    {
        if (DataContext is not CustomerPaymentAccountVM dto)
            return;

        var parentViewModel = FindViewModel();
        if (parentViewModel is null)
            return;

        var dialog = new ContentDialog
        {
            Title = "Confirm Deletion",
            Content = "Are you sure you want to delete this Payment Account?",
            PrimaryButtonText = "Delete",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = this.XamlRoot
        };

        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);

        var result = await dialog.ShowAsync();

        if (result == ContentDialogResult.Primary)
        {
            await parentViewModel.Model.DeletePaymentAccountAsync(dto.Id);
        }
    }
}
