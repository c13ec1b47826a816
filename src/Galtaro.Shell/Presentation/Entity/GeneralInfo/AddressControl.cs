/*
 * Shows an entity's addresses and opens dialogs to add, edit, delete or map one, while tracking a
 * size state that follows the control's width. After the control loads, it gets an
 * AddressViewModel from its navigation region's service provider and sets it as the DataContext.
 * The click handlers read that view model from the DataContext. Adding and editing both fill an
 * AddressEditorViewModel, show it in an AddressEditorDialog and, on Save, turn it into a DTO for
 * UpsertAddressAsync. Deleting confirms first and then calls DeleteAddressAsync with the row's id.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media.Imaging;
using Windows.UI;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Models.Entity;
using Galtaro.Shell.Models.Layout;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public sealed partial class AddressControl : UserControl
{
    public AddressControl()
    {
        this.InitializeComponent();
        Loaded += OnLoaded;
        this.SizeChanged += Control_SizeChanged;
        // Before the first layout, ActualWidth is normally 0, so this sets Narrow, which matches
        // the property's default. Control_SizeChanged sets the real state once the control is
        // measured.
        UpdateCardState(this.ActualWidth);
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // The handler removes itself, so the view model is resolved and assigned only once, even
        // if the control is later loaded again.
        Loaded -= OnLoaded;

        // The provider comes from the Uno navigation region that holds this control.
        // GetRequiredService throws if AddressViewModel is not registered there.
        IServiceProvider sp = Region.GetServiceProvider(this);
        this.DataContext = sp.GetRequiredService<AddressViewModel>();
    }

    public ControlSizeStateEnum CurrentCardState
    {
        get => (ControlSizeStateEnum)GetValue(CurrentCardStateProperty);
        set => SetValue(CurrentCardStateProperty, value);
    }

    /// <summary>
    /// The default is Narrow, so the state is defined before any width has been measured.
    /// </summary>
    public static readonly DependencyProperty CurrentCardStateProperty =
        DependencyProperty.Register(nameof(CurrentCardState), typeof(ControlSizeStateEnum), typeof(AddressControl), new PropertyMetadata(ControlSizeStateEnum.Narrow));

    private void Control_SizeChanged(object sender, SizeChangedEventArgs e) => UpdateCardState(e.NewSize.Width);

    private const double _mediumBreakpoint = 310;
    private const double _largeBreakpoint = 800;

    /// <summary>
    /// Thresholds are checked from largest to smallest, so the first match wins. A width of 500
    /// gives Normal, exactly 800 gives Wide, and 309.9 gives Narrow.
    /// </summary>
    private void UpdateCardState(double currentWidth)
    {
        CurrentCardState = currentWidth switch
        {
            >= _largeBreakpoint => ControlSizeStateEnum.Wide,
            >= _mediumBreakpoint => ControlSizeStateEnum.Normal,
            _ => ControlSizeStateEnum.Narrow
        };
    }

    private async void Add_Click(object sender, RoutedEventArgs e)
    {
        // Without a loaded view model there is nothing to save into, so the dialog is never shown.
        if (this.DataContext is not AddressViewModel vm)
            return;

        AddressEditorDialog dialog = new()
        {
            Title = "Add Address",
            XamlRoot = this.XamlRoot,
            PrimaryButtonText = "Save",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary
        };

        AddressEditorViewModel editor =
                              Region.GetServiceProvider(this).GetRequiredService<AddressEditorViewModel>();

        // Seed the editor with the current entity.
        int? entityId = (await vm.Model.CurrentEntity)?.Id;
        // With no current entity, the editor is seeded with entity id 0. No address id is set
        // here, which is what separates adding from editing in Row_Click.
        await editor.Model.EntityId.SetAsync(entityId ?? 0);

        //Set the content of the dialog
        dialog.DataContext = editor;

        ContentDialogResult result = await dialog.ShowAsync();

        // If the result is the default, update with the new data
        if (result == ContentDialogResult.Primary)
        {
            AddressModel addressVM = vm.Model;
			// The DTO is built only after the dialog closes, so it holds the values the user left
			// in the editor.
			Galtaro.Data.Dto.Entities.EntityAddressDto addressToSave = await editor.Model.ToDto();

			await addressVM.UpsertAddressAsync(addressToSave);
        }

        dialog = null;
        editor = null;
    }

    private async void Row_Click(object sender, RoutedEventArgs e)
    {
        // The clicked row's DataContext has to be an EntityAddressVM. Any other sender is ignored.
        if (sender is Microsoft.UI.Xaml.FrameworkElement fe && fe.DataContext is EntityAddressVM a)
        {
            AddressEditorDialog dialog = new()
            {
                Title = "Edit Address",
                XamlRoot = this.XamlRoot,
                PrimaryButtonText = "Save",
                CloseButtonText = "Cancel",
                DefaultButton = ContentDialogButton.Primary
            };

            AddressEditorViewModel editor =
                              Region.GetServiceProvider(this).GetRequiredService<AddressEditorViewModel>();

            // Seed the editor from the row model.
            await editor.Model.AddressId.SetAsync(a.Id);
            // Every row field, including the address id, is copied into the editor before the
            // dialog opens, so the form starts from the saved values.
            await editor.Model.EntityId.SetAsync(a.EntityId);
            await editor.Model.AddressTypeId.SetAsync(a.AddressTypeId);
            await editor.Model.Street.SetAsync(a.Street);
            await editor.Model.SubStreet.SetAsync(a.SubStreet);
            await editor.Model.City.SetAsync(a.City);
            await editor.Model.State.SetAsync(a.State);
            await editor.Model.PostalCode.SetAsync(a.PostalCode);
            await editor.Model.PostalCodeExtension.SetAsync(a.PostalCodeExtension);
            await editor.Model.Latitude.SetAsync(a.Latitude);
            await editor.Model.Longitude.SetAsync(a.Longitude);
            await editor.Model.IsGeocoded.SetAsync(a.IsGeocoded);
            await editor.Model.IsNormalized.SetAsync(a.IsNormalized);
            await editor.Model.IsManualEntry.SetAsync(a.IsManualEntry);
            //Set the content of the dialog
            dialog.DataContext = editor;

            ContentDialogResult result = await dialog.ShowAsync();

            // If the result is the default, update with the new data
            if (result == ContentDialogResult.Primary)
            {
                // If the view model is missing at this point, the edited values are dropped
                // without being saved.
                if (this.DataContext is AddressViewModel dataCOntext)
                {
                    AddressModel addrVM = dataCOntext.Model;
					Galtaro.Data.Dto.Entities.EntityAddressDto addressToSave = await editor.Model.ToDto();

					await addrVM.UpsertAddressAsync(addressToSave);
				}
			}

        }
    }

    private async void DeleteClicked(object sender, RoutedEventArgs e)
    {
        // The address id travels in the hyperlink's Tag. A missing or non-int Tag makes the click
        // do nothing.
        if ((sender as Microsoft.UI.Xaml.Controls.HyperlinkButton)?.Tag is int id)
        {
            // Close is the default button, so pressing Enter cancels rather than deletes.
            ContentDialog dialog = new ContentDialog
            {
                Title = "Confirm Deletion",
                Content = "Are you sure you want to delete this Address?",
                PrimaryButtonText = "Delete",
                CloseButtonText = "Cancel",
                DefaultButton = ContentDialogButton.Close,
                XamlRoot = this.XamlRoot
            };

            Galtaro.Shell.Helpers.ContentDialogStyleHelper.ApplyDefaultStyle(dialog);

            var result = await dialog.ShowAsync();
            if (result == ContentDialogResult.Primary)
            {
                // The deletion is skipped if the control has no AddressViewModel, even after the
                // user confirms.
                if (this.DataContext is AddressViewModel dc)
                    await dc.Model.DeleteAddressAsync(id);
            }
        }
    }

    /// <summary>
    /// No-op.
    /// </summary>
    private void PrintClicked(object sender, RoutedEventArgs e)
    {
       
    }

    private async void MapClicked(object sender, RoutedEventArgs e)
    {
        // Show the coordinates the saved address already carries.
        if (sender is not Microsoft.UI.Xaml.FrameworkElement fe || fe.DataContext is not EntityAddressVM vm)
            return;

        // Exactly (0, 0) is treated as "not geocoded", so a real location at that point would also
        // show this message.
        if (vm.Latitude == 0 && vm.Longitude == 0)
        {
            ContentDialog noLocDialog = new()
            {
                Title = "No Map Location",
                Content = "This address has no coordinates yet. Edit it and pick a Google suggestion to geocode it.",
                CloseButtonText = "OK",
                XamlRoot = this.XamlRoot
            };
            Galtaro.Shell.Helpers.ContentDialogStyleHelper.ApplyDefaultStyle(noLocDialog);
            await noLocDialog.ShowAsync();
            return;
        }

        // The title falls back to "Map" when the street is empty or whitespace.
        var mapDialog = new AddressMapDialog { XamlRoot = this.XamlRoot, Title = string.IsNullOrWhiteSpace(vm.Street) ? "Map" : vm.Street };
        // The coordinates are handed to the dialog before it is shown.
        mapDialog.ShowLocation(vm.Latitude, vm.Longitude);
        await mapDialog.ShowAsync();
    }
}
