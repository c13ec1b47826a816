/*
 * A notes card that resolves its view model once loaded, maps its width to a three-level size
 * state for layout, and opens a modal editor when its text box is tapped. The editor's view model
 * is seeded with the entity's current notes. On Save, the notes are copied onto a freshly read
 * entity and written back through the card's view model.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;
using Uno.Extensions.Navigation.UI;
using Galtaro.Shell.Models.Layout;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public sealed partial class NotesControl : UserControl
{
    /// <summary>
    /// Widths below 400 give Narrow, 400 up to 800 give Normal, and 800 and above give Wide.
    /// </summary>
    private const double _mediumBreakpoint = 400;
    private const double _largeBreakpoint = 800;

    public NotesControl()
    {
        this.InitializeComponent();

        Loaded += OnLoaded;
        this.SizeChanged += Control_SizeChanged;
        // Before the first layout pass ActualWidth is 0, so the state starts at Narrow until
        // SizeChanged fires.
        UpdateCardState(this.ActualWidth);
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribing means the view model is resolved only on the first load, not again if the
        // control is reloaded.
        Loaded -= OnLoaded;

        // The navigation region's provider is preferred, and the global locator is used when the
        // control has none.
        var sp = Region.GetServiceProvider(this) ?? Galtaro.Shell.Services.ServiceLocator.ServiceProvider;

        DataContext = sp.GetRequiredService<NotesViewModel>();
    }

    public static readonly DependencyProperty CurrentCardStateProperty =
        DependencyProperty.Register(
            nameof(CurrentCardState),
            typeof(ControlSizeStateEnum),
            typeof(NotesControl),
            new PropertyMetadata(ControlSizeStateEnum.Narrow));

    public ControlSizeStateEnum CurrentCardState
    {
        get => (ControlSizeStateEnum)GetValue(CurrentCardStateProperty);
        set => SetValue(CurrentCardStateProperty, value);
    }

    private void Control_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        UpdateCardState(e.NewSize.Width);
    }

    private void UpdateCardState(double currentWidth)
    {
        // A width of 650 fails the 800 test and passes the 400 test, giving Normal.
        CurrentCardState =
            currentWidth >= _largeBreakpoint ? ControlSizeStateEnum.Wide :
            currentWidth >= _mediumBreakpoint ? ControlSizeStateEnum.Normal :
            ControlSizeStateEnum.Narrow;
    }

    private async void TextBoxTapped(object sender, TappedRoutedEventArgs e)
    {
        // A tap before OnLoaded has set the view model does nothing.
        if (DataContext is not NotesViewModel vm)
        {
            return;
        }

        var dialog = new NotesEditorDialog
        {
            Title = "Edit Notes",
            XamlRoot = this.XamlRoot,
            PrimaryButtonText = "Save",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary
        };

        var sp = Region.GetServiceProvider(this) ?? Galtaro.Shell.Services.ServiceLocator.ServiceProvider;
        var dialogVm = sp.GetRequiredService<NotesEditorViewModel>();

        // 1. Fetch the current entity
        var dto = await vm.Model.Entity;

        // 2. Map and SET the state so it doesn't get lost during Feed evaluation
        await dialogVm.Model.Notes.SetAsync(dto?.Notes);

        // 3. Bind the dialog UI to the ViewModel
        dialog.DataContext = dialogVm;

        // 4. Show the dialog and wait for the user
        var result = await dialog.ShowAsync();

        // 5. If saved, extract the updated DTO and push to the DB
        if (result == ContentDialogResult.Primary)
        {
            var updatedDto = await dialogVm.Model.ToDto();

            // The entity is read again after the dialog closes, so only Notes is replaced on its
            // latest value.
            var currentDto = await vm.Model.Entity;

            // If the entity is now null, the edit is dropped.
            if (currentDto is not null)
            {
                var newDto = currentDto with
                {
                    Notes = updatedDto.Notes,
                };

                await vm.Model.UpdateAsync(newDto);
            }
        }
    }
}
