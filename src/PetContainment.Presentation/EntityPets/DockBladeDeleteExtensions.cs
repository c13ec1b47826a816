using Galtaro.Shell.Helpers;
using Galtaro.Shell.Presentation.Shared;
using Microsoft.UI.Xaml.Controls;

namespace PetContainment.Presentation.EntityPets;

// The confirm-then-delete step that EntityPetsControl asks of its DockBlade: a Delete/Cancel dialog; on Delete the
// blade's detail shows busy while the delete runs, and onDeleted runs once the delete reports success.
internal static class DockBladeDeleteExtensions
{
    public static async Task ConfirmDetailDeleteAsync(this DockBlade blade, Func<CancellationToken, Task<bool>> delete,
        Action onDeleted, string title, string content)
    {
        var dialog = new ContentDialog
        {
            Title = title,
            Content = content,
            PrimaryButtonText = "Delete",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = blade.XamlRoot,
        };
        dialog.ApplyDefaultStyle();
        if (await dialog.ShowAsync() != ContentDialogResult.Primary)
            return;

        bool deleted;
        blade.SetBusy(true);
        try
        {
            deleted = await delete(CancellationToken.None);
        }
        finally
        {
            blade.SetBusy(false);
        }
        if (deleted)
            onDeleted();
    }
}
