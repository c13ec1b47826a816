/*
 * Edits one e-signature catalog entry's metadata and saves it through the tenant admin client,
 * while the hosted DocxEditor loads that entry's document. Load copies the entry into the form and
 * records a baseline signature string, and each field change compares the current signature with
 * it to set the action bar's dirty flag. Save sends the trimmed values, keeps the server's reply
 * and raises Saved. Cancel writes the held entry back into the fields.
 */
namespace Galtaro.Shell.Presentation.Administration
{
	/// <summary>
	/// Self-contained detail pane for an e-signature template: edits the
	/// metadata of the selected template and hosts the shared DOCX editor so
	/// you edit the actual formatted legal document inline.
	/// </summary>
	public sealed partial class ESignCatalogDetailControl : global::Microsoft.UI.Xaml.Controls.UserControl
	{
		private readonly global::Galtaro.Api.Client.Infrastructure.IGaltaroClient _client;
		/// <summary>
		/// Null until Load runs, so Save and Cancel do nothing before then.
		/// </summary>
		private global::Galtaro.Data.Dto.ESignature.ESignCatalogAdminDto _entry;
		private string _baseline = string.Empty;
		/// <summary>
		/// Set while code fills the fields so change handlers skip dirty checks on partial updates.
		/// </summary>
		private bool _suppressDirty;
		/// <summary>
		/// The ASCII unit separator keeps field boundaries, so name "ab" with description "c"
		/// differs from "a" with "bc".
		/// </summary>
		private const char Sep = '\u001F';

		public event global::System.EventHandler Saved;

		public ESignCatalogDetailControl()
		{
			this.InitializeComponent();
			// Uses the navigation region's service provider, or the global ServiceLocator when
			// that is null.
			_client = (global::Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService<global::Galtaro.Api.Client.Infrastructure.IGaltaroClient>(
				global::Uno.Extensions.Navigation.UI.Region.GetServiceProvider((global::Microsoft.UI.Xaml.DependencyObject)this) ?? global::Galtaro.Shell.Services.ServiceLocator.ServiceProvider));
			// Choices are DocumentParentType names, so SelectedItem is a string matched against
			// ProviderKey.
			ProviderBox.ItemsSource = global::System.Enum.GetNames(typeof(global::Galtaro.Data.Dto.Documents.DocumentParentType));
		}

		public void Load(global::Galtaro.Data.Dto.ESignature.ESignCatalogAdminDto entry)
		{
			_entry = entry;
			ErrorBar.IsOpen = false;

			_suppressDirty = true;
			NameBox.Text = entry.Name ?? string.Empty;
			DescriptionBox.Text = entry.Description ?? string.Empty;
			CapabilityBox.Text = entry.RequiredCapability ?? string.Empty;
			ProviderBox.SelectedItem = entry.ProviderKey;
			ActiveToggle.IsOn = entry.IsActive;
			_suppressDirty = false;

			// Taken after filling the fields, so a freshly loaded entry shows as clean.
			_baseline = Signature();
			UpdateDirty();

			DocxEditor.Load(entry.Id, entry.ProviderKey, catalog: true);
		}

		private string Signature()
			=> NameBox.Text + Sep + DescriptionBox.Text + Sep + CapabilityBox.Text + Sep
			   + (ProviderBox.SelectedItem as string) + Sep + (ActiveToggle.IsOn ? "1" : "0");

		private void OnFieldChanged(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
		{
			if (_suppressDirty) return;
			UpdateDirty();
		}

		private void UpdateDirty()
		{
			// A blank name blocks saving even when other fields changed.
			ActionBar.IsDirty = _entry != null && Signature() != _baseline;
			ActionBar.CanSave = !string.IsNullOrWhiteSpace(NameBox.Text);
		}

		private async void ActionBar_SaveRequested(object sender, global::System.EventArgs e)
		{
			if (_entry == null) return;
			var name = NameBox.Text?.Trim();
			if (string.IsNullOrWhiteSpace(name))
			{
				ShowError("Enter a template name.");
				return;
			}

			// Blank description and capability are sent as null, and with no provider selected the
			// entry's existing key is kept.
			var request = new global::Galtaro.Data.Dto.ESignature.ESignCatalogEntryRequestDto
			{
				Name = name,
				Description = string.IsNullOrWhiteSpace(DescriptionBox.Text) ? null : DescriptionBox.Text.Trim(),
				ProviderKey = ProviderBox.SelectedItem as string ?? _entry.ProviderKey,
				RequiredCapability = string.IsNullOrWhiteSpace(CapabilityBox.Text) ? null : CapabilityBox.Text.Trim(),
				IsActive = ActiveToggle.IsOn
			};

			// Blocks a second save while the request runs; finally re-enables the bar on success
			// or failure.
			ActionBar.IsEnabled = false;
			ErrorBar.IsOpen = false;
			try
			{
				_entry = await _client.GaltaroTenant.TenantAdmin.UpdateESignCatalogAsync(_entry.Id, request);
				_baseline = Signature();
				UpdateDirty();
				Saved?.Invoke(this, global::System.EventArgs.Empty);
			}
			catch (global::System.Exception ex)
			{
				ShowError("Couldn't save the template: " + ex.Message);
			}
			finally
			{
				ActionBar.IsEnabled = true;
			}
		}

		private void ActionBar_CancelRequested(object sender, global::System.EventArgs e)
		{
			if (_entry == null) return;
			ErrorBar.IsOpen = false;
			_suppressDirty = true;
			NameBox.Text = _entry.Name ?? string.Empty;
			DescriptionBox.Text = _entry.Description ?? string.Empty;
			CapabilityBox.Text = _entry.RequiredCapability ?? string.Empty;
			ProviderBox.SelectedItem = _entry.ProviderKey;
			ActiveToggle.IsOn = _entry.IsActive;
			_suppressDirty = false;
			UpdateDirty();
		}

		private void ShowError(string message)
		{
			ErrorBar.Message = message;
			ErrorBar.IsOpen = true;
		}
	}
}
