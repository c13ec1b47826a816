/*
 * Border overload of the apply helper, which Build uses to configure the agency border after its
 * ComboBox child is set and before adding it to the grid.
 */
namespace QuickBooksOnline.Presentation.InvoiceSend
{
    static partial class InvoiceSendControl_661f074bdff07daa9bd3bad15722657aXamlApplyExtensions
    {
        /// <summary>
        /// Handler type that takes the Border to configure.
        /// </summary>
        public delegate void XamlApplyHandler13(global::Microsoft.UI.Xaml.Controls.Border instance);
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "XamlApply dynamically applies values via DependencyProperty but never modify the strongly typed object layout.")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "XamlApply dynamically applies values via DependencyProperty but never modify the strongly typed object layout.")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        internal static global::Microsoft.UI.Xaml.Controls.Border InvoiceSendControl_661f074bdff07daa9bd3bad15722657a_XamlApply(this global::Microsoft.UI.Xaml.Controls.Border instance, XamlApplyHandler13 handler)
        {
            // A null handler makes this call throw NullReferenceException before the border is
            // returned.
            handler(instance);
            return instance;
        }
    }
}
