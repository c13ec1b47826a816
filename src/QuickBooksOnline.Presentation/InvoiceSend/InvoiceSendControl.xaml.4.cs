/*
 * ComboBox overload of the apply helper, used to bind the agency list and subscribe
 * SelectionChanged within the expression that assigns the Border's Child.
 */
namespace QuickBooksOnline.Presentation.InvoiceSend
{
    static partial class InvoiceSendControl_661f074bdff07daa9bd3bad15722657aXamlApplyExtensions
    {
        /// <summary>
        /// Handler type that takes the ComboBox to configure.
        /// </summary>
        public delegate void XamlApplyHandler10(global::Microsoft.UI.Xaml.Controls.ComboBox instance);
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "XamlApply dynamically applies values via DependencyProperty but never modify the strongly typed object layout.")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "XamlApply dynamically applies values via DependencyProperty but never modify the strongly typed object layout.")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        internal static global::Microsoft.UI.Xaml.Controls.ComboBox InvoiceSendControl_661f074bdff07daa9bd3bad15722657a_XamlApply(this global::Microsoft.UI.Xaml.Controls.ComboBox instance, XamlApplyHandler10 handler)
        {
            // Returns the same ComboBox reference, so the assignment to Child receives the
            // configured instance.
            handler(instance);
            return instance;
        }
    }
}
