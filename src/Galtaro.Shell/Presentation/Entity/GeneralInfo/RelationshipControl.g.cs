using Microsoft.Extensions.DependencyInjection;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo
{
    public sealed partial class RelationshipControl : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        public RelationshipControl()
        {
            this.InitializeComponent();
            this.Loaded += OnLoaded;
        }

        void OnLoaded(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            this.Loaded -= OnLoaded;
            DataContext = Uno.Extensions.Navigation.UI.Region.GetServiceProvider(this).GetRequiredService<RelationshipViewModel>();
        }

        private async void Row_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            if (sender is not global::Microsoft.UI.Xaml.FrameworkElement fe || fe.DataContext is not Galtaro.Data.Dto.Entities.EntityRelationshipDto relationship)
            {
                return;
            }
            if (DataContext is not RelationshipViewModel vm)
            {
                return;
            }
            var galtaroClient = Uno.Extensions.Navigation.UI.Region.GetServiceProvider(this).GetRequiredService<Galtaro.Api.Client.Infrastructure.IGaltaroClient>();
            var types = await galtaroClient.GaltaroTenant.Entity.GetRelationshipTypesAsync();
            if (types is null || types.Count == 0)
            {
                return;
            }

            var result = await RelationshipDialog.ShowAsync(this.XamlRoot, types, relationship);
            if (result is null)
            {
                return;
            }
            await vm.Model.EditAsync(
                result.RelationshipId,
                result.RelationshipTypeId,
                result.CounterpartEntityId,
                result.CounterpartName,
                result.DisplayRoleName,
                result.CurrentIsParent);
        }

        private async void DeleteClicked(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            if (sender is not global::Microsoft.UI.Xaml.Controls.HyperlinkButton { Tag: int relationshipId })
            {
                return;
            }
            var dialog = new global::Microsoft.UI.Xaml.Controls.ContentDialog
            {
                Title = "Confirm Deletion",
                Content = "Are you sure you want to remove this relationship?",
                PrimaryButtonText = "Delete",
                CloseButtonText = "Cancel",
                DefaultButton = global::Microsoft.UI.Xaml.Controls.ContentDialogButton.Close,
                XamlRoot = this.XamlRoot,
            };
            global::Galtaro.Shell.Helpers.ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
            var result = await dialog.ShowAsync();
            if (result != global::Microsoft.UI.Xaml.Controls.ContentDialogResult.Primary)
            {
                return;
            }
            if (DataContext is RelationshipViewModel vm)
            {
                try
                {
                    await vm.Model.DeleteAsync(relationshipId);
                }
                catch (global::System.Exception)
                {
                    // The row stays visible when deletion does not succeed.
                }
            }
        }

        private async void Add_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            if (DataContext is not RelationshipViewModel vm)
            {
                return;
            }
            var galtaroClient = Uno.Extensions.Navigation.UI.Region.GetServiceProvider(this).GetRequiredService<Galtaro.Api.Client.Infrastructure.IGaltaroClient>();
            var types = await galtaroClient.GaltaroTenant.Entity.GetRelationshipTypesAsync();
            if (types is null || types.Count == 0)
            {
                return;
            }

            var result = await RelationshipDialog.ShowAsync(this.XamlRoot, types, null);
            if (result is null)
            {
                return;
            }
            await vm.Model.AddAsync(
                result.RelationshipTypeId,
                result.CounterpartEntityId,
                result.CounterpartName,
                result.DisplayRoleName,
                result.CurrentIsParent);
        }
    }
}
