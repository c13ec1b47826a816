/*
 * Shows a configuration dialog for one order item: once opened it loads the row into ConfigPanel,
 * ties the primary button to the panel's CanSave, and on primary click saves through the panel,
 * closing only when a result comes back.
 */
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;
using Galtaro.Data.Dto.Orders;

namespace Galtaro.Shell.Presentation.Orders;

public sealed partial class OrderItemConfigDialog : ContentDialog
{
    private readonly OrderItemRow _row;

    public OrderItemConfigDialog(OrderItemRow row)
    {
        InitializeComponent();
        _row = row;

        Title = "Configure " + row.ProductSku;
        PrimaryButtonText = row.HasReturnConfig ?
            "Save return" :
            "Create plan";
        CloseButtonText = "Cancel";
        DefaultButton = ContentDialogButton.Primary;
        // Stays disabled until the load in OnOpened or a CanSaveChanged event enables it.
        IsPrimaryButtonEnabled = false;

        ConfigPanel.CanSaveChanged += (_, _) => IsPrimaryButtonEnabled =
            ConfigPanel.CanSave;
        Opened += OnOpened;
        PrimaryButtonClick += OnPrimary;
    }

    /// <summary>
    /// Both stay null unless a save succeeds.
    /// </summary>
    public OrderInformationDto Result { get; private set; }
    public string ConfirmationMessage { get; private set; }

    private async void OnOpened(ContentDialog sender,
        ContentDialogOpenedEventArgs args)
    {
        await ConfigPanel.EnsureLoadedAsync(_row);
        IsPrimaryButtonEnabled = ConfigPanel.CanSave;
    }

    private async void OnPrimary(ContentDialog sender,
        ContentDialogButtonClickEventArgs args)
    {
        // Cancelling keeps the dialog open while the save is awaited; Hide closes it only on
        // success.
        args.Cancel = true;
        IsPrimaryButtonEnabled = false;
        var saved = await ConfigPanel.SaveAsync();

        // A null result leaves the dialog open so the user can try again.
        if (saved is null)
        {
            IsPrimaryButtonEnabled = ConfigPanel.CanSave;
            return;
        }

        Result = saved;
        ConfirmationMessage = ConfigPanel.LastConfirmation;
        Hide();
    }
}
