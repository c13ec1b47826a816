/*
 * A user control lists a provider group's message templates. When the user picks one, it asks the
 * enclosing templates view model to load it, first offering to save, abandon or keep any unsaved
 * edits. The handler finds that view model by walking up the visual tree, so the control only
 * reacts when placed under an element whose DataContext is that view model.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Windows.UI;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.MessageTemplates;

public sealed partial class TemplateListControl : UserControl
{
    /// <summary>
    /// True only while the handler restores the earlier selection, so that programmatic change is
    /// ignored rather than treated as a new pick.
    /// </summary>
    private bool _suppressSelection;

    public TemplateListControl(ProviderGroupViewModel group)
    {
        this.InitializeComponent();
        this.DataContext = group;
    }

    /// <summary>
    /// Clears the selection.
    /// </summary>
    public void ClearSelection()
    {
        TemplatesList.SelectedItem = null;
    }

    private async void Template_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_suppressSelection)
            return;

        // Only a newly added TemplateListItem counts; clearing the selection adds nothing and
        // returns here.
        if (e.AddedItems is not { Count: > 0 } || e.AddedItems[0] is not TemplateListItem selectedItem)
            return;

        // Walk up the visual tree to find the MessageTemplatesViewModel
        var parentViewModel = FindParentViewModel();
        if (parentViewModel is null)
            return;

        // Check if current template has unsaved changes
        if (await parentViewModel.Model.IsDirty)
        {
            var dialog = new ContentDialog
            {
                Title = "Unsaved changes",
                Content = "This template has unsaved changes. What would you like to do?",
                PrimaryButtonText = "Save changes",
                SecondaryButtonText = "Abandon changes",
                CloseButtonText = "Stay here",
                DefaultButton = ContentDialogButton.Primary,
                XamlRoot = this.XamlRoot
            };

            ContentDialogStyleHelper.ApplyDefaultStyle(dialog);

            var result = await dialog.ShowAsync();

            if (result == ContentDialogResult.None)
            {
                // User chose "Stay here" — revert selection to previous item
                var previousItem = e.RemovedItems?.Count > 0 ? e.RemovedItems[0] : null;
                // Setting SelectedItem raises SelectionChanged again, which without the flag would
                // re-enter this handler and prompt a second time.
                _suppressSelection = true;
                try
                {
                    ((ListView)sender).SelectedItem = previousItem;
                }
                finally
                {
                    _suppressSelection = false;
                }
                return;
            }

            // The save is awaited before SelectTemplate runs, so the new template loads only after
            // saving finishes.
            if (result == ContentDialogResult.Primary)
            {
                // Save then proceed
                await parentViewModel.Model.SaveTemplate(default);
            }
            // Secondary = Abandon — proceed without saving
        }

        await parentViewModel.Model.SelectTemplate(selectedItem, default);
    }

    /// <summary>
    /// Returns the nearest ancestor's view model, or null when none is found, and the handler then
    /// ignores the selection.
    /// </summary>
    private MessageTemplatesViewModel FindParentViewModel()
    {
        DependencyObject parent = VisualTreeHelper.GetParent(this);

        while (parent is not null)
        {
            if (parent is FrameworkElement element &&
                element.DataContext is MessageTemplatesViewModel vm)
            {
                return vm;
            }

            parent = VisualTreeHelper.GetParent(parent);
        }

        return null;
    }
}
