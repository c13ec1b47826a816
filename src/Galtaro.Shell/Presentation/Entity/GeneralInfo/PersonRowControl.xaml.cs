/*
 * Shows one person as a row whose button opens an editor and whose delete button asks before
 * removing the person. A pointer-press handler records the Tag of the cell that was pressed in
 * _pressedField, and Row_Click, which runs on the click that follows, passes it to the editor as
 * the field to focus. Both click handlers find the list's PersonViewModel by walking up the visual
 * tree from this control. Width changes hide or show five optional columns.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public sealed partial class PersonRowControl : UserControl
{
    /// <summary>
    /// Null when no element between the press point and RowButton had a non-empty string Tag.
    /// </summary>
    private string? _pressedField;

    public PersonRowControl()
    {
        InitializeComponent();
        // A Button marks pointer presses as handled, so handledEventsToo is needed for this
        // handler to see the press before the Click.
        RowButton.AddHandler(UIElement.PointerPressedEvent, new PointerEventHandler(OnRowPointerPressed), handledEventsToo: true);
    }

    private void OnRowPointerPressed(object sender, PointerRoutedEventArgs e)
    {
        // Reset first so that a press outside any tagged cell does not reuse the field from an
        // earlier press.
        _pressedField = null;
        var cur = e.OriginalSource as DependencyObject;
        // The innermost tagged element wins, and the walk stops at RowButton so that tags on the
        // row's ancestors are ignored.
        while (cur is not null && cur != RowButton)
        {
            if (cur is FrameworkElement el
                && el.Tag is string tag
                && !string.IsNullOrEmpty(tag))
            {
                _pressedField = tag;
                return;
            }

            cur = VisualTreeHelper.GetParent(cur);
        }
    }

    /// <summary>
    /// The first name, last name and delete columns always remain; the other five collapse to zero
    /// width one step at a time as the row narrows, by PersonColumnLayout, so the delete column
    /// stays in view.
    /// </summary>
    private void OnSizeChanged(object sender, SizeChangedEventArgs e)
    {
        var cols = PersonColumnLayout.For(PersonColumnLayout.InnerWidth(e.NewSize.Width, RowButton.Padding, RowButton.BorderThickness));

        SetCol(PreColumn, PreCell, cols.Pre, width: 44);
        SetCol(MiColumn, MiCell, cols.Mi, width: 32);
        SetCol(SufColumn, SufCell, cols.Suf, width: 44);
        SetCol(TitleColumn, TitleCell, cols.Title, width: 90);
        SetCol(NoteColumn, NoteCell, cols.Note, width: 120);
    }

    private static void SetCol(ColumnDefinition col, FrameworkElement cell, bool show, double width)
    {
        // Both the zero width and Collapsed are set, so a hidden column takes no space in the
        // grid.
        col.Width = show ? new GridLength(width) : new GridLength(0);
        cell.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
    }

    private PersonViewModel? FindViewModel()
    {
        // The walk starts at this control. The nearest element whose DataContext is a
        // PersonViewModel supplies the list model, and the result is null if no element in the
        // tree has one.
        for (var cur = (DependencyObject?)this; cur is not null; cur = VisualTreeHelper.GetParent(cur))
        {
            if (cur is FrameworkElement { DataContext: PersonViewModel vm })
            {
                return vm;
            }
        }
        return null;
    }

    private async void Delete_Click(object sender, RoutedEventArgs e)
    {
        // Without the row's DTO or the list view model, the click does nothing.
        if (DataContext is not EntityPersonDto dto
            || FindViewModel() is not { } viewModel)
        {
            return;
        }

        var confirm = new ContentDialog
        {
            Title = "Confirm Deletion",
            Content = "Are you sure you want to delete this person?",
            PrimaryButtonText = "Delete",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot
        };

        ContentDialogStyleHelper.ApplyDefaultStyle(confirm);

        var confirmResult = await confirm.ShowAsync();
        if (confirmResult == ContentDialogResult.Primary)
        {
            await viewModel.Model.DeleteAsync(dto.Id);
        }
    }

    private async void Row_Click(object sender, RoutedEventArgs e)
    {
        if (DataContext is not EntityPersonDto dto
            || FindViewModel() is not { } viewModel)
        {
            return;
        }

        var editorDialog = new PersonEditorDialog
        {
            Title = "Edit Person",
            XamlRoot = XamlRoot,
            PrimaryButtonText = "Save",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary,
            FocusField = _pressedField
        };

        // Each field is set and awaited in turn before the dialog is shown, so the editor opens
        // with the row's values.
        var editorVm = ServiceLocator.GetRequiredService<PersonEditorViewModel>();

        await editorVm.Model.PersonId.SetAsync(dto.Id);
        await editorVm.Model.EntityId.SetAsync(dto.EntityId);
        await editorVm.Model.PrefixId.SetAsync(dto.PrefixId);
        await editorVm.Model.FirstName.SetAsync(dto.FirstName);
        await editorVm.Model.MiddleName.SetAsync(dto.MiddleName);
        await editorVm.Model.LastName.SetAsync(dto.LastName);
        await editorVm.Model.SuffixId.SetAsync(dto.SuffixId);
        await editorVm.Model.Title.SetAsync(dto.Title);
        await editorVm.Model.Note.SetAsync(dto.Note);

        editorDialog.DataContext = editorVm;
        var result = await editorDialog.ShowAsync();

        // Only Save writes back. The edited state becomes a DTO, which is upserted through the
        // list model.
        if (result == ContentDialogResult.Primary)
        {
            var rowModel = viewModel.Model;
            var dtoFromDialog = await editorVm.Model.ToDto();
            await rowModel.UpsertAsync(dtoFromDialog);
        }
    }
}
