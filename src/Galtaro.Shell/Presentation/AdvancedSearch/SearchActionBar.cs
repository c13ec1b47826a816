using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.MessageTemplates;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

public sealed partial class SearchActionBar : UserControl
{
	// Width at or above which the per-button text labels appear next to their icons.
	// Below this the action bar reverts to icon-only.
	private const double LabelWidthThreshold = 560;

	// Which template context this search requests.
	public TemplateSendContexts SendContext { get; set; } = TemplateSendContexts.Lead;

	public SearchActionBar()
	{
		InitializeComponent();
	}

	public event EventHandler? ExportRequested;
	public event EventHandler? MapRequested;
	/// <summary>
	/// The argument is the chosen template id, or null for an ad-hoc message.
	/// </summary>
	public event EventHandler<int?>? SendMessageRequested;

	public static readonly DependencyProperty ShowSendMessageProperty =
		DependencyProperty.Register(nameof(ShowSendMessage), typeof(bool), typeof(SearchActionBar),
			new PropertyMetadata(true, OnShowSendMessageChanged));

	public bool ShowSendMessage
	{
		get => (bool)GetValue(ShowSendMessageProperty);
		set => SetValue(ShowSendMessageProperty, value);
	}

	private static void OnShowSendMessageChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		if (d is SearchActionBar bar)
		{
			bar.MessageButton.Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed;
			bar.MessageButton.IsEnabled = (bool)e.NewValue && bar.HasResults;
		}
	}

	public static readonly DependencyProperty HasResultsProperty =
		DependencyProperty.Register(nameof(HasResults), typeof(bool), typeof(SearchActionBar),
			new PropertyMetadata(false, OnHasResultsChanged));

	public bool HasResults
	{
		get => (bool)GetValue(HasResultsProperty);
		set => SetValue(HasResultsProperty, value);
	}

	private static void OnHasResultsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		if (d is SearchActionBar bar)
		{
			var hasResults = (bool)e.NewValue;
			bar.ExportButton.IsEnabled = hasResults;
			// This depends on ShowSendMessage when results change. Turning ShowSendMessage back on
			// afterwards updates both visibility and enablement.
			bar.MessageButton.IsEnabled = hasResults && bar.ShowSendMessage;
		}
	}

	private void OnSizeChanged(object sender, SizeChangedEventArgs e)
	{
		// For example, at a width of 559 the labels hide, and at 560 they show. The Map label
		// follows too, even though its button stays disabled.
		var showLabels = e.NewSize.Width >= LabelWidthThreshold
			? Visibility.Visible : Visibility.Collapsed;
		ExportLabel.Visibility = showLabels;
		MessageLabel.Visibility = showLabels;
		MapLabel.Visibility = showLabels;
	}

	private void Export_Click(object sender, RoutedEventArgs e)
		=> ExportRequested?.Invoke(this, EventArgs.Empty);

	private void Map_Click(object sender, RoutedEventArgs e)
		=> MapRequested?.Invoke(this, EventArgs.Empty);

	// The main click is an ad-hoc message — it opens the compose dialog with no template.
	private void Message_Click(SplitButton sender, SplitButtonClickEventArgs args)
		=> SendMessageRequested?.Invoke(this, null);

	// Built fresh each time: the first item is always the ad-hoc path, and the available
	// templates are then loaded and appended. Templates are filtered to the send contexts
	// this search requests.
	private async void TemplateFlyout_Opening(object sender, object e)
	{
		// Clearing first stops items from piling up across openings. The ad-hoc item is added
		// before any await, so it shows even if loading fails.
		TemplateFlyout.Items.Clear();
		AddTemplateItem("Ad-hoc message", null);

		var client = ServiceLocator.GetService<IGaltaroClient>();
		if (client is null)
		{
			return;
		}

		try
		{
			var providersTask = client.GaltaroTenant.MessageTemplate.GetProvidersAsync();
			var templatesTask = client.GaltaroTenant.MessageTemplate.GetAllTemplatesAsync();
			// Both requests start before the await, so they run concurrently. If either one
			// faults, WhenAll throws and the flyout keeps only the ad-hoc item.
			await Task.WhenAll(providersTask, templatesTask);

			// This search's context plus every context reachable from it.
			var reachable = TemplateSendContextGraph.Reachable(SendContext);

			// Contexts are per-provider — a provider says which contexts it can
			// serve — so only templates whose provider can serve this search are offered.
			var offered = providersTask.Result
				.Where(p => (p.SupportedContexts & reachable) != 0)
				.Select(p => p.Key)
				.ToHashSet();

			// A template whose provider key is in no offered provider is dropped. Sorting by name
			// gives a stable menu order.
			var matching = templatesTask.Result
				.Where(t => offered.Contains(t.ProviderKey))
				.OrderBy(t => t.Name)
				.ToList();

			// With no matching templates, no separator is added, so the flyout never ends in a
			// bare divider.
			if (matching.Count == 0)
			{
				return;
			}

			TemplateFlyout.Items.Add(new MenuFlyoutSeparator());
			foreach (var t in matching)
			{
				AddTemplateItem(t.Name ?? "(unnamed template)", t.Id);
			}
		}
		catch
		{
			// Template loading is best-effort; the ad-hoc path remains available.
		}
	}

	private void AddTemplateItem(string text, int? templateId)
	{
		var item = new MenuFlyoutItem { Text = text };
		// Each item's handler holds its own template id. A null id raises the same event as the
		// main click.
		item.Click += (_, _) => SendMessageRequested?.Invoke(this, templateId);
		TemplateFlyout.Items.Add(item);
	}
}
