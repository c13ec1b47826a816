/*
 * Builds capability editors at runtime, saves or reloads them, and runs the dialog that onboards
 * Global users into the tenant. BuildPayloadJson reads the field/control pairs in _fieldControls
 * and turns them into the JSON payload that SaveRequested sends whenever the descriptor has a
 * provider; otherwise the raw PayloadEditor text is sent instead. ResetEditorUi and ClearDetail
 * put the editor state back to empty, and CancelRequested reloads the selected capability. During
 * onboarding the dialog opens right away with a spinner, and candidates are loaded while it is
 * open. A deferred primary-button handler then runs the onboarding. After the dialog closes, the
 * user list is refreshed and a per-user summary is shown.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto.Capabilities;
using Galtaro.Data.Dto.TenantAdmin;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Models.Shared;
using Galtaro.Shell.Presentation.Maintenance.Security.Users;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Shell.Services.CustomControl;

namespace TenantAdmin.Presentation.TenantInfo
{
    public sealed partial class TenantInfoControl : UserControl, IClosableControl
    {
        #region dynamic field builders

        /// <summary>
        /// Wires the control's change event to OnPayloadFieldChanged. Any other control type,
        /// including ChipPickerControl, gets no hook here; multi-select edits reach the payload
        /// through the picker's SaveAsync instead. Calling this twice on the same control
        /// subscribes the handler twice.
        /// </summary>
        private void HookFieldControl(FrameworkElement control)
        {
            switch (control)
            {
                case PasswordBox pb:
                    pb.PasswordChanged += OnPayloadFieldChanged;
                    break;
                case ComboBox cb:
                    cb.SelectionChanged += OnPayloadFieldChanged;
                    break;
                case TextBox tb:
                    tb.TextChanged += OnPayloadFieldChanged;
                    break;
            }
        }

        /// <summary>Builds a password box with an eye toggle so secrets are revealable on demand.</summary>
        private static Grid BuildSecretBox(string? current, out PasswordBox box)
        {
            // The right padding of 44 leaves room for the 32-wide toggle plus its 4 margin, so
            // typed characters do not run under the eye button.
            box = new PasswordBox
            {
                Password = current ?? string.Empty,
                PasswordRevealMode = PasswordRevealMode.Hidden,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                Padding = new Thickness(10, 5, 44, 5)
            };
            var icon = new SymbolIcon(Symbol.View);
            var toggle = new ToggleButton
            {
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Center,
                Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent),
                BorderThickness = new Thickness(0),
                Padding = new Thickness(6),
                Margin = new Thickness(0, 0, 4, 0),
                Width = 32,
                Height = 32,
                Content = icon
            };
            // Out parameters cannot be captured by lambdas, so the box is copied to a local for
            // the toggle handlers.
            var pwBox = box;
            toggle.Checked += (_, _) => { pwBox.PasswordRevealMode = PasswordRevealMode.Visible; icon.Symbol = Symbol.Clear; };
            toggle.Unchecked += (_, _) => { pwBox.PasswordRevealMode = PasswordRevealMode.Hidden; icon.Symbol = Symbol.View; };

            // Both children sit in the grid's single cell. The toggle's right alignment overlays
            // it on the box's edge, and adding it second puts it above the box so it receives
            // clicks.
            var grid = new Grid();
            grid.Children.Add(box);
            grid.Children.Add(toggle);
            return grid;
        }

        /// <summary>Chip-picker for Multi fields: the field's options rendered as chips, with the current values selected.
        /// Saving stores the picked chips on the picker and marks the payload dirty via <see cref="MarkPayloadDirty"/>.</summary>
        private ChipPickerControl BuildMultiSelect(CapabilityFieldDescriptorDto field)
        {
            // Option Ids that do not parse as integers become ChipId 0 (e.g. "abc" → 0).
            // IsSelected compares the original string Id against the field's CurrentValues.
            var picker = new ChipPickerControl
            {
                Title = string.IsNullOrEmpty(field.Label) ? field.Key : field.Label,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                Items = field.Options
                    .Select(o => new ChipVM
                    {
                        ChipId = int.TryParse(o.Id, out var n) ? n : 0,
                        Name = o.Name,
                        IsSelected = field.CurrentValues.Contains(o.Id)
                    })
                    .ToList()
            };
            // BuildPayloadJson reads the selected chips from picker.Items, so storing the returned
            // list here is what carries the user's picks into the payload. The task completes
            // synchronously.
            picker.SaveAsync = items =>
            {
                picker.Items = items;
                MarkPayloadDirty();
                return ValueTask.CompletedTask;
            };
            return picker;
        }

        /// <summary>
        /// For a ComboBox the value is the selected option's Id, and it is empty when nothing is
        /// selected or the item is not an option DTO. Unknown control types yield an empty string,
        /// which BuildPayloadJson then leaves out.
        /// </summary>
        private static string ReadFieldValue(FrameworkElement control) => control switch
        {
            PasswordBox pb => pb.Password,
            ComboBox cb => (cb.SelectedItem as CapabilityFieldOptionDto)?.Id ?? string.Empty,
            TextBox tb => tb.Text,
            _ => string.Empty
        };

        /// <summary>
        /// The discriminator is written first, but only when the descriptor has a non-empty key;
        /// its value is the current variant key, or "" if none is set. For example, discriminator
        /// "mode" with variant "a" and one text field "x" holding "1" gives {"mode":"a","x":"1"}.
        /// </summary>
        private string BuildPayloadJson()
        {
            var obj = new JsonObject();
            if (_editorDescriptor?.DiscriminatorKey is { Length: > 0 } d)
                obj[d] = _currentVariantKey ?? string.Empty;
            foreach (var (field, control) in _fieldControls)
            {
                // Multi-select fields are always written, even as an empty array, and hold numeric
                // ChipIds. Other fields are omitted when their value is empty, so a cleared text
                // box drops its key rather than sending "".
                if (field.Type == CapabilityFieldType.MultiSelect)
                {
                    var arr = new JsonArray();
                    if (control is ChipPickerControl picker && picker.Items is { } items)
                        foreach (var chip in items.Where(c => c.IsSelected))
                            arr.Add(chip.ChipId);
                    obj[field.Key] = arr;
                    continue;
                }
                var value = ReadFieldValue(control);
                if (!string.IsNullOrEmpty(value))
                    obj[field.Key] = value;
            }
            return obj.ToJsonString();
        }
        #endregion

        #region detail load/save

        /// <summary>
        /// Clears the editor widgets, the field map, the variant state and the baseline, and sets
        /// the action bar clean. The selected capability and descriptor are left alone; ClearDetail
        /// resets those as well.
        /// </summary>
        private void ResetEditorUi()
        {
            PayloadError.Text = string.Empty;
            PayloadError.Visibility = Visibility.Collapsed;
            PayloadEditor.Text = string.Empty;
            PayloadEditor.Visibility = Visibility.Collapsed;
            DescriptorEditorHost.Children.Clear();
            DescriptorEditorHost.Visibility = Visibility.Collapsed;
            _fieldControls.Clear();
            _variantFieldsHost = null;
            _currentVariantKey = null;
            _payloadBaseline = string.Empty;
            CapabilityActionBar.IsDirty = false;
        }

        /// <summary>
        /// Drops the selection and descriptor, resets the editor, then collapses the detail pane.
        /// </summary>
        private void ClearDetail()
        {
            _selectedCapability = null;
            _editorDescriptor = null;
            CapabilityHeader.Text = string.Empty;
            ResetEditorUi();
            CapabilitiesMasterDetail.ShowDetail(false);
        }

        private void CapabilityActionBar_CancelRequested(object? sender, EventArgs e)
        {
            // Discard edits by reloading the selected capability's editor.
            if (_selectedCapability is null) return;
            // The returned task is discarded, so this handler returns before the reload finishes.
            _ = LoadCapabilityEditorAsync(_selectedCapability.CapabilityEnum);
        }

        private async void CapabilityActionBar_SaveRequested(object? sender, EventArgs e)
        {
            // Nothing is saved without both a TenantInfoViewModel data context and a selected
            // capability.
            if (DataContext is not TenantInfoViewModel vm || _selectedCapability is null) return;
            PayloadError.Text = string.Empty;
            PayloadError.Visibility = Visibility.Collapsed;
            try
            {
                CapabilitiesMasterDetail.SetBusy(true);
                // When the descriptor is null or has no provider, the raw JSON text typed in
                // PayloadEditor is sent as-is.
                var payloadJson = _editorDescriptor?.HasProvider == true ? BuildPayloadJson() : PayloadEditor.Text;
                await vm.Model.SetCapabilityAsync(_selectedCapability.CapabilityEnum, payloadJson);
                // Rebinding only runs after the save succeeds. A failure in either call is shown
                // in PayloadError, and the finally block clears the busy state on both paths.
                await RebindCapabilitiesAsync(vm);
            }
            catch (Exception ex)
            {
                PayloadError.Text = ex.Message;
                PayloadError.Visibility = Visibility.Visible;
            }
            finally
            {
                CapabilitiesMasterDetail.SetBusy(false);
            }
        }
        #endregion

        #region user onboarding

        private async void AddUserButton_Click(object sender, RoutedEventArgs e)
        {
            if (DataContext is not TenantInfoViewModel vm) return;

            // One handler owns the dialog lifecycle: primary click → deferral → spinner → onboard → outcome content. Picking starts
            // only after the candidate query returns, when the busy content is replaced by the picker.
            var dialog = new ContentDialog
            {
                Title = "Onboard from Global",
                Content = BuildBusyPanel("Loading Global users…"),
                PrimaryButtonText = "Onboard",
                CloseButtonText = "Cancel",
                DefaultButton = ContentDialogButton.Primary,
                IsPrimaryButtonEnabled = false,
                XamlRoot = XamlRoot
            };
            ContentDialogStyleHelper.ApplyDefaultStyle(dialog);

            // This state is shared between the primary-click handler and the code after the dialog
            // closes. pickerList is set once the picker is built, while outcome and submitted are
            // set only by a finished onboarding.
            ListView? pickerList = null;
            OnboardUsersResultDto? outcome = null;
            List<GlobalUserCandidateDto>? submitted = null;

            dialog.PrimaryButtonClick += async (_, args) =>
            {
                var p = pickerList;
                // Before candidates load there is no list, so the click is cancelled and the
                // dialog stays open.
                if (p is null) { args.Cancel = true; return; }

                var selected = p.SelectedItems.OfType<OnboardCandidateRow>().Select(r => r.Candidate).ToList();
                // An empty selection keeps the dialog open rather than closing it with nothing
                // done.
                if (selected.Count == 0) { args.Cancel = true; return; }

                // The deferral keeps the dialog open while OnboardAsync is awaited. Completing it
                // in finally lets the dialog close even if building the outcome throws.
                var deferral = args.GetDeferral();
                try
                {
                    dialog.IsPrimaryButtonEnabled = false;
                    dialog.IsSecondaryButtonEnabled = false;
                    dialog.Content = BuildBusyPanel($"Onboarding {selected.Count} user(s)…");

                    try
                    {
                        outcome = await vm.Model.OnboardAsync(selected.Select(i => i.Id).ToList());
                    }
                    catch (Exception ex)
                    {
                        // A call failure becomes one result item per submitted user, each carrying
                        // the exception message as its warning, so the summary still lists
                        // everyone.
                        outcome = new OnboardUsersResultDto
                        {
                            Items = selected.Select(o => new OnboardUserResultItemDto
                            {
                                GlobalUserId = o.Id,
                                Warning = ex.Message
                            }).ToList()
                        };
                    }

                    submitted = selected;
                }
                finally
                {
                    deferral.Complete();
                }
            };

            // Showing starts before candidates are fetched so the spinner is visible during the
            // load; the task is awaited later.
            var dialogTask = dialog.ShowAsync().AsTask();

            try
            {
                var candidates = await vm.Model.GetCandidatesAsync();
                if (candidates.Count == 0)
                {
                    // The dialog is hidden before a second dialog is shown for the empty case.
                    dialog.Hide();
                    await ShowOutcomeAsync(true, "No candidates", "No Global users are tied to this environment.");
                    return;
                }

                var rows = candidates.Select(c => new OnboardCandidateRow(c)).ToList();
                dialog.Content = BuildPickerPanel(rows, out pickerList);
                dialog.IsPrimaryButtonEnabled = true;
            }
            catch (Exception loadEx)
            {
                // On a load failure the Onboard button stays disabled, leaving Cancel as the only
                // way out.
                dialog.Content = new TextBlock { Text = "Failed to load candidates: " + loadEx.Message, TextWrapping = TextWrapping.Wrap };
            }

            var result = await dialogTask;
            // The summary runs only when the dialog closed via Onboard and the handler recorded
            // both the outcome and the submitted list.
            if (result != ContentDialogResult.Primary || outcome is null || submitted is null) return;

            // Refresh the embedded grid before showing the summary, so the new tenant users are present behind the result.
            try { await EmbeddedUsersControl.RefreshListAsync(); } catch { /* list refresh is best-effort */ }

            var successCount = outcome.Items.Count(i => i.Success);
            // Every item not marked Success counts as a failure, including the synthesized items
            // from a failed call.
            var failCount = outcome.Items.Count - successCount;

            var sb = new StringBuilder();
            sb.AppendLine($"{successCount} of {outcome.Items.Count} user(s) onboarded successfully.");
            foreach (var item in outcome.Items)
            {
                // Results are matched to the submitted candidates by Global user id; an unmatched
                // id is shown as "user {id}".
                var source = submitted.FirstOrDefault(x => x.Id == item.GlobalUserId);
                var displayName = source is not null ? DisplayNameFor(source) : $"user {item.GlobalUserId}";
                if (item.Success)
                {
                    var bits = new List<string>();
                    if (item.TenantUserCreated) bits.Add("created");
                    if (item.RolesAdded.Count > 0) bits.Add("+roles [" + string.Join(", ", item.RolesAdded) + "]");
                    if (item.RolesRemoved.Count > 0) bits.Add("-roles [" + string.Join(", ", item.RolesRemoved) + "]");
                    if (item.RolesCreated.Count > 0) bits.Add("new tenant roles [" + string.Join(", ", item.RolesCreated) + "]");
                    // For example, a newly created user who gained roles A and B shows as
                    // "created; +roles [A, B]". With no changes it shows "already in sync".
                    sb.AppendLine($"✓ {displayName}: {(bits.Count == 0 ? "already in sync" : string.Join("; ", bits))}");
                }
                else
                {
                    sb.AppendLine($"✗ {displayName}: {item.Warning}");
                }
            }

            // The success flag and the "Onboarded" title apply only when every item succeeded.
            await ShowOutcomeAsync(
                failCount == 0,
                failCount == 0 ? "Onboarded" : "Onboarding partial",
                sb.ToString());
        }

        /// <summary>
        /// The progress bar starts collapsed; only the ring and the message are visible.
        /// </summary>
        private static StackPanel BuildBusyPanel(string message) => new()
        {
            Spacing = 12,
            Padding = new Thickness(40),
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            MinWidth = 360,
            Children =
            {
                new ProgressRing { IsActive = true, Width = 32, Height = 32, HorizontalAlignment = HorizontalAlignment.Center },
                new TextBlock { Text = message, HorizontalAlignment = HorizontalAlignment.Center, TextWrapping = TextWrapping.Wrap },
                new ProgressBar { Minimum = 0, Maximum = 1, Width = 320, HorizontalAlignment = HorizontalAlignment.Center, Visibility = Visibility.Collapsed }
            }
        };

        private StackPanel BuildPickerPanel(List<OnboardCandidateRow> rows, out ListView listView)
        {
            // visible is the collection the list binds to, while rows keeps the full unfiltered
            // set in its original order.
            var visible = new ObservableCollection<OnboardCandidateRow>(rows);

            var filter = new TextBox
            {
                PlaceholderText = "Filter by name, email, or group…"
            };

            var list = new ListView
            {
                ItemsSource = visible,
                ItemTemplate = (DataTemplate)Resources["CandidatePickerTemplate"],
                ItemContainerStyle = (Style)Resources["OnboardCandidateItemStyle"],
                SelectionMode = ListViewSelectionMode.Multiple,
                MaxHeight = 400
            };
            listView = list;

            ScrollViewer.SetVerticalScrollBarVisibility(listView, ScrollBarVisibility.Auto);

            // Removing a row from visible also drops it from SelectedItems, so this set remembers
            // picks that the filter has hidden.
            var pickedRows = new HashSet<OnboardCandidateRow>();

            filter.TextChanged += (_, _) =>
            {
                var q = (filter.Text ?? string.Empty).Trim();
                // Rows currently visible are first forgotten and then re-added only if still
                // selected, so unticking a visible row forgets it while hidden picks are kept. For
                // example, pick A, filter A out, then clear the filter: A stays in the set and is
                // re-selected below.
                pickedRows.ExceptWith(visible);
                pickedRows.UnionWith(list.SelectedItems.OfType<OnboardCandidateRow>());
                var selectedIds = pickedRows;

                // The visible list is rebuilt from rows in their original order.
                visible.Clear();
                foreach (var r in rows.Where(r => MatchesFilter(r, q)))
                    visible.Add(r);

                // Re-select the rows that survived the filter (e.g. user types, then clears the search — their picks should still register).
                foreach (var r in visible)
                    if (selectedIds.Contains(r) && !list.SelectedItems.Contains(r))
                        list.SelectedItems.Add(r);
            };

            var instructions = new TextBlock
            {
                Text = "Pick the Global users to bring into Uno. New users get a tenant Entity + User row (no password — first login fires the password-setup email). Existing users have their roles re-synced from Global Groups.",
                TextWrapping = TextWrapping.Wrap
            };

            return new StackPanel
            {
                Spacing = 8,
                Children =
                {
                    instructions,
                    filter,
                    listView
                }
            };
        }

        /// <summary>
        /// An empty query matches everything. Otherwise the query must be a case-insensitive
        /// substring of a name field, the email, the tenant file-as, or any Global group name. The
        /// caller trims the query.
        /// </summary>
        private static bool MatchesFilter(OnboardCandidateRow r, string q)
        {
            if (string.IsNullOrEmpty(q)) return true;
            bool contains(string? s) => !string.IsNullOrEmpty(s) && s.Contains(q, StringComparison.OrdinalIgnoreCase);
            return contains(r.DisplayName)
                || contains(r.Candidate.Email)
                || contains(r.Candidate.Name)
                || contains(r.Candidate.FirstName)
                || contains(r.Candidate.LastName)
                || contains(r.Candidate.TenantFileAs)
                || r.Candidate.GlobalGroupNames.Any(contains);
        }

        /// <summary>
        /// Prefers "First Last" with empty parts skipped, so first "Ann" with no last name gives
        /// "Ann". Next comes Name, but only if it differs from Email ignoring case; otherwise the
        /// result is Email.
        /// </summary>
        private static string DisplayNameFor(GlobalUserCandidateDto c)
        {
            var first = (c.FirstName ?? string.Empty).Trim();
            var last = (c.LastName ?? string.Empty).Trim();
            var combined = string.Join(" ", new[] { first, last }.Where(s => s.Length > 0));
            if (!string.IsNullOrWhiteSpace(combined)) return combined;
            if (!string.IsNullOrWhiteSpace(c.Name) && !string.Equals(c.Name, c.Email, StringComparison.OrdinalIgnoreCase))
                return c.Name;
            return c.Email;
        }
        #endregion
    }
}
