using System;
using Microsoft.UI.Xaml;
using Uno.Extensions.Reactive;

namespace Galtaro.Shell.Presentation.Entity
{
    public sealed partial class EntitySearchControl : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        public EntitySearchControl()
        {
            this.InitializeComponent();
        }

        public event global::System.EventHandler CloseFlyoutRequested;
        public event global::System.EventHandler ConfigureRequested;

        internal void RequestCloseFlyout()
        {
            CloseFlyoutRequested?.Invoke(this, EventArgs.Empty);
        }

        private void ConfigureButton_Click(object sender, RoutedEventArgs e)
        {
            ConfigureRequested?.Invoke(this, EventArgs.Empty);
        }

        private async void SearchBox_KeyDown(object sender, Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e)
        {
            if (e.Key == global::Windows.System.VirtualKey.Escape)
            {
                e.Handled = true;
                SearchBox.Text = string.Empty;
                return;
            }

            if (e.Key == global::Windows.System.VirtualKey.Tab)
            {
                e.Handled = true;
                CloseFlyoutRequested?.Invoke(this, EventArgs.Empty);
                return;
            }

            if (e.Key == global::Windows.System.VirtualKey.Up ||
                e.Key == global::Windows.System.VirtualKey.Down ||
                e.Key == global::Windows.System.VirtualKey.Enter)
            {
                e.Handled = true;

                if (this.DataContext is EntitySearchViewModel vm)
                {
                    var count = SearchList.Items?.Count ?? 0;
                    var current = await vm.Model.SelectedIndex;

                    switch (e.Key)
                    {
                        case global::Windows.System.VirtualKey.Up:
                            await vm.Model.SelectedIndex.SetAsync(Math.Max(current - 1, 0));
                            await this.Dispatcher.RunAsync(global::Windows.UI.Core.CoreDispatcherPriority.Normal, () => SearchList.ScrollIntoView(SearchList.SelectedItem));
                            break;
                        case global::Windows.System.VirtualKey.Enter:
                            if (SearchList.SelectedItem is Galtaro.Data.Dto.Entities.EntitySearchResultDto selected)
                            {
                                await vm.Model.SelectEntityAsync(selected);
                                CloseFlyoutRequested?.Invoke(this, EventArgs.Empty);
                            }
                            break;
                        case global::Windows.System.VirtualKey.Down:
                            await vm.Model.SelectedIndex.SetAsync(Math.Min(current + 1, count - 1));
                            await this.Dispatcher.RunAsync(global::Windows.UI.Core.CoreDispatcherPriority.Normal, () => SearchList.ScrollIntoView(SearchList.SelectedItem));
                            break;
                    }
                }

                return;
            }
        }

        public void FocusSearch()
        {
            SearchBox?.Focus(global::Microsoft.UI.Xaml.FocusState.Programmatic);
        }

        private async void SearchList_ItemClick(object sender, global::Microsoft.UI.Xaml.Controls.ItemClickEventArgs e)
        {
            if (this.DataContext is EntitySearchViewModel vm)
            {
                if (e.ClickedItem is Galtaro.Data.Dto.Entities.EntitySearchResultDto selected)
                {
                    await vm.Model.SelectEntityAsync(selected);
                    CloseFlyoutRequested?.Invoke(this, EventArgs.Empty);
                }
            }
        }
    }
}
