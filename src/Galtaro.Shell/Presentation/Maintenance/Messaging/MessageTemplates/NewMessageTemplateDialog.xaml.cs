/*
 * A dialog that collects a template name and a provider, re-checking after every name edit or
 * provider change whether the primary button may be enabled; SetProviders fills the provider list.
 */
namespace Galtaro.Shell.Presentation.Maintenance.Messaging.MessageTemplates
{
    public sealed partial class NewMessageTemplateDialog : global::Microsoft.UI.Xaml.Controls.ContentDialog
    {
        public NewMessageTemplateDialog()
        {
            this.InitializeComponent();
        }
        public string TemplateName
        {
            // A null Text gives an empty string, and whitespace-only input also trims to empty.
            get => NameTextBox.Text?.Trim() ?? string.Empty;
        }
        public global::Galtaro.Data.Dto.MessageTemplates.MessageTemplateProviderDto? SelectedProvider
        {
            get => ProviderComboBox.SelectedItem as global::Galtaro.Data.Dto.MessageTemplates.MessageTemplateProviderDto;
        }
        public void SetProviders(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.MessageTemplates.MessageTemplateProviderDto> providers)
        {
            ProviderComboBox.ItemsSource = providers;
            // Preselecting the first provider raises SelectionChanged, so the button state is
            // re-evaluated; an empty list leaves nothing selected.
            if (providers.Count > 0)
            {
                ProviderComboBox.SelectedIndex = 0;
            }
        }
        private void UpdatePrimaryButton()
        {
            // Enabled only when a provider is selected and the name holds a non-whitespace
            // character.
            IsPrimaryButtonEnabled = ProviderComboBox.SelectedItem is not null && !string.IsNullOrWhiteSpace(NameTextBox.Text);
        }
        private void NameTextBox_TextChanged(object sender, global::Microsoft.UI.Xaml.Controls.TextChangedEventArgs e)
        {
            UpdatePrimaryButton();
        }
        private void ProviderComboBox_SelectionChanged(object sender, global::Microsoft.UI.Xaml.Controls.SelectionChangedEventArgs e)
        {
            UpdatePrimaryButton();
        }
    }
}
