using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Components.Primitives;

// Cross-platform action bar for entity detail pages.
// Provides a leading Delete slot, a center content slot, and a
// trailing Save/Cancel group.
//
// The delete action shows a confirmation dialog before raising DeleteRequested
// when DeleteConfirmMessage is set.
//
// Cancel is enabled when IsDirty is true OR AlwaysEnableCancel is true.
// AlwaysEnableCancel is for views that always show a close button (e.g. a picker tab page).
public sealed partial class EditorActionBar : global::Microsoft.UI.Xaml.Controls.UserControl
{
        public event global::System.EventHandler SaveRequested;
        public event global::System.EventHandler CancelRequested;
        public event global::System.EventHandler DeleteRequested;

        /// <summary>
        /// Defaults for IsDirty, CanSave and AlwaysEnableCancel leave Save and Cancel disabled,
        /// which matches IsEnabled="False" in the XAML. The callbacks run only on change, so the
        /// markup must agree with these defaults.
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty IsDirtyProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(nameof(IsDirty), typeof(bool), typeof(EditorActionBar), new PropertyMetadata(default(bool), new PropertyChangedCallback( OnStateChanged)));
        
        /// <summary>
        /// Defaults to true so Save depends only on IsDirty until a host reports invalid input.
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty CanSaveProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(nameof(CanSave), typeof(bool), typeof(EditorActionBar), new PropertyMetadata(true, new PropertyChangedCallback( OnStateChanged)));
        
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty AlwaysEnableCancelProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(nameof(AlwaysEnableCancel), typeof(bool), typeof(EditorActionBar), new PropertyMetadata(default(bool), new PropertyChangedCallback( OnStateChanged)));
        
        /// <summary>
        /// The default of false matches the button's Collapsed visibility in the XAML. The callback
        /// does not run for the default.
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty ShowDeleteProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(nameof(ShowDelete), typeof(bool), typeof(EditorActionBar), new PropertyMetadata(default(bool), new PropertyChangedCallback( OnShowDeleteChanged)));
        
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty SaveTextProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(nameof(SaveText), typeof(string), typeof(EditorActionBar), new PropertyMetadata("Save", new PropertyChangedCallback( OnSaveTextChanged)));
        
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty CancelTextProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(nameof(CancelText), typeof(string), typeof(EditorActionBar), new PropertyMetadata("Cancel", new PropertyChangedCallback( OnCancelTextChanged)));
        
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty DeleteTextProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(nameof(DeleteText), typeof(string), typeof(EditorActionBar), new PropertyMetadata("Delete", new PropertyChangedCallback( OnDeleteTextChanged)));
        
        /// <summary>
        /// There is no change callback because the title is only read when the dialog is built on
        /// each click.
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty DeleteConfirmTitleProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(nameof(DeleteConfirmTitle), typeof(string), typeof(EditorActionBar), new PropertyMetadata("Delete?"));
        
        /// <summary>
        /// A null default means delete fires without confirmation unless a message is set.
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty DeleteConfirmMessageProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(nameof(DeleteConfirmMessage), typeof(string), typeof(EditorActionBar), new PropertyMetadata(default(string)));
        
        /// <summary>
        /// The default of true matches the panel being visible in the XAML.
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty ShowSaveCancelProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(nameof(ShowSaveCancel), typeof(bool), typeof(EditorActionBar), new PropertyMetadata(true, new PropertyChangedCallback( OnShowSaveCancelChanged)));
        
        /// <summary>
        /// The default of true matches a Button's enabled default. The button's IsEnabled is only
        /// written when this value changes.
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty IsDeleteEnabledProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(nameof(IsDeleteEnabled), typeof(bool), typeof(EditorActionBar), new PropertyMetadata(true, new PropertyChangedCallback( OnIsDeleteEnabledChanged)));
        
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty CenterContentProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(nameof(CenterContent), typeof(object), typeof(EditorActionBar), new PropertyMetadata(default(object), new PropertyChangedCallback( OnCenterContentChanged)));

