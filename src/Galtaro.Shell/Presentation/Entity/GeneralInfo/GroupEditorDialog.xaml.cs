/*
 * Enables the dialog's primary button only while the group combo box selection differs from a
 * stored baseline signature, re-checking on each selection change.
 */
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo
{
    public sealed partial class GroupEditorDialog : ContentDialog
    {
        /// <summary>
        /// Baseline signature that the current selection is compared against; starts empty.
        /// </summary>
        private string _baseline = string.Empty;

        public GroupEditorDialog()
        {
            InitializeComponent();
            Loaded += OnLoaded;
        }

        private static string Signature(string groupId)
        {
            return string.Join("|", groupId);
        }

        private string CurrentSignature()
        {
            // With no selection the value falls back to "0", so the comparison still gets a
            // signature.
            return Signature(GroupBox.SelectedValue?.ToString() ?? "0");
        }

        private void RecomputeDirty()
        {
            // Enabled exactly when the signatures differ, for example baseline "3" against
            // selection "5".
            IsPrimaryButtonEnabled = CurrentSignature() != _baseline;
        }

        private void OnComboChanged(object sender, SelectionChangedEventArgs e)
        {
            RecomputeDirty();
        }

        private void ContentDialog_PrimaryButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
        {
        }

        private void ContentDialog_CloseButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
        {
        }
    }
}
