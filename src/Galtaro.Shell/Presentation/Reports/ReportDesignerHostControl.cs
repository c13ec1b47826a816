using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Threading.Tasks;
using Windows.Storage;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Components.Primitives;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.LocalStorage;

namespace Galtaro.Shell.Presentation.Reports;

public sealed partial class ReportDesignerHostControl : UserControl
{
	private const string DefaultDesignerUrl = "https://localhost:5443/report-designer";

	private readonly string _designerBaseUrl;

	private readonly IGaltaroClient? _client;
	private readonly IAuthSettingService? _authSettings;
	private readonly IConfiguration? _config;

	private bool _coreReady;

	// Set once the designer page has completed a navigation.
	private bool _navigated;

	// The last report request; re-sent after each navigation of the designer page.
	private string? _pendingReportPayload;

	public ReportDesignerHostControl()
	{
		this.InitializeComponent();

		var sp = ServiceLocator.ServiceProvider;
		_client = sp.GetService<IGaltaroClient>();
		_authSettings = sp.GetService<IAuthSettingService>();
		_config = sp.GetService<IConfiguration>();

		_designerBaseUrl = ComponentsWebRoute.Resolve(_config, "ReportDesignerHostUrl", "report-designer", DefaultDesignerUrl);

		// Forward the host's authenticated context to the designer whenever it navigates
		// to a new page (sync the JWT + tenant + API base) and on token refresh.
		HostWebView.NavigationCompleted += OnNavigationCompleted;

		// Messages the designer page posts upward (loading / loaded /
		// tokenRefreshRequested) arrive directly on the WebView.
		HostWebView.WebMessageReceived += OnWebMessageReceived;

		// Messages relayed through the bridge are handled the same way.
		ComponentsWebBridge.Listen(HostWebView, OnPageMessage);

		// Proactively push the refreshed token (belt: the page asks via tokenRefreshRequested).
		if (_client != null)
		{
			_client.TokensRefreshed += OnTokensRefreshed;
		}

		Unloaded += OnUnloaded;
	}

	/// <summary>
	/// Opens the designer and sends it a request to open <paramref name="reportCode"/>.
	/// Nothing happens when no report code is given.
	/// </summary>
	public async void ShowReport(string? reportCode)
	{
		if (string.IsNullOrWhiteSpace(reportCode))
		{
			return;
		}

		// Queue the report request; it is re-sent after each navigation.
		var reportPayload = JsonSerializer.Serialize(new { type = "report", payload = new { code = reportCode } });
		// Only the latest request is kept, and a later call replaces an earlier one. It is
		// replayed after every successful navigation, including reloads of the page.
		_pendingReportPayload = reportPayload;

		try
		{
			// The WebView2 core must be created before Source is set or messages are posted. The
			// flag keeps later calls from awaiting it again.
			if (!_coreReady)
			{
				ShowSpinner(true);
				await HostWebView.EnsureCoreWebView2Async();
				_coreReady = true;
			}

			// Before the first navigation the request is not sent here. OnNavigationCompleted
			// delivers it from _pendingReportPayload once the page is up.
			if (!_navigated)
			{
				ShowSpinner(true);
				if (Uri.TryCreate(_designerBaseUrl, UriKind.Absolute, out var uri))
				{
					HostWebView.Source = ComponentsWebBridge.Tag(HostWebView, uri);
				}
			}
			else
			{
				// Already on the designer page — just relay the report request.
				ShowSpinner(true);
				await PushAsync(reportPayload);
			}
		}
		catch (Exception)
		{
			ShowSpinner(false);
		}
	}

	private void OnUnloaded(object sender, RoutedEventArgs e)
	{
		if (_client != null)
		{
			// The client's event holds a reference to this control through the handler. Detaching
			// stops pushes to an unloaded WebView.
			_client.TokensRefreshed -= OnTokensRefreshed;
		}
	}

	private async void OnTokensRefreshed(object? sender, Galtaro.Api.Client.EventArgs.TokensRefreshedEventArgs e)
	{
		await PushContextAsync();
	}

	private async void OnNavigationCompleted(WebView2 sender, global::Microsoft.Web.WebView2.Core.CoreWebView2NavigationCompletedEventArgs args)
	{
		// A failed navigation leaves _navigated unchanged, so the next ShowReport sets Source
		// again.
		if (!args.IsSuccess)
		{
			ShowSpinner(false);
			return;
		}

		_navigated = true;
		// The context goes first so the page holds the token before it opens the report.
		await PushContextAsync();
		if (_pendingReportPayload != null)
		{
			await PushAsync(_pendingReportPayload);
		}
	}

	private void OnWebMessageReceived(WebView2 sender, global::Microsoft.Web.WebView2.Core.CoreWebView2WebMessageReceivedEventArgs args)
	{
		string? payload;
		try
		{
			payload = ComponentsWebMessage.Read(args);
		}
		catch (Exception)
		{
			return;
		}

		OnPageMessage(payload);
	}

	private async void OnPageMessage(string payload)
	{
		if (string.IsNullOrWhiteSpace(payload)) return;

		try
		{
			using var doc = JsonDocument.Parse(payload);
			var root = doc.RootElement;
			// Only messages whose type is "event" are handled; anything else is dropped without
			// notice.
			if (!root.TryGetProperty("type", out var type) || type.GetString() != "event")
				return;

			if (!root.TryGetProperty("name", out var eventNameElement)) return;
			var eventName = eventNameElement.GetString();
			if (eventName == "loading")
			{
				ShowSpinner(true);
			}
			else if (eventName == "loaded")
			{
				ShowSpinner(false);
			}
			else if (eventName == "tokenRefreshRequested")
			{
				await PushContextAsync();
			}
		}
		catch (JsonException)
		{
			// Ignore non-JSON.
		}
	}

	private async Task PushContextAsync()
	{
		// The token goes only to a page on the designer's own origin.
		if (!Uri.TryCreate(_designerBaseUrl, UriKind.Absolute, out var expected)
			|| !Uri.TryCreate(HostWebView.CoreWebView2?.Source, UriKind.Absolute, out var current)
			|| !string.Equals(current.GetLeftPart(UriPartial.Authority), expected.GetLeftPart(UriPartial.Authority), StringComparison.OrdinalIgnoreCase))
			return;

		var token = _client?.AuthToken;
		// The service's own tenant key wins, and the stored one is the fallback.
		var tenant = _authSettings?.LastTenantKey ?? _authSettings?.AuthStorage?.LastTenantKey;
		var apiBase = _config?["ApiLocation"];

		var payload = JsonSerializer.Serialize(new
		{
			type = "context",
			payload = new
			{
				authToken = token,
				tenantKey = tenant,
				apiBase = apiBase,
				emittedAt = DateTimeOffset.UtcNow
			}
		});

		await PushAsync(payload);
	}

	private async Task PushAsync(string json)
	{
		try
		{
			await ComponentsWebBridge.PushAsync(HostWebView, json);
		}
		catch (Exception)
		{
			// Host not ready yet — dropped.
		}
	}

	private void ShowSpinner(bool show)
	{
		LoadingSpinner.IsActive = show;
		LoadingSpinner.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
	}
}
