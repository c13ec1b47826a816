using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.Entity;

/// <summary>
/// A dialog around <see cref="EntityPickerControl"/>: the user searches, then picks an entity with
/// Select, Enter or a click. Returns null when the dialog is cancelled. The control searches
/// through the app's registered <see cref="IGaltaroClient"/>, the one callers pass.
/// </summary>
public static class EntityPickerDialog
{
    public static async Task<EntitySearchResultDto?> PickAsync(XamlRoot xamlRoot, IGaltaroClient client, string? searchText = null)
    {
        var picker = new EntityPickerControl { Width = 420, Height = 420 };
        EntitySearchResultDto? chosen = null;

        var dialog = new ContentDialog
        {
            Title = "Choose an entity",
            Content = picker,
            PrimaryButtonText = "Select",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary,
            IsPrimaryButtonEnabled = false,
            XamlRoot = xamlRoot,
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);

        picker.SelectionChanged += (_, entity) => dialog.IsPrimaryButtonEnabled = entity is not null;
        picker.EntityChosen += (_, entity) =>
        {
            chosen = entity;
            dialog.Hide();
        };
        dialog.Opened += (_, _) => picker.Focus(FocusState.Programmatic);
        picker.SetInitialSearch(searchText);

        var result = await dialog.ShowAsync();
        if (result == ContentDialogResult.Primary)
        {
            chosen = picker.SelectedEntity;
        }

        return chosen;
    }
}
