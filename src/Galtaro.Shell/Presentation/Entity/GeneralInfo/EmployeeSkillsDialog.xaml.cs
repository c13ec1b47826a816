/*
 * Lets a user choose which skills an employee holds, with an optional expiry date per skill, and
 * saves the choice. ShowAsync loads the skill catalogue and the employee's current skills, opens
 * the dialog, and after a primary-button result sends the ticked rows to the server and returns
 * the list that call gives back. A load or save error shows a message dialog and yields null.
 * Inside the dialog, each skill is a SkillRow bound to the list. The checkbox and date handlers
 * edit rows and compare a signature string with the one taken at construction, so the save button
 * is enabled only when something differs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Maintenance;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo
{
    /// <summary>Lets the client pick the skills a tech holds, and (optionally) when
    ///   each certification runs out.</summary>
    public sealed partial class EmployeeSkillsDialog : ContentDialog
    {
        private readonly List<SkillRow> _rows = new();
        private readonly string _baseline;

        private EmployeeSkillsDialog(List<SkillDto> skills, List<EntitySkillDto> held)
        {
            InitializeComponent();
            ContentDialogStyleHelper.ApplyDefaultStyle(this);

            // ToDictionary throws if held lists the same SkillId twice; duplicates are not merged.
            var heldById = held.ToDictionary(h => h.SkillId);

            // Active skills are listed, and an inactive one stays tickable as
            // long as it's already held, so a reassignment can never drop it and
            // a deactivation doesn't silently strip people.
            foreach (var skill in skills.Where(s => s.IsActive || heldById.ContainsKey(s.Id)))
            {
                EntitySkillDto existing;
                // A skill the employee lacks leaves existing null, which gives an unticked row
                // with no expiry and no level.
                heldById.TryGetValue(skill.Id, out existing);

                _rows.Add(new SkillRow
                {
                    Id = skill.Id,
                    Name = skill.IsActive ? skill.Name : $"{skill.Name} (inactive)",
                    Description = skill.Description,
                    IsSelected = existing != null,
                    ExpiresOn = existing?.ExpiresOn is DateOnly d
                        ? new DateTimeOffset(d.ToDateTime(TimeOnly.MinValue))
                        : (DateTimeOffset?)null,
                    Level = existing?.Level
                });
            }

            if (_rows.Count == 0)
            {
                IntroText.Text = "No skills yet. Add them under Maintenance > Scheduling Lists > Skills.";
            }

            SkillsList.ItemsSource = _rows;
            // The baseline is taken only after every row is built, so a dialog opened without
            // changes starts with saving disabled.
            _baseline = Signature();
            UpdateDirty();
        }

        /// <summary>
        /// Level is copied from the held record and nothing here edits it, so Selected sends it
        /// back unchanged.
        /// </summary>
        private sealed class SkillRow
        {
            public required int Id { get; init; }
            public required string Name { get; init; }
            public string Description { get; init; }
            public Visibility DescriptionVisibility =>
                string.IsNullOrWhiteSpace(Description) ? Visibility.Collapsed : Visibility.Visible;
            public string ExpiresName => Name + " expires";
            public bool IsSelected { get; set; }
            public DateTimeOffset? ExpiresOn { get; set; }
            public int? Level { get; init; }
        }

        /// <summary>
        /// Keeps only the calendar date of the picker value and drops the time and offset, matching
        /// the midnight value the constructor builds from a DateOnly.
        /// </summary>
        private static DateOnly? ToDate(DateTimeOffset? value) =>
            value.HasValue ? DateOnly.FromDateTime(value.Value.Date) : null;

        /// <summary>
        /// Only ticked rows count, in list order, joined with "|". For example, skills 4 and 9
        /// ticked with no expiry give "4:|9:", because a null date formats as empty. Level is not
        /// part of the key.
        /// </summary>
        private string Signature()
        {
            return string.Join("|", _rows.Where(r => r.IsSelected).Select(r =>
                $"{r.Id}:{ToDate(r.ExpiresOn):yyyy-MM-dd}"));
        }

        private void UpdateDirty()
        {
            // Ticking and then unticking the same box restores the baseline string and disables
            // saving again.
            IsPrimaryButtonEnabled = Signature() != _baseline;
        }

        private void OnToggled(object sender, RoutedEventArgs e)
        {
            if (sender is not CheckBox box || box.DataContext is not SkillRow row)
                return;

            // IsChecked can be null on a three-state box, and only true counts as selected.
            row.IsSelected = box.IsChecked == true;
            // The expiry only means something on an assigned skill.
            if (box.Parent is Grid grid &&
                grid.Children.OfType<CalendarDatePicker>().FirstOrDefault() is { } picker)
            {
                // The picker is found as the first CalendarDatePicker beside the checkbox in the
                // same Grid. An unticked row keeps its date, but Selected ignores it.
                picker.IsEnabled = row.IsSelected;
            }
            UpdateDirty();
        }

        private void OnExpiresChanged(CalendarDatePicker sender, CalendarDatePickerDateChangedEventArgs args)
        {
            if (sender.DataContext is not SkillRow row)
                return;
            // A cleared picker gives a null Date, which removes the expiry from the signature and
            // from the saved DTO.
            row.ExpiresOn = sender.Date;
            UpdateDirty();
        }

        /// <summary>
        /// Builds one DTO for each ticked row. Unticked rows are simply left out of the list sent
        /// for saving.
        /// </summary>
        private List<EntitySkillDto> Selected()
        {
            return _rows.Where(r => r.IsSelected)
                        .Select(r => new EntitySkillDto
                        {
                            SkillId = r.Id,
                            ExpiresOn = ToDate(r.ExpiresOn),
                            Level = r.Level
                        })
                        .ToList();
        }

        /// <summary>
        /// Loads the catalogue and this employee's skills, shows the picker, and
        /// (when the user saves) writes the result back.
        ///
        /// Returns the saved skills so the caller's displayed record can refresh
        /// from what the server actually stored. Null when the dialog was cancelled or
        /// the load/save failed.
        /// </summary>
        public static async Task<List<EntitySkillDto>> ShowAsync(XamlRoot xamlRoot, int entityId)
        {
            var client = ServiceLocator.GetRequiredService<IGaltaroClient>();
            List<SkillDto> skills;
            List<EntitySkillDto> held;
            try
            {
                skills = await client.GaltaroTenant.LookupAdmin.ListSkillsAsync();
                held = await client.GaltaroTenant.LookupAdmin.ListEntitySkillsAsync(entityId);
            }
            catch (Exception ex)
            {
                await ShowMessageAsync(xamlRoot, "Couldn't load skills", ex.Message);
                return null;
            }

            var dialog = new EmployeeSkillsDialog(skills, held) { XamlRoot = xamlRoot };
            // Any result other than Primary, such as the close button, returns null without
            // calling the server.
            if (await dialog.ShowAsync() != ContentDialogResult.Primary)
                return null;

            try
            {
                // The closed dialog's rows remain readable here, so Selected reflects the user's
                // final edits.
                return await client.GaltaroTenant.LookupAdmin.AssignEntitySkillsAsync(new EntitySkillAssignmentDto
                {
                    EntityId = entityId,
                    Skills = dialog.Selected()
                });
            }
            catch (Exception ex)
            {
                await ShowMessageAsync(xamlRoot, "Save failed", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Shows a single OK dialog on the caller's XamlRoot and waits until it is dismissed.
        /// </summary>
        private static async Task ShowMessageAsync(XamlRoot xamlRoot, string title, string message)
        {
            var dialog = new ContentDialog
            {
                Title = title,
                Content = message,
                CloseButtonText = "OK",
                XamlRoot = xamlRoot
            };
            ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
            await dialog.ShowAsync();
        }
    }
}
