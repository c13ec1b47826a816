/*
 * Maintains system settings in a master-detail screen. One side holds a grouped, filterable list
 * of setting definitions. The other holds one editor row per scope for the selected setting:
 * tenant-wide, each company, and each existing user override. Group and search changes reload the
 * catalog through _model, and selecting a setting fetches its values and rebuilds the ScopeEditor
 * rows. Save sends changed and cleared rows in one request, then reloads. Unsaved changes are
 * found by comparing a signature string over all editors with the one captured just after the rows
 * were built, while _isRendering and _suppressSelectionChanged keep programmatic UI updates from
 * counting as edits or selections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Companies;
using Galtaro.Data.Dto.Settings;
using Galtaro.Data.Dto.Settings.Enums;
using Galtaro.Data.Dto.Settings.Requests;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Settings
{
	public sealed partial class SystemSettingsControl : UserControl, IClosableControl
	{
		private SystemSettingsModel _model;
		private SettingDefinitionDto _selected;
		private SettingScopeValuesDto _values;
		/// <summary>
		/// Set while BuildScopePanels creates rows, so control events raised during construction
		/// don't mark the screen dirty.
		/// </summary>
		private bool _isRendering;
		private CancellationTokenSource _searchCts;
		/// <summary>
		/// Set while the list's items or selection are changed from code, so
		/// SettingList_SelectionChanged ignores those events.
		/// </summary>
		private bool _suppressSelectionChanged;
		private List<SettingDefinitionDto> _catalog = new List<SettingDefinitionDto>();
		private List<CompanyMaintenanceListDto> _companies = new List<CompanyMaintenanceListDto>();
		/// <summary>
		/// One editor per visible scope row, in display order; CaptureSignature depends on that
		/// order staying the same between the baseline and later checks.
		/// </summary>
		private readonly List<ScopeEditor> _editors = new List<ScopeEditor>();
		/// <summary>
		/// Signature of all editors taken right after the last load; UpdateDirty compares against
		/// it.
		/// </summary>
		private string _baseline = string.Empty;

		public event EventHandler CloseRequested;

		public SystemSettingsControl()
		{
			InitializeComponent();
			Loaded += OnLoaded;
		}

		private async Task LoadGroupsAsync()
		{
			if (_model is null)
			{
				return;
			}
			try
			{
				// The company list is loaded here once and reused by every BuildScopePanels call
				// for the per-company section.
				var types = await _model.GetSettingTypesAsync();
				_companies = await _model.ListCompaniesAsync();
				// The synthetic entry with Id 0 means no group filter; LoadCatalogAsync turns 0
				// into a null group id.
				var groups = new List<SettingTypeDto> { new SettingTypeDto { Id = 0, Name = "All groups" } };
				groups.AddRange(types);
				GroupCombo.ItemsSource = groups;
				// Setting the index raises GroupCombo_SelectionChanged, which performs the first
				// catalog load.
				GroupCombo.SelectedIndex = 0;
			}
			catch (Exception ex)
			{
				ShowError("Couldn't load setting groups.", ex);
			}
		}

		private async Task LoadCatalogAsync()
		{
			if (_model is null)
			{
				return;
			}
			ListBusyRing.IsActive = true;
			EmptyListText.Visibility = Visibility.Collapsed;
			try
			{
				var groupId = (GroupCombo.SelectedItem as SettingTypeDto)?.Id ?? 0;
				var search = SearchBox.Text?.Trim();
				_catalog = await _model.GetCatalogAsync(
					groupId != 0 ? groupId : (int?)null,
					string.IsNullOrWhiteSpace(search) ? null : search);
				// Replacing ItemsSource resets the list selection; without the flag that reset
				// would reach SettingList_SelectionChanged and clear the detail pane.
				_suppressSelectionChanged = true;
				try
				{
					SettingList.ItemsSource = BuildGroupedRows(_catalog);
					// The refreshed catalog holds new instances, so the current setting is matched
					// by Id and the fresh instance takes its place in _selected.
					var current = _selected is null ? null : _catalog.FirstOrDefault(c => c.Id == _selected.Id);
					if (current is not null)
					{
						_selected = current;
						SettingList.SelectedItem = current;
					}
				}
				finally
				{
					_suppressSelectionChanged = false;
				}
				EmptyListText.Visibility = _catalog.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
				// If the selected setting was filtered out of the new catalog, the detail pane is
				// emptied instead of showing an item the list no longer contains.
				if (_selected is not null && !_catalog.Any(c => c.Id == _selected.Id))
				{
					ClearDetail();
				}
			}
			catch (Exception ex)
			{
				ShowError("Couldn't load the setting catalog.", ex);
			}
			finally
			{
				ListBusyRing.IsActive = false;
			}
		}

		/// <summary>
		/// Flattens the catalog into header and item rows for the list. For example, two "Sales"
		/// items and one with a blank type name give: header Sales (2), both Sales items sorted by
		/// display name, header Ungrouped (1), then that item.
		/// </summary>
		private List<object> BuildGroupedRows(List<SettingDefinitionDto> catalog)
		{
			var rows = new List<object>();
			var groups = catalog
				.GroupBy(d => string.IsNullOrWhiteSpace(d.SettingTypeName) ? "Ungrouped" : d.SettingTypeName)
				.OrderBy(g => g.Key, StringComparer.CurrentCultureIgnoreCase);
			foreach (var group in groups)
			{
				var items = group.OrderBy(d => d.DisplayName, StringComparer.CurrentCultureIgnoreCase).ToList();
				rows.Add(new SettingGroupHeader(group.Key, items.Count));
				rows.AddRange(items);
			}
			return rows;
		}

		private async Task LoadSelectedAsync()
		{
			if (_model is null || _selected is null)
			{
				return;
			}
			DetailBusyRing.IsActive = true;
			MasterDetail.SetBusy(true);
			try
			{
				// The values come back together for every scope, and BuildScopePanels picks out
				// the part each section needs.
				_values = await _model.GetValuesAsync(_selected.Id, 0);
				RenderHeader(_selected);
				BuildScopePanels(_selected, _values);
				// The baseline has to be taken after the rows exist, because it is built from the
				// editors; any edit after this point changes the signature.
				_baseline = CaptureSignature();
				ActionBar.IsDirty = false;
			}
			catch (Exception ex)
			{
				ShowError("Couldn't load values for '" + _selected.DisplayName + "'.", ex);
			}
			finally
			{
				DetailBusyRing.IsActive = false;
				MasterDetail.SetBusy(false);
			}
		}

		private void RenderHeader(SettingDefinitionDto def)
		{
			DetailTitle.Text = def.DisplayName;
			DetailKey.Text = $"{def.Name}  ·  {def.Scope}  ·  {def.Editor.EditorType}  ·  {def.Source} catalog";
			DetailDescription.Text = def.Description ?? string.Empty;
			DetailDescription.Visibility = string.IsNullOrWhiteSpace(def.Description) ? Visibility.Collapsed : Visibility.Visible;
			// Read-only takes precedence over sensitive, so only one message shows in the bar.
			if (!def.IsEditable)
			{
				ReadOnlyBar.Title = "Read-only";
				ReadOnlyBar.Message = def.ReadOnlyReason ?? "This setting can't be edited here.";
				ReadOnlyBar.IsOpen = true;
				return;
			}
			if (def.IsSensitive)
			{
				ReadOnlyBar.Title = "Sensitive";
				ReadOnlyBar.Message = "The stored value is never sent to the app. Leave a field blank to keep its current value, or use Clear to remove it.";
				ReadOnlyBar.IsOpen = true;
				return;
			}
			ReadOnlyBar.IsOpen = false;
		}

		private void BuildScopePanels(SettingDefinitionDto def, SettingScopeValuesDto values)
		{
			_isRendering = true;
			try
			{
				ScopeHost.Children.Clear();
				_editors.Clear();

				// Scope is a flags value, so a setting can show any mix of the three sections.
				if (def.Scope.HasFlag(SettingScopeEnum.Environment))
				{
					var tenant = NewSection("Tenant-wide", "Applies to everyone unless a company or user override exists below.");
					tenant.Children.Add(NewScopeRow(def, null, 0, 0, values.Environment));
					ScopeHost.Children.Add(tenant);
				}

				if (def.Scope.HasFlag(SettingScopeEnum.Company))
				{
					var companies = NewSection("Per company", "Overrides the tenant-wide value for that company. Clear a row to fall back.");
					if (_companies.Count == 0)
					{
						companies.Children.Add(NewNote("No companies are available for this tenant."));
					}
					else
					{
						// Every company gets a row even without a stored override; a missing entry
						// yields an editor with HadValue false and a disabled Clear button.
						foreach (var company in _companies.OrderBy(c => c.ShortName, StringComparer.CurrentCultureIgnoreCase))
						{
							var entry = values.Companies.FirstOrDefault(c => c.CompanyId == company.Id);
							companies.Children.Add(NewScopeRow(def, company.ShortName, company.Id, 0, entry));
						}
					}
					ScopeHost.Children.Add(companies);
				}

				if (def.Scope.HasFlag(SettingScopeEnum.User))
				{
					var users = NewSection("Per user", "Existing user overrides. Clear a row to fall back to the company or tenant value.");
					if (values.Users.Count == 0)
					{
						users.Children.Add(NewNote("No user has overridden this setting."));
					}
					else
					{
						// Unlike companies, only users that already have an override appear here,
						// so no new user override can be added from this screen.
						foreach (var entry in values.Users)
						{
							// A missing user id becomes 0, the same value tenant and company rows
							// use for the user part.
							users.Children.Add(NewScopeRow(def, entry.ScopeTargetName, 0, entry.UserId ?? 0, entry));
						}
					}
					ScopeHost.Children.Add(users);
				}
			}
			finally
			{
				_isRendering = false;
			}
		}

		private StackPanel NewSection(string title, string subtitle)
		{
			return new StackPanel
			{
				Spacing = 8,
				Children =
				{
					new TextBlock
					{
						Text = title,
						Style = (Style)Application.Current.Resources["GaltaroSectionHeaderTextStyle"],
					},
					new TextBlock
					{
						Text = subtitle,
						Style = (Style)Application.Current.Resources["GaltaroCaptionTextStyle"],
						TextWrapping = TextWrapping.Wrap,
					},
				},
			};
		}

		private TextBlock NewNote(string text)
		{
			return new TextBlock
			{
				Text = text,
				Style = (Style)Application.Current.Resources["GaltaroSubtleTextStyle"],
				TextWrapping = TextWrapping.Wrap,
			};
		}

		/// <summary>
		/// Builds one row of caption, editor and Clear button, and registers its ScopeEditor in
		/// _editors. Tenant rows pass 0 and 0, company rows pass the company id and 0, and user
		/// rows pass 0 and the user id.
		/// </summary>
		private FrameworkElement NewScopeRow(SettingDefinitionDto def, string label, int companyId, int userId, SettingValueEntryDto entry)
		{
			var row = new Grid { ColumnSpacing = 8, Margin = new Thickness(0, 0, 0, 4) };
			row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(160) });
			row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

			var caption = new TextBlock
			{
				Text = label ?? "Value",
				Style = (Style)Application.Current.Resources["GaltaroFieldLabelStyle"],
				VerticalAlignment = VerticalAlignment.Center,
				TextTrimming = TextTrimming.CharacterEllipsis,
			};
			Grid.SetColumn(caption, 0);
			row.Children.Add(caption);

			var editor = new ScopeEditor(def, companyId, userId, entry);
			var control = editor.Build(OnEditorChanged);
			Grid.SetColumn(control, 1);
			row.Children.Add(control);

			var clear = new Button
			{
				Content = "Clear",
				VerticalAlignment = VerticalAlignment.Center,
				IsEnabled = def.IsEditable && entry is not null,
			};
			clear.Click += (_, _) =>
			{
				// MarkCleared disables the editor and notifies the screen itself; the button is
				// then disabled, so a row can only be cleared once until the next reload.
				editor.MarkCleared();
				clear.IsEnabled = false;
				UpdateDirty();
			};
			ToolTipService.SetToolTip(clear, "Remove this value so the setting falls back to the wider scope.");
			Grid.SetColumn(clear, 2);
			row.Children.Add(clear);

			_editors.Add(editor);
			return row;
		}

		private void OnEditorChanged()
		{
			// Events raised while rows are being built are ignored here.
			if (_isRendering)
			{
				return;
			}
			UpdateDirty();
		}

		private void UpdateDirty()
		{
			ActionBar.IsDirty = CaptureSignature() != _baseline;
		}

		private string CaptureSignature()
		{
			// Joins the editors' signatures with the ASCII unit separator. For example, an
			// untouched tenant row next to company 12 set to "5" gives "0:0:<untouched>", the
			// separator, then "12:0:5".
			return string.Join("\u001F", _editors.Select(e => e.Signature()));
		}

		private async void GroupCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (_model is null)
			{
				return;
			}
			await LoadCatalogAsync();
		}

		private async void SearchBox_TextChanged(object sender, TextChangedEventArgs e)
		{
			if (_model is null)
			{
				return;
			}
			// Debounces typing: each keystroke cancels the previous wait, so the catalog loads
			// only after 300 ms without further input.
			_searchCts?.Cancel();
			var cts = new CancellationTokenSource();
			_searchCts = cts;
			try
			{
				await Task.Delay(300, cts.Token);
			}
			catch (TaskCanceledException)
			{
				return;
			}
			// Rechecked after the delay, in case a newer keystroke cancelled this source after the
			// wait had already finished.
			if (!cts.IsCancellationRequested)
			{
				await LoadCatalogAsync();
			}
		}

		private async void SettingList_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (_suppressSelectionChanged)
			{
				return;
			}
			// Group headers can't be selected; the previous setting is selected again, or nothing
			// if there was none.
			if (SettingList.SelectedItem is SettingGroupHeader)
			{
				_suppressSelectionChanged = true;
				SettingList.SelectedItem = _selected;
				_suppressSelectionChanged = false;
				return;
			}
			if (SettingList.SelectedItem is not SettingDefinitionDto def)
			{
				ClearDetail();
				return;
			}
			// The prompt appears only when moving to a different setting with unsaved edits;
			// reselecting the same setting just reloads it.
			if (ActionBar.IsDirty && _selected is not null && _selected.Id != def.Id)
			{
				if (!await ConfirmDiscardAsync())
				{
					// The handler is detached while the old item is restored, so restoring the
					// selection doesn't start this handler again and ask again.
					SettingList.SelectionChanged -= SettingList_SelectionChanged;
					SettingList.SelectedItem = _selected;
					SettingList.SelectionChanged += SettingList_SelectionChanged;
					return;
				}
			}
			_selected = def;
			MasterDetail.ShowDetail(true);
			await LoadSelectedAsync();
		}

		private async void ActionBar_SaveRequested(object sender, EventArgs e)
		{
			if (_model is null || _selected is null)
			{
				return;
			}
			var request = new SaveSettingValuesRequestDto { SettingId = _selected.Id };
			foreach (var editor in _editors)
			{
				// A cleared row is sent only if it had a stored value; clearing a row that was
				// already empty adds nothing to the request.
				if (editor.IsCleared)
				{
					if (editor.HadValue)
					{
						request.Cleared.Add(new SaveSettingValueRequestDto
						{
							SettingId = _selected.Id,
							CompanyId = editor.CompanyId,
							UserId = editor.UserId,
						});
					}
				}
				else if (editor.HasChanged)
				{
					request.Values.Add(new SaveSettingValueRequestDto
					{
						SettingId = _selected.Id,
						CompanyId = editor.CompanyId,
						UserId = editor.UserId,
						Value = editor.CurrentValue(),
					});
				}
			}
			// Nothing to send, for example when edits were typed and then undone, or a sensitive
			// field was left blank; the dirty flag is reset without calling the model.
			if (request.Values.Count == 0 && request.Cleared.Count == 0)
			{
				ActionBar.IsDirty = false;
				return;
			}
			DetailBusyRing.IsActive = true;
			try
			{
				await _model.SaveValuesAsync(request);
				ErrorBar.IsOpen = false;
				// Reloading rebuilds editors and baseline from the server, so the screen shows
				// what was actually stored.
				await LoadSelectedAsync();
			}
			catch (Exception ex)
			{
				ShowError("Couldn't save '" + _selected.DisplayName + "'.", ex);
			}
			finally
			{
				DetailBusyRing.IsActive = false;
			}
		}

		private async void ActionBar_CancelRequested(object sender, EventArgs e)
		{
			// Discarding is done by reloading the selected setting, which rebuilds every editor
			// from stored values and resets the dirty flag.
			await LoadSelectedAsync();
		}

		private async Task<bool> ConfirmDiscardAsync()
		{
			var dialog = new ContentDialog
			{
				Title = "Discard changes?",
				Content = "This setting has unsaved changes. Moving to another setting will discard them.",
				PrimaryButtonText = "Discard",
				CloseButtonText = "Stay here",
				DefaultButton = ContentDialogButton.Close,
				XamlRoot = XamlRoot,
			};
			ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
			return await dialog.ShowAsync() == ContentDialogResult.Primary;
		}

		private void ClearDetail()
		{
			_selected = null;
			_values = null;
			_editors.Clear();
			ScopeHost.Children.Clear();
			DetailTitle.Text = string.Empty;
			DetailKey.Text = string.Empty;
			DetailDescription.Visibility = Visibility.Collapsed;
			ReadOnlyBar.IsOpen = false;
			ActionBar.IsDirty = false;
			_baseline = string.Empty;
			MasterDetail.ShowDetail(false);
		}

		private void ShowError(string message, Exception ex)
		{
			ErrorBar.Title = message;
			// The exception's own message becomes the detail text under the title.
			ErrorBar.Message = ex.Message;
			ErrorBar.IsOpen = true;
		}

		/// <summary>
		/// Marker row type placed between settings in the list; CountLabel shows a count of 3 as
		/// "(3)".
		/// </summary>
		public sealed class SettingGroupHeader
		{
			public SettingGroupHeader(string name, int count)
			{
				Name = name;
				Count = count;
			}
			public string Name {get;}
			public int Count {get;}
			public string CountLabel => $"({Count})";
		}
		/// <summary>
		/// Holds one scope row's stored value and its editor control, and works out whether the
		/// operator changed or cleared it. CompanyId and UserId are passed back in the save request
		/// unchanged, and _touched records whether any control event or Clear reached the wrapper
		/// made in Build.
		/// </summary>
		private sealed class ScopeEditor
		{
			private readonly global::Galtaro.Data.Dto.Settings.SettingDefinitionDto _def;
			private readonly string _original;
			private global::Microsoft.UI.Xaml.Controls.Control _control;
			private System.Action _onChanged;
			private bool _touched;
			public ScopeEditor(global::Galtaro.Data.Dto.Settings.SettingDefinitionDto def, int companyId, int userId, global::Galtaro.Data.Dto.Settings.SettingValueEntryDto entry)
			{
				_def = def;
				CompanyId = companyId;
				UserId = userId;
				// HadValue comes from the entry's flag and not from the value text, and is false
				// when there is no entry.
				HadValue = entry?.HasValue ?? false;
				_original = entry?.Value;
			}
			public int CompanyId {get;}
			public int UserId {get;}
			public bool HadValue {get;}
			/// <summary>True when the operator asked for the row to be removed.</summary>
			public bool IsCleared {get;private set;}
			public void MarkCleared()
			{
				IsCleared = true;
				if (_control is not null)
				{
					_control.IsEnabled = false;
				}
				_onChanged?.Invoke();
			}
			/// <summary>
			/// Renders an editor matching <see cref="global::Galtaro.Data.Dto.Settings.SettingDefinitionDto.Editor"/>,
			/// preloaded with the stored value.
			/// </summary>
			public global::Microsoft.UI.Xaml.Controls.Control Build(System.Action onChanged)
			{
				// Every control handler goes through this wrapper, so _touched is set before the
				// screen is notified. Reassigning the parameter makes the Build* methods attach
				// the wrapper and not the raw callback. MarkCleared also marks the row touched. The
				// wrapper calls the screen's callback kept in notify: calling the reassigned
				// parameter would call the wrapper itself.
				var notify = onChanged;
				_onChanged = () =>
				{
					_touched = true;
					notify();
				};
				onChanged = _onChanged;
				// Editor types without a case here fall back to a plain text box.
				global::Microsoft.UI.Xaml.Controls.Control control = _def.Editor.EditorType switch
				{
					global::Galtaro.Data.Dto.Settings.Enums.SettingEditorTypeEnum.CheckBox => BuildCheckBox(onChanged),
					global::Galtaro.Data.Dto.Settings.Enums.SettingEditorTypeEnum.SpinEdit => BuildNumber(onChanged),
					global::Galtaro.Data.Dto.Settings.Enums.SettingEditorTypeEnum.Date => BuildDate(onChanged),
					global::Galtaro.Data.Dto.Settings.Enums.SettingEditorTypeEnum.Lookup => BuildCombo(onChanged),
					_ => BuildText(onChanged),
				};
				_control = control;
				// Non-editable settings still show their value, but in a disabled control.
				_control.IsEnabled = _def.IsEditable;
				return control;
			}
			private global::Microsoft.UI.Xaml.Controls.Control BuildCheckBox(System.Action onChanged)
			{
				var box = new global::Microsoft.UI.Xaml.Controls.CheckBox
				{
					// Three-state lets a missing or unparsable stored value show as indeterminate,
					// which CurrentValue maps back to null.
					IsThreeState = true,
					IsChecked = bool.TryParse(_original, out var v) ? (bool?)v : null,
					MinWidth = 0,
				};
				box.Checked += (_, _) => onChanged();
				box.Unchecked += (_, _) => onChanged();
				box.Indeterminate += (_, _) => onChanged();
				return box;
			}
			private global::Microsoft.UI.Xaml.Controls.Control BuildText(System.Action onChanged)
			{
				var box = new global::Microsoft.UI.Xaml.Controls.TextBox
				{
					Text = _original ?? string.Empty,
					Style = (global::Microsoft.UI.Xaml.Style)global::Microsoft.UI.Xaml.Application.Current.Resources["GaltaroFieldTextBoxStyle"],
					PlaceholderText = _def.IsSensitive && HadValue ? "(unchanged)" : string.Empty,
				};
				if (_def.Editor.MaxLength > 0)
				{
					// The outer check already ensures a positive MaxLength, so the fallback to 0
					// is never used.
					box.MaxLength = _def.Editor.MaxLength ?? 0;
				}
				// The box raises TextChanged for the loaded text too, after the rows are built; only a
				// change away from it is an edit.
				box.TextChanged += (_, _) => { if (_touched || box.Text != (_original ?? string.Empty)) onChanged(); };
				return box;
			}
			private global::Microsoft.UI.Xaml.Controls.Control BuildNumber(System.Action onChanged)
			{
				var box = new global::Microsoft.UI.Xaml.Controls.NumberBox
				{
					SpinButtonPlacementMode = global::Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode.Compact,
					Value = double.TryParse(_original, System.Globalization.NumberStyles.Any,
						System.Globalization.CultureInfo.InvariantCulture, out var v) ? v : double.NaN,
				};
				if (_def.Editor.MinValue is { } min)
				{
					box.Minimum = (double)min;
				}
				if (_def.Editor.MaxValue is { } max)
				{
					box.Maximum = (double)max;
				}
				box.ValueChanged += (_, _) => onChanged();
				return box;
			}
			private global::Microsoft.UI.Xaml.Controls.Control BuildDate(System.Action onChanged)
			{
				var picker = new global::Microsoft.UI.Xaml.Controls.DatePicker
				{
					HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Stretch,
				};
				// An unparsable stored date leaves the picker's own default date in place.
				if (System.DateTimeOffset.TryParse(_original, out var d))
				{
					picker.Date = d;
				}
				picker.DateChanged += (sender, args) => onChanged();
				return picker;
			}
			private global::Microsoft.UI.Xaml.Controls.Control BuildCombo(System.Action onChanged)
			{
				var box = new global::Microsoft.UI.Xaml.Controls.ComboBox
				{
					HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Stretch,
					Style = (global::Microsoft.UI.Xaml.Style)global::Microsoft.UI.Xaml.Application.Current.Resources["GaltaroFieldComboBoxStyle"],
					DisplayMemberPath = nameof(global::Galtaro.Data.Dto.Settings.SettingOptionDto.Name),
					ItemsSource = _def.Editor.Options,
				};
				// The stored value is matched to an option ignoring case, but CurrentValue returns
				// the option's own Value, so an edit can change only the case of the saved text.
				if (_def.Editor.Options.FirstOrDefault(o =>
					string.Equals(o.Value, _original, System.StringComparison.OrdinalIgnoreCase)) is { } current)
				{
					box.SelectedItem = current;
				}
				box.SelectionChanged += (_, _) => onChanged();
				return box;
			}
			/// <summary>The raw value the operator left in the editor.</summary>
			public string CurrentValue()
			{
				// The returned text is what Save sends. Empty text and an empty number box give
				// null. Numbers use the invariant culture, so a stored "42.0" comes back as "42".
				// Dates use the round-trip "O" format.
				return _control switch
				{
					global::Microsoft.UI.Xaml.Controls.TextBox text => string.IsNullOrEmpty(text.Text) ? null : text.Text,
					global::Microsoft.UI.Xaml.Controls.NumberBox number => double.IsNaN(number.Value)
						? null
						: number.Value.ToString(System.Globalization.CultureInfo.InvariantCulture),
					global::Microsoft.UI.Xaml.Controls.CheckBox check => check.IsChecked switch
					{
						true => "True",
						false => "False",
						_ => null,
					},
					global::Microsoft.UI.Xaml.Controls.DatePicker date => date.Date.ToString("O", System.Globalization.CultureInfo.InvariantCulture),
					global::Microsoft.UI.Xaml.Controls.ComboBox combo => (combo.SelectedItem as global::Galtaro.Data.Dto.Settings.SettingOptionDto)?.Value,
					_ => null,
				};
			}
			/// <summary>True when the operator changed the value from what was loaded.</summary>
			public bool HasChanged
			{
				get
				{
					// Rows no handler or Clear has touched count as unchanged, even if their
					// control shows a value different from the stored text.
					if (!_touched)
					{
						return false;
					}
					var current = CurrentValue();
					// Sensitive values can't be round-tripped, so an empty box means "keep as is".
					if (_def.IsSensitive && string.IsNullOrEmpty(current))
					{
						return false;
					}
					// The comparison is ordinal, so a value that only formats differently counts
					// as changed. For example, a touched number row loaded from "42.0" yields "42"
					// and is saved.
					return !string.Equals(current, _original, System.StringComparison.Ordinal);
				}
			}
			public string Signature()
			{
				// Untouched rows share a fixed marker instead of their current value, so loading a
				// row never changes the signature; only touching or clearing it does.
				var current = IsCleared ? "<cleared>" : _touched ? CurrentValue() : "<untouched>";
				return $"{CompanyId}:{UserId}:{current}";
			}
		}
	}
}
