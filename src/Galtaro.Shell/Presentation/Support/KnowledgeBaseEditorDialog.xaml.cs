/*
 * Handles events for a dialog that edits a knowledge base entry. Every field edit, toggle or new
 * selection hides the error text. The add-image button opens a file picker, decodes the chosen
 * file into a bitmap and passes it with its file name to the view model. Section suggestions
 * reload on user typing, on choosing a suggestion and on focus.
 */
using System;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using Windows.Storage.Pickers;
using Galtaro.Components.Primitives.Extensions;
using Galtaro.Data.Dto;
using Galtaro.Shell.Services.Support;

namespace Galtaro.Shell.Presentation.Support;

public sealed partial class KnowledgeBaseEditorDialog : ContentDialog
{
    public KnowledgeBaseEditorDialog()
    {
        InitializeComponent();
    }

    private void OnAddImageClicked(object sender, RoutedEventArgs e)
    {
        // The task is discarded, so the click handler returns at once while the picker runs.
        _ = PickAndAddImageAsync();
    }

    private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Only added items clear the error; a change that only removes a selection leaves it
        // shown.
        if (e.AddedItems.Any())
        {
            ErrorText.Visibility = Visibility.Collapsed;
        }
    }

    private async System.Threading.Tasks.Task PickAndAddImageAsync()
    {
        var picker = new FileOpenPicker
        {
            SuggestedStartLocation = PickerLocationId.Desktop
        };

        picker.FileTypeFilter.Add(".png");
        picker.FileTypeFilter.Add(".jpg");
        picker.FileTypeFilter.Add(".jpeg");
        picker.FileTypeFilter.Add(".gif");

        var hwnd = this.GetWindowHandle();
        // Without a window handle the picker is shown without being tied to an owner window.
        if (hwnd != IntPtr.Zero)
        {
            WinRT.Interop.InitializeWithWindow.Initialize(picker, hwnd);
        }

        var file = await picker.PickSingleFileAsync();
        // A null file means the user cancelled, so nothing is added.
        if (file is null)
        {
            return;
        }

        // The stream is disposed when the method ends, after SetSourceAsync has read it.
        using var stream = await file.OpenReadAsync();
        var bitmap = new BitmapImage();
        await bitmap.SetSourceAsync(stream);

        ViewModel?.AddImage(file.Name, bitmap);
    }

    private void OnTextChanged(object sender, TextChangedEventArgs e)
    {
        ErrorText.Visibility = Visibility.Collapsed;
    }

    private void OnToggled(object sender, RoutedEventArgs e)
    {
        ErrorText.Visibility = Visibility.Collapsed;
    }

    private void OnShowAllCapabilitiesChanged(object sender, RoutedEventArgs e)
    {
        if (DataContext is KnowledgeBaseEditorDialogState state)
        {
            // IsChecked is nullable, so an indeterminate box counts as unchecked.
            state.ShowAllProjects = ShowAllCapabilitiesBox.IsChecked == true;
        }
    }

    private async void OnSectionTextChanged(AutoSuggestBox sender, AutoSuggestBoxTextChangedEventArgs args)
    {
        ErrorText.Visibility = Visibility.Collapsed;

        // Text set by code, as when a suggestion is chosen, does not trigger a reload here.
        if (args.Reason != AutoSuggestionBoxTextChangeReason.UserInput)
        {
            return;
        }

        await LoadSectionSuggestionsAsync(sender.Text);
    }

    private async void OnSectionChosen(AutoSuggestBox sender, AutoSuggestBoxSuggestionChosenEventArgs args)
    {
        if (args.SelectedItem is KnowledgeBaseSection section)
        {
            sender.Text = section.Name;
        }
        
        // Reloads with the chosen section name, or with the current text if the item is not a
        // section.
        await LoadSectionSuggestionsAsync(sender.Text);
    }

    private async void OnSectionGotFocus(object sender, RoutedEventArgs e)
    {
        await LoadSectionSuggestionsAsync(SectionBox.Text);
    }
}
