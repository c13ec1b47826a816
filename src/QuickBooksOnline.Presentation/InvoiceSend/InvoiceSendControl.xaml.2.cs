/*
 * Gives TextBlock the same apply helper, letting Build configure the name and rate texts inline
 * within Children.Add calls and get the identical instance back.
 */
namespace QuickBooksOnline.Presentation.InvoiceSend
{
    static partial class InvoiceSendControl_661f074bdff07daa9bd3bad15722657aXamlApplyExtensions
    {
        /// <summary>
        /// Handler type that takes the TextBlock to configure.
        /// </summary>
        public delegate void XamlApplyHandler4(global::Microsoft.UI.Xaml.Controls.TextBlock instance);
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "XamlApply dynamically applies values via DependencyProperty but never modify the strongly typed object layout.")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "XamlApply dynamically applies values via DependencyProperty but never modify the strongly typed object layout.")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        internal static global::Microsoft.UI.Xaml.Controls.TextBlock InvoiceSendControl_661f074bdff07daa9bd3bad15722657a_XamlApply(this global::Microsoft.UI.Xaml.Controls.TextBlock instance, XamlApplyHandler4 handler)
        {
            // The handler sees the element before it is returned, so slot assignments and bindings
            // are already in place when Children.Add receives it.
            handler(instance);
            return instance;
        }
    }
}