        public EditorActionBar()
        {
            InitializeComponent();
        
            // Property-changed callbacks do not run for default values, so the default "Delete"
            // tooltip has to be applied here; later changes go through OnDeleteTextChanged.
            ToolTipService.SetToolTip(DeleteButton, DeleteText);
        }
        /// <summary>
        /// Whether the hosted form has unsaved changes. Drives Save/Cancel enabled state.
        /// </summary>
        public bool IsDirty
        {
            get => (bool)GetValue(IsDirtyProperty);
            set => SetValue(IsDirtyProperty, value);
        }
        /// <summary>
        /// Whether Save can be triggered by the user. Save is enabled only when both IsDirty and CanSave are true.
        /// </summary>
        public bool CanSave
        {
            get => (bool)GetValue(CanSaveProperty);
            set => SetValue(CanSaveProperty, value);
        }
        /// <summary>
        /// When true, Cancel is always enabled regardless of IsDirty state.
        /// Use for views that present a close affordance rather than revert-to-saved semantics.
        /// </summary>
        public bool AlwaysEnableCancel
        {
            get => (bool)GetValue(AlwaysEnableCancelProperty);
            set => SetValue(AlwaysEnableCancelProperty, value);
        }
        /// <summary>
        /// Controls visibility of the Delete button.
        /// </summary>
        public bool ShowDelete
        {
            get => (bool)GetValue(ShowDeleteProperty);
            set => SetValue(ShowDeleteProperty, value);
        }
        /// <summary>
        /// Label shown on the Save button. Defaults to "Save". Override when the action is "Create" or "Submit".
        /// </summary>
        public string SaveText
        {
            get => (string)GetValue(SaveTextProperty);
            set => SetValue(SaveTextProperty, value);
        }
        /// <summary>
        /// Label shown on the Cancel button. Defaults to "Cancel".
        /// </summary>
        public string CancelText
        {
            get => (string)GetValue(CancelTextProperty);
            set => SetValue(CancelTextProperty, value);
        }
        /// <summary>
        /// Tooltip shown on the Delete button. Defaults to "Delete".
        /// </summary>
        public string DeleteText
        {
            get => (string)GetValue(DeleteTextProperty);
            set => SetValue(DeleteTextProperty, value);
        }
        /// <summary>
        /// Title shown in the delete confirmation ContentDialog.
        /// </summary>
        public string DeleteConfirmTitle
        {
            get => (string)GetValue(DeleteConfirmTitleProperty);
            set => SetValue(DeleteConfirmTitleProperty, value);
        }
        /// <summary>
        /// Body text shown in the delete confirmation ContentDialog.
        /// When null or empty, the dialog step is skipped and DeleteRequested fires immediately.
        /// </summary>
        public string DeleteConfirmMessage
        {
            get => (string)GetValue(DeleteConfirmMessageProperty);
            set => SetValue(DeleteConfirmMessageProperty, value);
        }
        /// <summary>
        /// Controls visibility of the Save+Cancel button group. Defaults to true.
        /// </summary>
        public bool ShowSaveCancel
        {
            get => (bool)GetValue(ShowSaveCancelProperty);
            set => SetValue(ShowSaveCancelProperty, value);
        }
        /// <summary>
        /// Controls whether the Delete button is enabled.
        /// Has no effect when ShowDelete is false.
        /// </summary>
        public bool IsDeleteEnabled
        {
            get => (bool)GetValue(IsDeleteEnabledProperty);
            set => SetValue(IsDeleteEnabledProperty, value);
        }
        /// <summary>
        /// Content for the center slot. A horizontal margin is applied while content is set.
        /// </summary>
        public object CenterContent
        {
            get => GetValue(CenterContentProperty);
            set => SetValue(CenterContentProperty, value);
        }
        /// <summary>
        /// Shared by IsDirty, CanSave and AlwaysEnableCancel, so both buttons are always recomputed
        /// from all three values together.
        /// </summary>
        private static void OnStateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((EditorActionBar)d).UpdateButtonStates();
        }
        /// <summary>
        /// Truth table for (IsDirty, CanSave, AlwaysEnableCancel): (false, true, false) disables
        /// both buttons. (true, false, false) enables only Cancel. (false, any, true) enables only
        /// Cancel. (true, true, any) enables both.
        /// </summary>
        private void UpdateButtonStates()
        {
            SaveButton.IsEnabled = IsDirty && CanSave;
            CancelButton.IsEnabled = IsDirty || AlwaysEnableCancel;
        }
        private static void OnShowDeleteChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((EditorActionBar)d).DeleteButton.Visibility = (bool)e.NewValue
                ? Visibility.Visible
                : Visibility.Collapsed;
        }
        private static void OnShowSaveCancelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((EditorActionBar)d).SaveCancelPanel.Visibility = (bool)e.NewValue
                ? Visibility.Visible
                : Visibility.Collapsed;
        }
        private static void OnIsDeleteEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((EditorActionBar)d).DeleteButton.IsEnabled = (bool)e.NewValue;
        }
        private static void OnSaveTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((EditorActionBar)d).SaveButton.Content = (string)e.NewValue;
        }
        private static void OnCancelTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((EditorActionBar)d).CancelButton.Content = (string)e.NewValue;
        }
        private static void OnDeleteTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A null value clears the tooltip.
            ToolTipService.SetToolTip(((EditorActionBar)d).DeleteButton, (string)e.NewValue);
        }
        private static void OnCenterContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var bar = (EditorActionBar)d;
            bar.CenterHost.Content = e.NewValue;
            // Example: content set gives a margin of 12 on the left and right, and none on the top
            // or bottom. Clearing it back to null removes the gap, so the empty column takes no
            // extra width.
            bar.CenterHost.Margin = e.NewValue is null ? new Thickness(0) : new Thickness(12, 0, 12, 0);
        }
        private void OnSaveClick(object sender, RoutedEventArgs e)
        {
            // No IsDirty or CanSave check is made here. The button's IsEnabled state is what gates
            // the click.
            SaveRequested?.Invoke(this, EventArgs.Empty);
        }
        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            CancelRequested?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// This is async void because it is an event handler. DeleteRequested is raised after the
        /// await, so it fires later than the click when a dialog is shown.
        /// </summary>
        private async void OnDeleteClick(object sender, RoutedEventArgs e)
        {
            // The message is read once per click. The same value decides whether a dialog appears
            // and is used as its body.
            var message = DeleteConfirmMessage;
            if (!string.IsNullOrEmpty(message))
            {
                // The button labels are fixed strings here and do not follow DeleteText or
                // CancelText. Close is the default button so that pressing Enter does not confirm
                // the delete.
                var dialog = new ContentDialog
                {
                    Title              = DeleteConfirmTitle,
                    Content            = message,
                    PrimaryButtonText  = "Delete",
                    CloseButtonText    = "Cancel",
                    DefaultButton      = ContentDialogButton.Close,
                    XamlRoot           = this.XamlRoot
                };
                // This is called before ShowAsync so that whatever it sets on the dialog applies
                // before display.
                Galtaro.Components.Core.ComponentHost.PrepareDialog(dialog);
                var result = await dialog.ShowAsync();
                // Closing the dialog or dismissing it any other way returns a result other than
                // Primary. Only an explicit Delete press continues.
                if (result != ContentDialogResult.Primary)
                {
                    return;
                }
            }
            // This is reached without a dialog when the message is null or empty. DeleteRequested
            // is only raised when a handler is attached.
            DeleteRequested?.Invoke(this, EventArgs.Empty);
        }
}
