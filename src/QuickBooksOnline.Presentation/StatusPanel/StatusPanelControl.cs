/*
 * A WinUI user control that fetches its view model from the service locator when it is built and
 * uses it as its data context. Setting the nullable Guid property passes the new value to the view
 * model's model through SetJobAsync, so the data context must be set before any change counts.
 */
namespace QuickBooksOnline.Presentation.StatusPanel
{
    using System;
    using Microsoft.UI;
    using Microsoft.UI.Xaml;
    using Microsoft.UI.Xaml.Controls;
    using Microsoft.UI.Xaml.Controls.Primitives;
    using Microsoft.UI.Xaml.Data;
    using Microsoft.UI.Xaml.Input;
    using Microsoft.UI.Xaml.Media;
    using Microsoft.UI.Xaml.Navigation;
    using Galtaro.Shell.Services;

    public sealed partial class StatusPanelControl : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        /// <summary>
        /// The default is null, and the callback runs only when the stored value changes.
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty ActiveJobIdProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(
                "ActiveJobId",
                typeof(global::System.Nullable<global::System.Guid >),
                typeof(global::QuickBooksOnline.Presentation.StatusPanel.StatusPanelControl),
                new global::Microsoft.UI.Xaml.PropertyMetadata(default(global::System.Nullable<global::System.Guid >), (global::Microsoft.UI.Xaml.PropertyChangedCallback)((d, e) => OnActiveJobIdChanged(d, e))));

        public StatusPanelControl()
        {
            this.InitializeComponent();
            // The change callback needs this exact view model type, and if the data context is
            // replaced by any other object, later job changes are ignored.
            this.DataContext = global::Galtaro.Shell.Services.ServiceLocator.GetRequiredService<global::QuickBooksOnline.Presentation.StatusPanel.StatusPanelViewModel>();
        }

        // Declared properties

        public
        global::System.Nullable<System.Guid >
        ActiveJobId
        {
            get
            {
                return (global::System.Nullable<System.Guid >)this.GetValue(ActiveJobIdProperty);
            }
            set
            {
                this.SetValue(ActiveJobIdProperty, value);
            }
        }

        /// <summary>
        /// Because this is async void, the property setter returns before SetJobAsync finishes.
        /// </summary>
        private static async void OnActiveJobIdChanged(global::Microsoft.UI.Xaml.DependencyObject d, global::Microsoft.UI.Xaml.DependencyPropertyChangedEventArgs e)
        {
            if (d is StatusPanelControl control && control.DataContext is StatusPanelViewModel vm)
            {
                // A null value is passed through as is, and the default token means the call
                // cannot be cancelled.
                await vm.Model.SetJobAsync((System.Nullable<Guid>)e.NewValue, default(System.Threading.CancellationToken));
            }
        }
    }
}
