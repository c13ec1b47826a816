/*
 * Lays out one customer event plan row, showing its order and event columns only when the row is
 * wide enough, and handles edit and delete clicks. Both click handlers need the row's DataContext
 * to be a CustomerEventPlanDto and an EventPlanViewModel somewhere above it in the visual tree. If
 * either is missing, the handler returns without doing anything. Changes are written only through
 * that view model's Model, and only after the user confirms the dialog.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Uno.Extensions.Reactive;
using Windows.ApplicationModel.Core;
using Windows.Foundation;
using Windows.UI.ViewManagement;
using Windows.UI.ViewManagement.Core;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;
using Microsoft.UI;
using Microsoft.UI.Input;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public sealed partial class EventPlanRowControl : UserControl
{
	/// <summary>
	/// Width at or above which the order and event columns appear: 399 wide hides them, while 400
	/// shows both at 64 each.
	/// </summary>
	private const double _mediumBreakpoint = 400;

	public EventPlanRowControl()
	{
		this.InitializeComponent();
	}

	private void OnSizeChanged(object sender, SizeChangedEventArgs e)
	{
		// The columns drop to zero width and their cells collapse together, so no hidden cell
		// keeps taking space.
		var isMedium = e.NewSize.Width >= _mediumBreakpoint;
		this.OrderColumn.Width = isMedium ? new GridLength(64) : new GridLength(0);
		this.EventColumn.Width = isMedium ? new GridLength(64) : new GridLength(0);
		this.OrderCell.Visibility = isMedium ? Visibility.Visible : Visibility.Collapsed;
		this.EventCell.Visibility = isMedium ? Visibility.Visible : Visibility.Collapsed;
	}

	/// <summary>
	/// Starts at this control and walks up through its parents, returning the first DataContext
	/// that is an EventPlanViewModel, or null once the root is passed.
	/// </summary>
	private EventPlanViewModel? FindViewModel()
	{
		DependencyObject? current = this;
		while (current is not null)
		{
			if (current is FrameworkElement fe && fe.DataContext is EventPlanViewModel vm)
				return vm;
			current = VisualTreeHelper.GetParent(current);
		}
		return null;
	}

	private async void Row_Click(object sender, RoutedEventArgs e)
	{
		if (this.DataContext is not Galtaro.Data.Dto.Entities.CustomerEventPlanDto item)
			return;

		var viewModel = this.FindViewModel();
		if (viewModel is null)
			return;

		var editorDialog = new EventPlanEditorDialog
		{
			Title = "Edit Event Plan",
			XamlRoot = this.XamlRoot,
			PrimaryButtonText = "Save",
			CloseButtonText = "Cancel",
			DefaultButton = ContentDialogButton.Primary
		};

		var editorViewModel = ServiceLocator.GetRequiredService<EventPlanEditorViewModel>();
		// Each field is awaited in turn before the dialog opens, so the editor shows the row's
		// current values.
		await editorViewModel.Model.CustomerEventPlanId.SetAsync(item.Id);
		await editorViewModel.Model.EntityId.SetAsync(item.EntityId);
		await editorViewModel.Model.EventPlanId.SetAsync(item.EventPlanId);
		await editorViewModel.Model.StartDate.SetAsync(item.StartDate);
		await editorViewModel.Model.OrderId.SetAsync(item.OrderId);
		await editorViewModel.Model.EventId.SetAsync(item.EventId);

		editorDialog.DataContext = editorViewModel;

		var result = await editorDialog.ShowAsync();
		if (result == ContentDialogResult.Primary)
		{
			var model = viewModel.Model;
			// The edited state is read back only after Save, so Cancel or closing the dialog
			// leaves the list unchanged.
			var editingItem = await editorViewModel.Model.ToDto();
			await model.UpsertEventPlanAsync(editingItem);
		}
	}

	private async void Delete_Click(object sender, RoutedEventArgs e)
	{
		if (this.DataContext is not Galtaro.Data.Dto.Entities.CustomerEventPlanDto item)
			return;

		var viewModel = this.FindViewModel();
		if (viewModel is null)
			return;

		// DefaultButton Close makes Enter cancel rather than delete.
		var dialog = new ContentDialog
		{
			Title = "Confirm Deletion",
			Content = "Are you sure you want to delete this Event Plan?",
			PrimaryButtonText = "Delete",
			CloseButtonText = "Cancel",
			DefaultButton = ContentDialogButton.Close,
			XamlRoot = this.XamlRoot
		};

		Helpers.ContentDialogStyleHelper.ApplyDefaultStyle(dialog);

		var result = await dialog.ShowAsync();
		if (result == ContentDialogResult.Primary)
			await viewModel.Model.DeleteEventPlanAsync(item.Id);
	}
}
