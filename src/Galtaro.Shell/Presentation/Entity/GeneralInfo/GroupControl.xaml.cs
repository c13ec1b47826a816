/*
 * A user control that resolves its view model on first load, then lets the user add or delete
 * groups through dialogs. Adding seeds an editor view model with the current entity id and the
 * group ids already in use, and upserts the edited group only on Save. Deleting reads the group id
 * from the clicked element's Tag and deletes after confirmation.
 */
using System;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo
{
	public sealed partial class GroupControl : global::Microsoft.UI.Xaml.Controls.UserControl
	{
		public GroupControl()
		{
			this.InitializeComponent();
			Loaded += OnLoaded;
		}

		private void OnLoaded(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
		{
			// Unsubscribing means the view model is resolved only once, even if the control is
			// loaded again.
			Loaded -= OnLoaded;
			// Falls back to the static service locator when the element has no service provider.
			DataContext = (this.GetServiceProvider() ?? ServiceLocator.ServiceProvider)
				.GetRequiredService<GroupViewModel>();
		}

		private async void Add_Click(object sender, RoutedEventArgs e)
		{
			if (DataContext is not GroupViewModel vm)
				return;

			var dialog = new GroupEditorDialog { Title = "Add Group", XamlRoot = XamlRoot, PrimaryButtonText = "Save", CloseButtonText = "Cancel", DefaultButton = Microsoft.UI.Xaml.Controls.ContentDialogButton.Primary };
			var editor = (this.GetServiceProvider() ?? ServiceLocator.ServiceProvider)
				.GetRequiredService<GroupEditorViewModel>();
			var scopedEntityId = (await vm.Model.CurrentEntity)?.Id;
			// When Groups is null, a null set is passed to the editor as-is.
			var inUseIds = (await vm.Model.Groups)?.Select(x => x.GroupId).ToHashSet();
			await editor.Model.InUseIds.UpdateAsync(_ => inUseIds);
			// With no current entity, the editor gets entity id 0.
			await editor.Model.EntityId.SetAsync(scopedEntityId ?? 0);

			dialog.DataContext = editor;
			// Cancel or closing the dialog discards the editor's state without saving.
			if (await dialog.ShowAsync() == Microsoft.UI.Xaml.Controls.ContentDialogResult.Primary)
			{
				var model = vm.Model;
				var dto = await editor.Model.ToDto();
				await model.UpsertAsync(dto);
			}
		}

		private async void DeleteClicked(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
		{
			// Clicks from elements whose Tag is not an int are ignored.
			if (sender is FrameworkElement fe && fe.Tag is int id)
			{
				// Confirm deletion
				var dialog = new ContentDialog
				{
					Title = "Confirm Deletion",
					Content = "Are you sure you want to remove this group?",
					PrimaryButtonText = "Delete",
					CloseButtonText = "Cancel",
					DefaultButton = Microsoft.UI.Xaml.Controls.ContentDialogButton.Close,
					XamlRoot = this.XamlRoot
				};
				Galtaro.Shell.Helpers.ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
				// Close is the default button, so pressing Enter cancels rather than deletes.
				var result = await dialog.ShowAsync();
				if (result == Microsoft.UI.Xaml.Controls.ContentDialogResult.Primary)
				{
					if (DataContext is GroupViewModel vm)
						await vm.Model.DeleteAsync(id);
				}
			}
		}
	}
}
