using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Api.Client;
using Galtaro.Api.Client.Areas.Reporting;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Reporting;
using Galtaro.Shell.Presentation.Shared;

namespace Galtaro.Shell.Presentation.Reports
{
	/// <summary>
	/// A report gallery: the report catalog, searchable, grouped by top folder
	/// and dealt into as many columns as fit the pane. Selecting a tile opens
	/// that report in the detail pane via <see cref="ReportViewerHostControl"/>.
	/// The catalog is loaded once, on the first load of the control.
	/// </summary>
	public sealed partial class ReportsControl : UserControl
	{
		private const string DensityPrefKey = "Reports.ShowDescriptions";
		private const string OtherFolder = "Other";
		private const double TargetColumnWidth = 300;
		private const int MaxColumns = 4;

		private readonly IGaltaroClient? _client;
		private bool _initialized;
		private List<ReportCatalogItem> _all = new();
		private List<ReportGroupVm> _groups = new();
		private bool _showDescriptions = true;
		private int _columnCount = 1;

		public ReportsControl()
		{
			this.InitializeComponent();
			_client = Galtaro.Shell.Services.ServiceLocator.ServiceProvider
				.GetService<IGaltaroClient>();
			// Applied before Loaded hooks up, so the first BuildGroups uses the stored setting.
			_showDescriptions = LoadDensityPref();
			// Setting IsChecked here may raise Checked or Unchecked, which saves the same value
			// straight back.
			DensityToggle.IsChecked = _showDescriptions;
			Loaded += OnLoaded;
		}

		private async void OnLoaded(object sender, RoutedEventArgs e)
		{
			// Loaded can fire again each time the control re-enters the tree; the flag keeps the
			// catalog fetch to the first load.
			if (_initialized)
			{
				return;
			}
			// Set before the await, so a second Loaded arriving mid-fetch returns at once.
			_initialized = true;
			await LoadCatalogAsync();
		}

		private async Task LoadCatalogAsync()
		{
			ReportingArea? reporting = _client?.GaltaroTenant?.Reporting;
			// With no client or reporting area the spinner never shows and the gallery stays blank
			// without the empty label.
			if (reporting is null)
			{
				return;
			}

			ShowSpinner(true);
			try
			{
				List<ReportCatalogItem>? catalog = await reporting.GetCatalogAsync();
				// A null catalog is treated as empty, so the empty label shows rather than the
				// call failing.
				_all = (catalog ?? new List<ReportCatalogItem>()).ToList();
				// Applies whatever text was typed while the catalog was loading, so the first
				// render already honours the search box.
				ApplyFilter(SearchBox.Text);
			}
			catch (Exception)
			{
				// Leave the gallery empty with the empty label shown, and allow the next Loaded to
				// retry; the spinner clears below.
				EmptyLabel.Visibility = Visibility.Visible;
				_initialized = false;
			}
			finally
			{
				ShowSpinner(false);
			}
		}

		private void SearchBox_TextChanged(object sender, TextChangedEventArgs e)
		{
			ApplyFilter(SearchBox.Text);
		}

		private void ApplyFilter(string? term)
		{
			IEnumerable<ReportCatalogItem> filtered = _all;
			if (!string.IsNullOrWhiteSpace(term))
			{
				string trimmed = term.Trim();
				// Matches name, description, group path or any tag, case-insensitively; a null
				// name, description or group counts as no match. A blank or whitespace term shows
				// the whole catalog.
				filtered = _all.Where(r =>
					(r.Name?.Contains(trimmed, System.StringComparison.OrdinalIgnoreCase) == true)
					|| (r.Description?.Contains(trimmed, System.StringComparison.OrdinalIgnoreCase) == true)
					|| (r.Group?.Contains(trimmed, System.StringComparison.OrdinalIgnoreCase) == true)
					|| r.Tags.Any(tag => tag.Contains(trimmed, System.StringComparison.OrdinalIgnoreCase)));
			}

			_groups = BuildGroups(filtered);
			EmptyLabel.Visibility = _groups.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
			RenderColumns();
		}

		/// <summary>
		/// Buckets a flat catalog into top-folder groups (first "/" segment,
		/// falling back to "Other"), tiles within each group sorted by name.
		/// Groups are sorted by name with "Other" last.
		/// </summary>
		private List<ReportGroupVm> BuildGroups(IEnumerable<ReportCatalogItem> items)
		{
			return items
				.GroupBy(r => TopFolder(r.Group))
				.OrderBy(g => g.Key == OtherFolder ? 1 : 0)
				.ThenBy(g => g.Key, System.StringComparer.OrdinalIgnoreCase)
				.Select(g => new ReportGroupVm(
					g.Key,
					g.OrderBy(r => r.Name, System.StringComparer.OrdinalIgnoreCase)
						.Select(r => new ReportTileVm(r.ReportCode, r.Name, r.Description)
						{
							ShowDescription = _showDescriptions,
						})
						.ToList()))
				.ToList();
		}

