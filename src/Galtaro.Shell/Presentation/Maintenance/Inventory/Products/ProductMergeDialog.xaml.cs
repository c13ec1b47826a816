using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Products;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.Maintenance.Inventory.Products;

/// <summary>
/// Dialog wrapper around <see cref="ProductMergePanel"/>. All merge logic lives in
/// the panel; the dialog only hosts it and mirrors its state into the primary
/// button (bound but enabled manually so it never auto-dismisses mid-flow).
/// </summary>
public sealed partial class ProductMergeDialog : ContentDialog
{
    // -- Results, read by the opener after ShowAsync() completes ---------------

    /// <summary>True when at least one product change was saved.</summary>
    public bool Changed => Panel.Changed;

    /// <summary>Every product id affected by saved changes.</summary>
    public HashSet<int> AffectedProductIds => Panel.AffectedProductIds;

    private ProductMergeDialog(ProductSearchResultDto source)
    {
        InitializeComponent();
        ContentDialogStyleHelper.ApplyCurrentTheme(this);

        // Subscribe before SetInitialSource so state changes raised while seeding the source
        // update the footer.
        Panel.StateChanged += (_, _) => UpdateFooter();
        Panel.SetInitialSource(source);

        // Sync the footer once explicitly in case seeding raised no StateChanged.
        UpdateFooter();

        // Focus is queued on the dispatcher after Opened so the panel's first control exists in
        // the visual tree when it is focused.
        Opened += (s, _) => ((ContentDialog)s).DispatcherQueue.TryEnqueue(Panel.FocusFirst);
    }

    // -- Presentation ----------------------------------------------------------

    public static async Task<ProductMergeDialog> ShowAsync(
        XamlRoot xamlRoot,
        IGaltaroClient client,
        ProductSearchResultDto source)
    {
        var dialog = new ProductMergeDialog(source) { XamlRoot = xamlRoot };
        // The dialog is returned after closing so the caller can read Changed and
        // AffectedProductIds.
        await dialog.ShowAsync();
        return dialog;
    }

    private void UpdateFooter()
    {
        PrimaryButtonText = Panel.PrimaryText;
        IsPrimaryButtonEnabled = Panel.CanPrimary;
    }

    private async void OnPrimaryButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
        // Cancelling keeps the dialog open after the primary click, so the panel can run its step
        // and the user can continue or close; without it ContentDialog would dismiss before the
        // await finishes.
        args.Cancel = true;
        await Panel.PrimaryAsync();
    }
}
