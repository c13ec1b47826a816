using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Shell.Helpers;

namespace QuickBooksOnline.Presentation.Shared;

/// <summary>
/// Confirmation prompts for the operations that can do damage or are hard to undo.
/// Each returns true only when the user picks the primary button; Cancel is the default.
/// </summary>
internal static class QboConfirm
{
    /// <summary>
    /// Switch Send off for every row the filter is showing. The prompt says how many are listed.
    /// </summary>
    public static async Task<bool> SendOffAllShownAsync(FrameworkElement element, int count, string noun)
    {
        // Without a XamlRoot the dialog cannot be shown; returning false treats that as a cancel,
        // so the caller never acts unconfirmed.
        if (element?.XamlRoot is null)
            return false;

        // Only a count of exactly 1 keeps the singular; zero reads "0 orders", for example, and
        // the noun is suffixed with "s" as given.
        var plural = count == 1 ? noun : noun + "s";
        // Cancel is the default button, so pressing Enter declines rather than switching Send off
        // for every listed row.
        var dialog = new ContentDialog
        {
            Title = "Don't send " + count + " " + plural + "?",
            Content = "All " + count + " " + plural + " the filter is showing will have Send switched off.\n\n" +
                      "They stay listed until you Refresh, so you can switch them back on one at a time — " +
                      "but there's no single action that restores all of them.",
            PrimaryButtonText = "Switch Send off",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = element.XamlRoot
        };
        // The style is applied after XamlRoot is set and before ShowAsync, so the dialog matches
        // the shell's look.
        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);

        // ShowAsync also returns None when the dialog closes without a button, such as by Escape,
        // so only an explicit press of the primary button counts as consent.
        return await dialog.ShowAsync() == ContentDialogResult.Primary;
    }

    /// <summary>
    /// Backdate the inventory start dates of the items the unsendable list specified.
    /// </summary>
    public static async Task<bool> FixInventoryStartDatesAsync(FrameworkElement element)
    {
        // A missing element or XamlRoot counts as declined, so no dates are backdated without a
        // shown prompt.
        if (element?.XamlRoot is null)
            return false;

        var dialog = new ContentDialog
        {
            Title = "Backdate inventory start dates?",
            Content = "The items listed will have their inventory start date moved back in QuickBooks, so the older invoices that use them can be sent.\n\n" +
                      "Each of these items was created with a quantity on hand of zero, so moving the date earlier doesn't change any balance — it only widens the range of dates QuickBooks will accept.\n\n" +
                      "QuickBooks may refuse an individual item (a closed book, for instance). Any it refuses are reported so you can set those by hand.",
            PrimaryButtonText = "Backdate in QuickBooks",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = element.XamlRoot
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);

        return await dialog.ShowAsync() == ContentDialogResult.Primary;
    }

    /// <summary>
    /// Forget the invoice an order points at when that invoice no longer exists in QuickBooks.
    /// After unlinking, sending the order creates a new invoice.
    /// </summary>
    public static async Task<bool> UnlinkStaleInvoicesAsync(FrameworkElement element)
    {
        // Returning false here leaves every stored invoice id in place when the prompt cannot be
        // shown.
        if (element?.XamlRoot is null)
            return false;

        var dialog = new ContentDialog
        {
            Title = "Unlink these orders from QuickBooks?",
            Content = "These orders remember an invoice that no longer exists in the QuickBooks company you're connected to, so nothing can be posted against them today.\n\n" +
                      "Unlinking only forgets the stored id — nothing is deleted in QuickBooks. But each unlinked order becomes sendable again, and sending it will create a NEW invoice in the customer's books.\n\n" +
                      "Only orders proven to point at no invoice are unlinked. Orders pointing at another customer's invoice are left alone, because that can also mean a duplicate customer, which is fixed in QuickBooks instead.",
            PrimaryButtonText = "Unlink orders",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = element.XamlRoot
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);

        // A true result lets the caller forget stored ids, after which sending creates new
        // invoices.
        return await dialog.ShowAsync() == ContentDialogResult.Primary;
    }
}
