/*
 * Edits a contact's type, masked contact text, note and opt-in state, and enables the primary
 * button only when these values differ from a snapshot taken on load. When the dialog loads, it
 * fetches contact tags through the view model's client, seeds the opt-in control from the model's
 * pending values and stores a signature string of all fields as the baseline. The text, selection
 * and masked-text change handlers all call RecomputeDirty, which compares a fresh signature
 * against that baseline. The primary button writes the contact text and opt-in state back to the
 * model while a deferral holds the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Uno.Logging;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Logging;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Core;
using Uno.Extensions.Reactive.Bindings.Collections;
using Uno.Extensions.Reactive.UI;
using Uno.Extensions.Reactive.Dispatching;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

/// <summary>
/// Ein Dialog, mit dem zu einem Kontakt der Typ, der Kontakt (mit Maske)
/// und eine Notiz bearbeitet werden.
/// </summary>
/// <see href="https://learn.microsoft.com/en-us/windows/apps/design/controls/dialogs-and-flyouts/dialogs">
/// Windows Dialogs and Flyouts </see>
/// <see href="https://platform.uno/docs/articles/external/uno.extensions/doc/Learn/Navigation/Region/SubNavigation.html?q=showmodelcompletion#method-3---show-a-flyout">
/// Uno Controls </see>
/// <see href="https://platform.uno/docs/articles/external/uno.extensions/doc/Learn/Navigation/UniversalNavigation/NavigationWithViews/ShowingDialogs.html?q=showmodelcompletion#custom-ui-for-dialogs)">
/// Uno.Extensions.Navigation library for Uno Platform </see>
/// <see href="https://platform.uno/docs/articles/external/uno.extensions/doc/Learn/Navigation/UniversalNavigation/NavigationWithViews/ShowingDialogs.html?q=showmodelcompletion#custom-dialog-with-mvux)">
/// ContentDialog with uno and mvux </see>
/// <see href="https://platform.uno/docs/articles/external/uno.extensions/doc/Learn/Navigation/WinUINavigation/ControlsForNavigation/BackNavigationByContentDialog.html?q=showmodelcompletion">
/// Back navigation by ContentDialog with Uno.Extensions.Navigation library </see>
public sealed partial class ContactEditorDialog : Microsoft.UI.Xaml.Controls.ContentDialog
{
    /// <summary>
    /// Keeps the Loaded work from running twice, and tells the save step whether tag ids from the
    /// opt-in control may be passed on.
    /// </summary>
    private bool _tagsLoaded;
    /// <summary>
    /// Stays false until the baseline is captured, so change events raised while the fields are
    /// being filled do not toggle the primary button.
    /// </summary>
    private bool _baselineReady;
    private string _baseline = string.Empty;

    /// <summary>
    /// Initializes a new instance of the <see cref="ContactEditorDialog"/> class.
    /// Der Konstruktor übernimmt keine Parameter
    /// </summary>
    public ContactEditorDialog()
    {
        this.InitializeComponent();

        // Watches the Text dependency property of the masked box, so edits to the contact field
        // also recompute the dirty state.
        this.ContactBox.RegisterPropertyChangedCallback(Shell.Controls.MaskedTextBox.TextProperty, this.OnContactTextChanged);
    }

    private void OnContactTextChanged(Microsoft.UI.Xaml.DependencyObject sender, Microsoft.UI.Xaml.DependencyProperty dp)
    {
        this.RecomputeDirty();
    }

    private async void ContentDialog_Loaded(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (this._tagsLoaded)
        {
            return;
        }

        if (this.DataContext is not ContactEditorViewModel vm)
        {
            return;
        }

        IReadOnlyList<Data.Dto.Entities.ContactTagDto> tags;
        try
        {
            tags = await vm.Model.Client.GaltaroTenant.Entity.ListContactTagsAsync();
        }
        catch
        {
            tags = Array.Empty<Data.Dto.Entities.ContactTagDto>();
        }

        this.OptIn.OptInStatusId = vm.Model.PendingOptInStatusId;
        this.OptIn.AssignedTagIds = vm.Model.PendingAssignedTagIds;
        this.OptIn.AvailableTags = tags;
        this._tagsLoaded = true;
        // Captured after the opt-in control is seeded, so the baseline already includes the
        // pending opt-in state.
        this._baseline = this.CurrentSignature();
        this._baselineReady = true;
        // Nothing has been edited yet, so the button starts disabled.
        this.IsPrimaryButtonEnabled = false;
    }

    private static string Signature(string type, string contact, string note, string optIn)
    {
        // For example, type "2", contact "0171", an empty note and opt-in "1:3,5" give
        // "2|0171||1:3,5".
        return string.Join("|", type, contact, note, optIn);
    }

    private string CurrentSignature()
    {
        var (status, tagIds) = this.OptIn.GetState();
        // Tag ids are sorted, so the same set in a different order, such as {5,3} and {3,5},
        // yields the same "status:3,5" part and does not count as a change.
        string optIn = $"{status}:{string.Join(",", tagIds.OrderBy(x => x))}";
        // A missing type selection counts as "0" and null texts as empty, so an unset field and an
        // empty one compare the same.
        return Signature(this.TypeBox.SelectedValue?.ToString() ?? "0", this.ContactBox.Text ?? string.Empty, this.NoteBox.Text ?? string.Empty, optIn);
    }

    private void RecomputeDirty()
    {
        if (!this._baselineReady)
        {
            return;
        }

        // Enabled exactly when some part of the signature differs from the baseline, so undoing an
        // edit disables the button again.
        this.IsPrimaryButtonEnabled = this.CurrentSignature() != this._baseline;
    }

    private void OnTextFieldChanged(object sender, Microsoft.UI.Xaml.Controls.TextChangedEventArgs e)
    {
        this.RecomputeDirty();
    }

    private void OnComboChanged(object sender, Microsoft.UI.Xaml.Controls.SelectionChangedEventArgs e)
    {
        this.RecomputeDirty();
    }

    private async void ContentDialog_PrimaryButtonClick(Microsoft.UI.Xaml.Controls.ContentDialog sender, Microsoft.UI.Xaml.Controls.ContentDialogButtonClickEventArgs args)
    {
        if (this.DataContext is not ContactEditorViewModel vm)
        {
            return;
        }

        // The deferral keeps the dialog open until the awaited save finishes, and the finally
        // block completes it even if SetAsync throws.
        var deferral = args.GetDeferral();
        try
        {
            await vm.Model.Contact.SetAsync(this.ContactBox.Text ?? string.Empty);

            var (status, tagIds) = this.OptIn.GetState();
            // Null is passed for the tag ids when the tags were never loaded.
            vm.Model.SetPendingOptIn(status, this._tagsLoaded ? tagIds : null);
        }
        finally
        {
            deferral.Complete();
        }
    }

    private void ContentDialog_CloseButtonClick(Microsoft.UI.Xaml.Controls.ContentDialog sender, Microsoft.UI.Xaml.Controls.ContentDialogButtonClickEventArgs args)
    {
        // Nichts zu tun
    }
}
