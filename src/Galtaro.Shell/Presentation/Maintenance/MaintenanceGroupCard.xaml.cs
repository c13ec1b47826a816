/*
 * Turns clicks on the card's action tiles into an AreaSelected event that carries the clicked
 * tile's key.
 */
using System;

namespace Galtaro.Shell.Presentation.Maintenance
{
    public sealed partial class MaintenanceGroupCard : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        /// <summary>
        /// Raised when an action tile is clicked.
        /// </summary>
        public event EventHandler<Data.Dto.Navigation.ControlKeyId>? AreaSelected;

        public MaintenanceGroupCard()
        {
            this.InitializeComponent();
        }

        private void Tile_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            // The key comes from the tile's bound view model; a click is dropped silently when the
            // sender is not a FrameworkElement or its DataContext is not a MaintenanceTileVm.
            if ((sender as global::Microsoft.UI.Xaml.FrameworkElement)?.DataContext is MaintenanceTileVm vm)
                AreaSelected?.Invoke(this, vm.Key);
        }
    }
}
