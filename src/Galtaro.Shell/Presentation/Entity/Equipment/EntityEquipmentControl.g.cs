using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Entity.Equipment
{
    public sealed partial class EntityEquipmentControl : UserControl
    {
        public EntityEquipmentControl()
        {
            InitializeComponent();
            MasterDetail.BackToMasterRequested += (_, _) => EquipmentList.SelectedItem = null;
            Loaded += OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            Loaded -= OnLoaded;
            var viewModel = (Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider)
                .GetRequiredService<EntityEquipmentViewModel>();
            DataContext = viewModel;

            viewModel.Model.SelectedEquipment.ForEach((selected, _) =>
            {
                MasterDetail.DispatcherQueue.TryEnqueue(() => MasterDetail.ShowDetail(selected is not null));
                return ValueTask.CompletedTask;
            });
        }

        private async void EquipmentList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (DataContext is not EntityEquipmentViewModel viewModel)
            {
                return;
            }

            var selected = (sender as ListView)?.SelectedItem as EntityEquipmentDto;
            // The list drops its selection when the re-fetch after Apply replaces the open piece's row
            // (the removed row is no longer in the list): the piece stays open.
            if (selected is null && e.RemovedItems.OfType<EntityEquipmentDto>().Any(r => !EquipmentList.Items.Contains(r)))
                return;
            await viewModel.Model.SelectEquipmentAsync(selected, CancellationToken.None);
        }

        private void EditInterval_Click(object sender, RoutedEventArgs e)
        {
            for (var element = sender as FrameworkElement; element is not null; element = element.Parent as FrameworkElement)
            {
                if (element.FindName("IntervalDisplay") is UIElement display
                    && element.FindName("IntervalEdit") is UIElement edit)
                {
                    display.Visibility = Visibility.Collapsed;
                    edit.Visibility = Visibility.Visible;
                    return;
                }
            }
        }

        private async void ApplyInterval_Click(object sender, RoutedEventArgs e)
        {
            if (DataContext is not EntityEquipmentViewModel viewModel)
            {
                return;
            }

            if ((sender as FrameworkElement)?.DataContext is not EquipmentMaintenanceDto maintenance)
            {
                return;
            }

            await viewModel.Model.UpdateScheduleAsync(maintenance.CustomerEquipmentMaintenanceId, maintenance.Schedule, CancellationToken.None);
        }
    }
}
