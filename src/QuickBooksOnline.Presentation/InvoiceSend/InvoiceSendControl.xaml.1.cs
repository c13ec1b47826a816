/*
 * Provides the Grid overload of the apply helper. It runs a configuring callback on a grid and
 * returns that same grid, so setup fits inside one expression such as the root assignment in
 * Build.
 */
namespace QuickBooksOnline.Presentation.InvoiceSend
{
    static partial class InvoiceSendControl_661f074bdff07daa9bd3bad15722657aXamlApplyExtensions
    {
        /// <summary>
        /// Callback shape for grids; it receives the instance and returns nothing.
        /// </summary>
        public delegate void XamlApplyHandler19(global::Microsoft.UI.Xaml.Controls.Grid instance);
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "XamlApply dynamically applies values via DependencyProperty but never modify the strongly typed object layout.")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "XamlApply dynamically applies values via DependencyProperty but never modify the strongly typed object layout.")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        internal static global::Microsoft.UI.Xaml.Controls.Grid InvoiceSendControl_661f074bdff07daa9bd3bad15722657a_XamlApply(this global::Microsoft.UI.Xaml.Controls.Grid instance, XamlApplyHandler19 handler)
        {
            // Runs synchronously; an exception from the handler propagates, and then nothing is
            // returned.
            handler(instance);
            return instance;
        }
    }
}