		private static string TopFolder(string? group)
		{
			if (string.IsNullOrWhiteSpace(group))
			{
				return OtherFolder;
			}
			// "/Finance/ Monthly" gives "Finance": empty and whitespace segments are dropped, so a
			// group of only slashes falls back to "Other".
			string[] segments = group.Split('/', System.StringSplitOptions.RemoveEmptyEntries | System.StringSplitOptions.TrimEntries);
			return segments.Length == 0 ? OtherFolder : segments[0];
		}

		private void GalleryScroller_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			// A width of zero or below yields a single column.
			int columns = ColumnsFor(e.NewSize.Width);
			// Resizes that keep the same column count skip the rebuild, so dragging the splitter
			// within one band costs nothing.
			if (columns == _columnCount)
			{
				return;
			}
			_columnCount = columns;
			RenderColumns();
		}

		/// <summary>
		/// Content columns that fit the pane width, capped
		/// at <see cref="MaxColumns"/>. A pane too narrow for two columns stays
		/// a single flat column - no empty column noise.
		/// </summary>
		private static int ColumnsFor(double width)
		{
			if (width <= 0)
			{
				return 1;
			}
			// Truncates, not rounds: a 599-wide pane gives 1 column, 600 gives 2, 1300 gives 4
			// (the cap), and anything under 300 still gets 1.
			int fit = (int)(width / TargetColumnWidth);
			return System.Math.Clamp(fit, 1, MaxColumns);
		}

		/// <summary>
		/// Rebuilds the column host with N equal columns and deals the report
		/// groups out shortest-first (estimated by tile count). The host stays
		/// top-anchored (<see cref="VerticalAlignment.Top"/> in XAML) so the
		/// column headers share one baseline instead of being centred as a
		/// block when groups differ in height. Cheap (a handful of groups), so
		/// rebuilding on resize needs no diffing.
		/// </summary>
		private void RenderColumns()
		{
			ColumnHost.ColumnDefinitions.Clear();
			ColumnHost.Children.Clear();
			if (_groups.Count == 0)
			{
				return;
			}

			// Never more columns than groups, so no column is left empty; with 3 groups and room
			// for 4, three columns are built.
			int columns = System.Math.Clamp(_columnCount, 1, _groups.Count);
			ColumnHost.ColumnSpacing = 16;
			StackPanel[] panels = new StackPanel[columns];
			int[] heights = new int[columns];
			for (int c = 0; c < columns; c++)
			{
				ColumnHost.ColumnDefinitions.Add(
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
				StackPanel panel = new StackPanel { Spacing = 20 };
				Grid.SetColumn(panel, c);
				ColumnHost.Children.Add(panel);
				panels[c] = panel;
			}

			foreach (ReportGroupVm group in _groups)
			{
				// Picks the column with the smallest running estimate; ties go to the lowest
				// index, so with equal heights groups fill left to right in their sorted order.
				int target = 0;
				for (int c = 1; c < columns; c++)
				{
					if (heights[c] < heights[target])
					{
						target = c;
					}
				}
				ReportGroupCard card = new ReportGroupCard { DataContext = group };
				card.ReportSelected += OnReportSelected;
				panels[target].Children.Add(card);
				// Approximate card height: tiles + ~2 lines of header, padding.
				heights[target] += group.Reports.Count + 2;
			}
		}

		private void OnReportSelected(object sender, string reportCode)
		{
			if (string.IsNullOrWhiteSpace(reportCode))
			{
				return;
			}
			HostControl.ShowReport(reportCode, companyId: null);
			MasterDetail.ShowDetail(show: true);
		}

		private void DensityToggle_Changed(object sender, RoutedEventArgs e)
		{
			_showDescriptions = DensityToggle.IsChecked == true;
			// Updates the existing tiles in place instead of rebuilding groups, so column layout
			// and scroll position stay put.
			foreach (ReportGroupVm group in _groups)
			{
				foreach (ReportTileVm tile in group.Reports)
				{
					tile.ShowDescription = _showDescriptions;
				}
			}
			SaveDensityPref(_showDescriptions);
		}

		private static bool LoadDensityPref()
		{
			try
			{
				if (Windows.Storage.ApplicationData.Current.LocalSettings.Values[DensityPrefKey] is bool value)
				{
					return value;
				}
			}
			catch
			{
				// Pref unavailable (e.g. packaged-only API) - keep the default.
			}
			// No stored value, or a value that is not a bool, means descriptions are shown.
			return true;
		}

		private static void SaveDensityPref(bool value)
		{
			try
			{
				Windows.Storage.ApplicationData.Current.LocalSettings.Values[DensityPrefKey] = value;
			}
			catch
			{
				// Non-critical UI preference.
			}
		}

		private void ShowSpinner(bool show)
		{
			CatalogSpinner.IsActive = show;
			CatalogSpinner.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
		}
	}
}
