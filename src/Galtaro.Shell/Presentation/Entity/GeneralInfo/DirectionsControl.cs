/*
 * A card control that picks a size state from its width and lets the user fetch or edit the
 * directions held by a view model. The constructor hooks Loaded and SizeChanged and sets a first
 * state. On first load it resolves the view model, makes it the DataContext and sets the button
 * caption from whether the entity already has directions. The fetch button disables itself while
 * the async call runs and shows failures in a dialog. Tapping the text box opens an editor seeded
 * with the stored directions, and Save patches only Directions onto the current entity.
 */
using System;
using Microsoft.Extensions.DependencyInjection;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo {
    public sealed partial class DirectionsControl : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        /// <summary>
        /// Inclusive lower bounds: widths from 400 up to but not including 800 give Normal, widths
        /// from 800 give Wide, and anything below 400 gives Narrow.
        /// </summary>
        const double _mediumBreakpoint = 400;
        const double _largeBreakpoint = 800;

        /// <summary>
        /// Registered as a dependency property so XAML can bind to or trigger on it; Narrow applies
        /// until UpdateCardState first runs.
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty CurrentCardStateProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            "CurrentCardState",
            typeof(global::Galtaro.Shell.Models.Layout.ControlSizeStateEnum),
            typeof(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.DirectionsControl),
            new global::Microsoft.UI.Xaml.PropertyMetadata(
                global::Galtaro.Shell.Models.Layout.ControlSizeStateEnum.Narrow
            )
        );
        public DirectionsControl()
        {
            this.InitializeComponent();
            this.Loaded += OnLoaded;
            this.SizeChanged += Control_SizeChanged;
            // Before layout ActualWidth is normally 0, so this usually sets Narrow, and the first
            // SizeChanged then corrects it.
            UpdateCardState(this.ActualWidth);
        }

        // Interact with the ViewModel after the view has loaded
        void OnLoaded(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            // Unsubscribing first means the view model is resolved and DataContext is assigned
            // once, even if the control is unloaded and loaded again.
            this.Loaded -= OnLoaded;

            // The navigation region's provider is preferred; the global locator covers a control
            // that is not inside a region.
            var services = global::Uno.Extensions.Navigation.UI.Region.GetServiceProvider(this) ?? global::Galtaro.Shell.Services.ServiceLocator.ServiceProvider;
            var vm = services.GetRequiredService<global::Galtaro.Shell.Presentation.Entity.GeneralInfo.DirectionsViewModel>();
            this.DataContext = vm;
            UpdateButtonCaption(vm);
        }

        /// <summary>
        /// Represents one state in the responsive layout model for the DirectionsControl.
        /// Defines how the control should be arranged, styled, or structured based on available size or layout context.
        /// </summary>
        public global::Galtaro.Shell.Models.Layout.ControlSizeStateEnum CurrentCardState
        {
            get => (global::Galtaro.Shell.Models.Layout.ControlSizeStateEnum)this.GetValue(CurrentCardStateProperty);
            set => this.SetValue(CurrentCardStateProperty, value);
        }

        // Update CurrentCardState based on the control's width
        void Control_SizeChanged(object sender, global::Microsoft.UI.Xaml.SizeChangedEventArgs e) =>
            UpdateCardState(e.NewSize.Width);

        // Encapsulated logic for updating CurrentCardState
        void UpdateCardState(double currentWidth)
        {
            // Worked example: 800 gives Wide, 799.5 gives Normal and 399 gives Narrow.
            if (currentWidth >= _largeBreakpoint)
            {
                CurrentCardState = global::Galtaro.Shell.Models.Layout.ControlSizeStateEnum.Wide;
            }
            else if (currentWidth >= _mediumBreakpoint)
            {
                CurrentCardState = global::Galtaro.Shell.Models.Layout.ControlSizeStateEnum.Normal;
            }
            else
            {
                CurrentCardState = global::Galtaro.Shell.Models.Layout.ControlSizeStateEnum.Narrow;
            }
        }

        async void GetDirectionsButton_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            // Before OnLoaded has run, DataContext is not the view model, so a click does nothing.
            if (this.DataContext is DirectionsViewModel vm)
            {
                try
                {
                    // Disabling the button blocks repeat clicks while the request runs; the
                    // finally block re-enables it after success or failure.
                    GetDirectionsButton.IsEnabled = false;
                    await vm.Model.GetDirectionsAsync();
                    // After a successful fetch the caption can switch to Refresh Directions.
                    UpdateButtonCaption(vm);
                }
                catch (Exception ex)
                {
                    // Show error dialog
                    var dialog = new global::Microsoft.UI.Xaml.Controls.ContentDialog
                    {
                        Title = "Error",
                        Content = ex.Message,
                        CloseButtonText = "OK",
                        XamlRoot = this.XamlRoot
                    };
                    global::Galtaro.Shell.Helpers.ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
                    await dialog.ShowAsync();
                }
                finally
                {
                    GetDirectionsButton.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Because this is async void, failures from awaiting the entity are caught here and fall
        /// back to the Get caption; a null entity or blank directions also gives Get.
        /// </summary>
        async void UpdateButtonCaption(DirectionsViewModel vm)
        {
            try
            {
                var entity = await vm.Model.Entity;
                GetDirectionsButton.Content = string.IsNullOrWhiteSpace(entity?.Directions) ? "Get Directions" : "Refresh Directions";
            }
            catch
            {
                GetDirectionsButton.Content = "Get Directions";
            }
        }

        async void TextBoxTapped(object sender, global::Microsoft.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            // Show dialog when TextBox is tapped
            if (this.DataContext is DirectionsViewModel viewModel)
            {
                // Create and show edit dialog
                var dialog = new DirectionsEditorDialog()
                {
                    Title = "Edit Directions",
                    XamlRoot = this.XamlRoot,
                    PrimaryButtonText = "Save",
                    CloseButtonText = "Cancel",
                    DefaultButton = global::Microsoft.UI.Xaml.Controls.ContentDialogButton.Primary
                };

                // Create new instance of dialog view model for editor
                var services = global::Uno.Extensions.Navigation.UI.Region.GetServiceProvider(this) ?? global::Galtaro.Shell.Services.ServiceLocator.ServiceProvider;
                try
                {
                // A new editor view model on each tap means every edit starts from the stored
                // value rather than from earlier unsaved text.
                var dialogViewModel = services.GetRequiredService<global::Galtaro.Shell.Presentation.Entity.GeneralInfo.DirectionsEditorViewModel>();
                
                var state = dialogViewModel.Model.Directions;
                var entity = await viewModel.Model.Entity;
                // Seeds the editor with the current directions, which may be null.
                await state.SetAsync(entity?.Directions);

                state = null;
                dialog.DataContext = dialogViewModel;

                var result = await dialog.ShowAsync();
				// Only Save, the primary button, persists the edit; Cancel or any other close
				// discards it.
				if (result == global::Microsoft.UI.Xaml.Controls.ContentDialogResult.Primary)
				{
					var dto = await dialogViewModel.Model.ToDto();
                    // The entity is read again after the dialog closes so the patch applies to its
                    // latest values, not to the snapshot taken when the dialog opened; if it is
                    // null, nothing is saved.
                    var currentEntity = await viewModel.Model.Entity;
                    if (currentEntity is not null)
                    {
                        // Only update the Directions property
                        var patchedEntity = currentEntity with { Directions = dto.Directions };
                        await viewModel.Model.UpdateAsync(patchedEntity);
                    }
				}

				dialogViewModel = null;
				dialog = null;
                }
                catch (Exception ex)
                {
                    // Show error dialog
                    var errorDialog = new global::Microsoft.UI.Xaml.Controls.ContentDialog
                    {
                        Title = "Error",
                        Content = ex.Message,
                        CloseButtonText = "OK",
                        XamlRoot = this.XamlRoot
                    };
                    global::Galtaro.Shell.Helpers.ContentDialogStyleHelper.ApplyDefaultStyle(errorDialog);
                    // This inner catch stops a failure while showing the error dialog from
                    // escaping the async void handler.
                    try
                    {
                        await errorDialog.ShowAsync();
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
}
