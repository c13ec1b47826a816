using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.LocalStorage;

namespace Galtaro.Shell.Presentation.ESignature;

public sealed partial class ESignTemplateEditorControl : UserControl
{
  private const string DefaultDevUrl = "https://localhost:5443/esign-template-editor";

  private readonly IGaltaroClient _client;
  private readonly IAuthSettingService _authSettings;
  private readonly Microsoft.Extensions.Configuration.IConfiguration _config;

  public ESignTemplateEditorControl()
  {
    InitializeComponent();
    var sp = ServiceLocator.ServiceProvider;
    _client = sp.GetService<IGaltaroClient>();
    _authSettings = sp.GetService<IAuthSettingService>();
    _config = sp.GetService<Microsoft.Extensions.Configuration.IConfiguration>();

    EditorWebView.NavigationCompleted += OnNavigationCompleted;
  }

  // scope=catalog opens the editor in catalog scope. Default false leaves the
  // existing tenant editor unchanged.
  public async void Load(int templateId, string providerKey, bool catalog = false)
  {
    try
    {
      EmptyState.Visibility = Visibility.Collapsed;
      BusyRing.IsActive = true;
      BusyRing.Visibility = Visibility.Visible;

      try
      {
        // A failure here is tolerated because setting Source also initializes the WebView.
        await EditorWebView.EnsureCoreWebView2Async();
      }
      catch
      {
        // Ignore; will retry navigation.
      }

      string hostUrl = _config?["ESignTemplateEditorHostUrl"];
      if (string.IsNullOrWhiteSpace(hostUrl))
      {
        hostUrl = DefaultDevUrl;
      }

      var scope = catalog ? "&scope=catalog" : string.Empty;
      // Only providerKey is escaped; templateId is an int and scope is a fixed literal. A null
      // providerKey becomes an empty value, e.g. templateId=7&providerKey= for template 7.
      var url = $"{hostUrl}?templateId={templateId}&providerKey={Uri.EscapeDataString(providerKey ?? string.Empty)}{scope}";
      // If the configured host URL is not absolute, no navigation happens and the busy ring stays
      // visible, since only NavigationCompleted hides it.
      if (Uri.TryCreate(url, UriKind.Absolute, out var uri))
      {
        EditorWebView.Source = uri;
      }
    }
    catch
    {
      // Ignore (connectivity).
    }
  }

  private async void OnNavigationCompleted(WebView2 sender, Microsoft.Web.WebView2.Core.CoreWebView2NavigationCompletedEventArgs args)
  {
    BusyRing.IsActive = false;
    BusyRing.Visibility = Visibility.Collapsed;

    string hostUrl = _config?["ESignTemplateEditorHostUrl"];
    if (string.IsNullOrWhiteSpace(hostUrl))
    {
      hostUrl = DefaultDevUrl;
    }

    if (!Uri.TryCreate(hostUrl, UriKind.Absolute, out var expected)
        || !Uri.TryCreate(sender.CoreWebView2?.Source, UriKind.Absolute, out var current)
        || !string.Equals(current.GetLeftPart(UriPartial.Authority), expected.GetLeftPart(UriPartial.Authority), StringComparison.OrdinalIgnoreCase))
    {
      return;
    }

    // Runs after every completed navigation on the editor origin, including failed ones, so the
    // page may receive the context more than once.
    await PushContextAsync();
  }

  private async Task PushContextAsync()
  {
    try
    {
      var token = _client?.AuthToken;
      // Falls back to the stored auth value when the setting itself has no tenant key.
      var tenantKey = _authSettings?.LastTenantKey ?? _authSettings?.AuthStorage?.LastTenantKey;

      var payload = new
      {
        type = "context",
        data = new
        {
          authToken = token,
          tenantKey = tenantKey,
          apiLocation = _config?["ApiLocation"],
          timestampUtc = DateTimeOffset.UtcNow
        }
      };

      var json = JsonSerializer.Serialize(payload);
      try
      {
        // The JSON is spliced in as a JavaScript object literal, so the page must define
        // window.galtaroReceiveHostMessage before navigation completes or the call fails
        // silently.
        await EditorWebView.ExecuteScriptAsync("window.galtaroReceiveHostMessage(" + json + ");");
      }
      catch
      {
        // Ignore; editor can still render without context.
      }
    }
    catch
    {
      // Ignore.
    }
  }

}
