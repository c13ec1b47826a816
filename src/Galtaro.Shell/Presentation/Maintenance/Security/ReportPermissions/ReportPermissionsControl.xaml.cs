/*
 * Loads the tenant's report catalog, role list, report-to-role matrix and available subscriptions,
 * then draws a checkbox grid of reports against roles plus a list of reports that can still be
 * subscribed. Edits change only `_matrix` and `_subDecisions` in memory, and `UpdateDirty`
 * compares them with `_baseline` and the loaded catalog to set the action bar's dirty flag. Saving
 * sends subscription decisions and then changed matrix entries, and reloads from the server.
 * Cancelling copies `_baseline` back over `_matrix` and rebuilds. `ReloadAsync` must run before
 * any edit, because `SetSubscription` reads `_reports` to learn each report's original state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto.Reporting;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Security.ReportPermissions;

/// <summary>
/// Report Permissions admin: the report × role grid. Admins are always shown
/// ticked and locked, so the grid only ever sends non-admin ticks. Reports not
/// yet subscribed can be switched on from the list below the grid.
/// </summary>
public sealed partial class ReportPermissionsControl : UserControl, IClosableControl
{
	/// <summary>
	/// Raised only by the close button, with empty event args.
	/// </summary>
	public event EventHandler? CloseRequested;

	/// <summary>
	/// Resolved once from the service locator and may stay null, in which case reload and save both
	/// return without doing anything.
	/// </summary>
	private readonly Galtaro.Api.Client.Infrastructure.IGaltaroClient? _client;

	/// <summary>
	/// Compared case-insensitively by `IsAdminRole`. That role's checkboxes are disabled and get no
	/// handlers, so the grid never writes it into `_matrix`.
	/// </summary>
	private const string AdminRoleName = "Administrator";
	/// <summary>
	/// Reset at the start of each reload because a failed load or save overwrites `EmptyLabel` with
	/// an error text.
	/// </summary>
	private const string NoReportsMessage = "This tenant has no reports available yet.";

	// reportCode -> allowed role names. Absent / empty means everyone.
	private Dictionary<string, HashSet<string>> _matrix = NewMap();
	/// <summary>
	/// Server state captured after each load. `ChangedReportCodes` diffs `_matrix` against it and
	/// cancel restores from it, both through deep copies, so edits never alter it.
	/// </summary>
	private Dictionary<string, HashSet<string>> _baseline = NewMap();

	/// <summary>
	/// Sorted by group, then name. Besides driving the grid, it is the set of currently subscribed
	/// reports that `SetSubscription` checks against.
	/// </summary>
	private List<ReportCatalogItem> _reports = new();
	private List<string> _roleNames = new();

	// Subscription editor state.
	private List<ReportCatalogItem> _available = new();
	/// <summary>
	/// Pending subscription changes as report code to wanted state. Only entries that differ from
	/// the loaded state are kept, so any entry means unsaved work.
	/// </summary>
	private Dictionary<string, bool> _subDecisions = new(StringComparer.OrdinalIgnoreCase);

	public ReportPermissionsControl()
	{
		InitializeComponent();
		_client = ServiceLocator.ServiceProvider?.GetService<Galtaro.Api.Client.Infrastructure.IGaltaroClient>();
		Loaded += OnLoaded;
	}

	private async void OnLoaded(object sender, RoutedEventArgs e)
	{
		await ReloadAsync();
	}

	private void CloseButton_Click(object sender, RoutedEventArgs e)
	{
		CloseRequested?.Invoke(this, EventArgs.Empty);
	}

	private async void RefreshButton_Click(object sender, RoutedEventArgs e)
	{
		await ReloadAsync();
	}

	/// <summary>
	/// Fetches the catalog, roles, matrix and available subscriptions in turn. On success,
	/// replacing `_matrix` and clearing decisions discards any unsaved edits. On failure only the
	/// report and available lists are emptied, while `_roleNames` and `_matrix` keep their earlier
	/// values.
	/// </summary>
	private async Task ReloadAsync()
	{
		var reporting = _client?.GaltaroTenant?.Reporting;
		if (reporting is null)
		{
			return;
		}

		BusyRing.IsActive = true;
		BusyRing.Visibility = Visibility.Visible;
		// Hidden here; `BuildMatrix` shows it again when there is nothing to draw.
		EmptyLabel.Visibility = Visibility.Collapsed;
		EmptyLabel.Text = NoReportsMessage;
		try
		{
			var list = await reporting.GetCatalogAsync();
			_reports = list
				.OrderBy(r => r.Group, StringComparer.OrdinalIgnoreCase)
				.ThenBy(r => r.Name, StringComparer.OrdinalIgnoreCase)
				.ToList();

			// The reporting check above returned early unless both _client and GaltaroTenant were
			// non-null.
			var roles = await _client!.GaltaroTenant!.Role.ListAsync();
			_roleNames = roles
				.Select(r => r.Name)
				.Where(n => !string.IsNullOrWhiteSpace(n))
				.OrderBy(n => n, StringComparer.OrdinalIgnoreCase)
				.ToList();

			var map = await reporting.GetReportRoleMatrixAsync();
			_matrix = NewMap();
			// Copying each role list into a case-insensitive set makes `IsTicked` and `SetEquals`
			// ignore role-name case.
			foreach (var (reportCode, roles2) in map)
			{
				_matrix[reportCode] = new HashSet<string>(roles2, StringComparer.OrdinalIgnoreCase);
			}
			_baseline = Clone(_matrix);

			var available = await reporting.GetAvailableSubscriptionsAsync();
			_available = available;
			// The fresh catalog is now the reference for `SetSubscription`, so old decisions no
			// longer apply.
			_subDecisions.Clear();

			BuildMatrix();
			BuildAvailable();
			UpdateDirty();
		}
		catch (Exception ex)
		{
			_reports = new List<ReportCatalogItem>();
			_available = new List<ReportCatalogItem>();
			BuildMatrix();
			BuildAvailable();
			EmptyLabel.Text = "Report permissions could not be loaded.\n" + ex.Message;
			EmptyLabel.Visibility = Visibility.Visible;
		}
		finally
		{
			BusyRing.IsActive = false;
			BusyRing.Visibility = Visibility.Collapsed;
		}
	}

	/// <summary>
	/// Rebuilds `MatrixHost` from nothing: a header row, then for each group a band spanning every
	/// column, then one row per report holding the name cell and one checkbox per role. Row indexes
	/// are counted by hand, so each `RowDefinition` added must be matched by `row++`.
	/// </summary>
	private void BuildMatrix()
	{
		MatrixHost.Children.Clear();
		MatrixHost.RowDefinitions.Clear();
		MatrixHost.ColumnDefinitions.Clear();

		// With no reports or no roles the grid stays empty and `EmptyLabel` shows whatever text it
		// currently holds.
		if (_reports.Count == 0 || _roleNames.Count == 0)
		{
			EmptyLabel.Visibility = Visibility.Visible;
			return;
		}

		// Column 0 = report name, then one per role.
		MatrixHost.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(320) });
		foreach (var _ in _roleNames)
		{
			MatrixHost.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(140) });
		}

		int row = 0;
		MatrixHost.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
		AddTextBlock("Report", row, 0, FontWeights.SemiBold);
		for (int c = 0; c < _roleNames.Count; c++)
		{
			var roleName = _roleNames[c];
			var header = IsAdminRole(roleName) ? roleName + " 🔒" : roleName;
			AddTextBlock(header, row, c + 1, FontWeights.SemiBold);
		}
		row++;

		// Blank groups share one "Ungrouped" band. `GroupBy` keeps first-appearance order, so
		// bands follow the sort done in `ReloadAsync`.
		foreach (var group in _reports.GroupBy(r => string.IsNullOrWhiteSpace(r.Group) ? "Ungrouped" : r.Group))
		{
			MatrixHost.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			var band = new Border
			{
				Style = (Style)Application.Current.Resources["GaltaroGroupBandStyle"],
				Child = new TextBlock { Text = group.Key, FontWeight = FontWeights.SemiBold },
			};
			Grid.SetRow(band, row);
			Grid.SetColumn(band, 0);
			Grid.SetColumnSpan(band, _roleNames.Count + 1);
			MatrixHost.Children.Add(band);
			row++;

			foreach (var report in group)
			{
				MatrixHost.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

				// The name plus an "everyone" tag and a remove link. Everything
				// trailing, so the checkbox columns below keep their alignment.
				var nameRow = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
				nameRow.Children.Add(new TextBlock { Text = "    " + report.Name, VerticalAlignment = VerticalAlignment.Center });

				var everyoneTag = new TextBlock
				{
					Text = "everyone",
					Opacity = 0.6,
					FontStyle = Windows.UI.Text.FontStyle.Italic,
					VerticalAlignment = VerticalAlignment.Center,
					Visibility = HasRestriction(report.ReportCode) ? Visibility.Collapsed : Visibility.Visible,
				};
				nameRow.Children.Add(everyoneTag);

				// Copied per iteration so each link's handler acts on its own report.
				var unsubCode = report.ReportCode;
				var unsub = new HyperlinkButton
				{
					Content = "remove",
					Padding = new Thickness(4, 0, 4, 0),
					VerticalAlignment = VerticalAlignment.Center,
				};
				var rowText = (TextBlock)nameRow.Children[0];
				unsub.Click += (_, _) =>
				{
					// Toggle: the same link reinstates what it just removed.
					var removing = !_subDecisions.TryGetValue(unsubCode, out var wantOn) || wantOn;
					SetSubscription(unsubCode, !removing);
					rowText.TextDecorations = removing ? Windows.UI.Text.TextDecorations.Strikethrough : Windows.UI.Text.TextDecorations.None;
					rowText.Opacity = removing ? 0.5 : 1;
					unsub.Content = removing ? "undo" : "remove";
				};
				nameRow.Children.Add(unsub);

				Grid.SetRow(nameRow, row);
				Grid.SetColumn(nameRow, 0);
				MatrixHost.Children.Add(nameRow);

				for (int c = 0; c < _roleNames.Count; c++)
				{
					var roleName = _roleNames[c];
					var isAdmin = IsAdminRole(roleName);
					var cb = new CheckBox
					{
						IsChecked = isAdmin || IsTicked(report.ReportCode, roleName),
						IsEnabled = !isAdmin,
						HorizontalAlignment = HorizontalAlignment.Center,
					};
					// Handlers are attached after `IsChecked` is set, so building the grid does
					// not itself call `ToggleInMemory`.
					if (!isAdmin)
					{
						var code = report.ReportCode;
						var captured = roleName;
						var tag = everyoneTag;
						cb.Checked += (_, _) => ToggleInMemory(code, captured, true, tag);
						cb.Unchecked += (_, _) => ToggleInMemory(code, captured, false, tag);
					}
					Grid.SetRow(cb, row);
					Grid.SetColumn(cb, c + 1);
					MatrixHost.Children.Add(cb);
				}
				row++;
			}
		}
	}

	private void BuildAvailable()
	{
		AvailableList.Children.Clear();
		AvailableSection.Visibility = _available.Count == 0 ? Visibility.Collapsed : Visibility.Visible;

		foreach (var report in _available)
		{
			var cb = new CheckBox
			{
				Content = string.IsNullOrWhiteSpace(report.Group)
					? report.Name
					: report.Name + "  (" + report.Group + ")",
				IsChecked = _subDecisions.TryGetValue(report.ReportCode, out var subscribed) && subscribed,
			};
			var code = report.ReportCode;
			cb.Checked += (_, _) => SetSubscription(code, true);
			cb.Unchecked += (_, _) => SetSubscription(code, false);
			AvailableList.Children.Add(cb);
		}
	}

	/// <summary>Records a subscription decision; ticking back to the original
	/// state drops it from the change set.</summary>
	private void SetSubscription(string reportCode, bool subscribed)
	{
		// A report counts as originally subscribed when it is in the loaded catalog. For example,
		// a grid report that is removed and then reinstated matches this and drops out of
		// `_subDecisions`.
		var wasSubscribed = _reports.Any(r => string.Equals(r.ReportCode, reportCode, StringComparison.OrdinalIgnoreCase));
		if (subscribed == wasSubscribed)
		{
			_subDecisions.Remove(reportCode);
		}
		else
		{
			_subDecisions[reportCode] = subscribed;
		}
		UpdateDirty();
	}

	/// <summary>
	/// Creates the role set on demand. Unticking the last role leaves an empty set, which means
	/// everyone and shows the tag again. Ticking and then unticking a role on an unrestricted
	/// report therefore leaves the page clean, since `ChangedReportCodes` treats empty and missing
	/// alike.
	/// </summary>
	private void ToggleInMemory(string reportCode, string roleName, bool allowed, TextBlock everyoneTag)
	{
		if (!_matrix.TryGetValue(reportCode, out var set))
		{
			set = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			_matrix[reportCode] = set;
		}
		if (allowed)
		{
			set.Add(roleName);
		}
		else
		{
			set.Remove(roleName);
		}
		everyoneTag.Visibility = set.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
		UpdateDirty();
	}

	private bool HasRestriction(string reportCode) =>
		_matrix.TryGetValue(reportCode, out var set) && set.Count > 0;

	private bool IsTicked(string reportCode, string roleName) =>
		_matrix.TryGetValue(reportCode, out var set) && set.Contains(roleName);

	private static bool IsAdminRole(string roleName) =>
		string.Equals(roleName, AdminRoleName, StringComparison.OrdinalIgnoreCase);

	private void UpdateDirty()
	{
		ActionBar.IsDirty = ChangedReportCodes().Count > 0 || _subDecisions.Count > 0;
	}

	/// <summary>Report codes whose set differs from what the server has.</summary>
	private List<string> ChangedReportCodes()
	{
		var changed = new List<string>();
		// The union catches codes present in only one map, and a missing side is compared as an
		// empty set.
		var keys = _matrix.Keys.Union(_baseline.Keys, StringComparer.OrdinalIgnoreCase);
		foreach (var code in keys)
		{
			var current = _matrix.TryGetValue(code, out var a) ? a : new HashSet<string>();
			var original = _baseline.TryGetValue(code, out var b) ? b : new HashSet<string>();
			if (!current.SetEquals(original))
			{
				changed.Add(code);
			}
		}
		return changed;
	}

	private async void OnSaveRequested(object sender, EventArgs e)
	{
		var reporting = _client?.GaltaroTenant?.Reporting;
		if (reporting is null)
		{
			return;
		}

		var changed = ChangedReportCodes();
		if (changed.Count == 0 && _subDecisions.Count == 0) return;

		BusyRing.IsActive = true;
		BusyRing.Visibility = Visibility.Visible;
		try
		{
			// Subscriptions first, then permissions.
			if (_subDecisions.Count > 0)
			{
				await reporting.SaveSubscriptionsAsync(new Dictionary<string, bool>(_subDecisions));
			}
			if (changed.Count > 0)
			{
				// Each changed code carries its full current role list. An empty list is sent for
				// a code whose restrictions were all cleared.
				var payload = changed.ToDictionary(
					code => code,
					code => _matrix.TryGetValue(code, out var set) ? set.ToList() : new List<string>());
				await reporting.SaveReportRoleMatrixAsync(payload);
			}
			// Reloading replaces `_baseline` and clears decisions, so the action bar becomes clean
			// only once server state has been read back.
			await ReloadAsync();
		}
		catch (Exception ex)
		{
			// Nothing is reset here, so the unsaved edits remain.
			EmptyLabel.Text = "Saving report permissions failed.\n" + ex.Message;
			EmptyLabel.Visibility = Visibility.Visible;
		}
		finally
		{
			BusyRing.IsActive = false;
			BusyRing.Visibility = Visibility.Collapsed;
		}
	}

	private void OnCancelRequested(object sender, EventArgs e)
	{
		// Cloned again so later edits leave the baseline untouched. The rebuild also resets
		// checkbox states and any struck-through remove links.
		_matrix = Clone(_baseline);
		_subDecisions.Clear();
		BuildMatrix();
		BuildAvailable();
		UpdateDirty();
	}

	private void AddTextBlock(string text, int row, int col, Windows.UI.Text.FontWeight? fontWeight = null)
	{
		var tb = new TextBlock { Text = text, VerticalAlignment = VerticalAlignment.Center };
		if (fontWeight.HasValue)
		{
			tb.FontWeight = fontWeight.Value;
		}
		Grid.SetRow(tb, row);
		Grid.SetColumn(tb, col);
		MatrixHost.Children.Add(tb);
	}

	/// <summary>
	/// Case-insensitive keys make report codes that differ only in case share one entry.
	/// </summary>
	private static Dictionary<string, HashSet<string>> NewMap() =>
		new(StringComparer.OrdinalIgnoreCase);

	private static Dictionary<string, HashSet<string>> Clone(Dictionary<string, HashSet<string>> source) =>
		source.ToDictionary(kvp => kvp.Key, kvp => new HashSet<string>(kvp.Value, StringComparer.OrdinalIgnoreCase), StringComparer.OrdinalIgnoreCase);
}
