/*
 * Handles the scheduler's adornment toolbar buttons, its confirmation dialogs and copying an event
 * into new time slots. An adornment button carries a template id in its Id. The selected
 * appointments are split into those that already carry that template and those that don't, and the
 * split picks whether the dialog offers to assign or to remove. On confirmation, all selected ids
 * go to the shared _store in one toggle call. The confirm helpers return true only for the primary
 * button. Copying goes through CopyEventDialog, then the scheduler service; the returned copies
 * are upserted into _store before a delta sync is queued, and any failure triggers a store refresh
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Uno.Extensions.Reactive;
using Galtaro.Components.Scheduler.Controls;
using Galtaro.Components.Scheduler.Models;
using Galtaro.Data.Dto.Scheduler;

namespace Galtaro.Shell.Presentation.Scheduler;

public sealed partial class NativeSchedulerControl
{
    /// <summary>
    /// Nothing happens unless a store exists and the button id is AdornPrefix followed by an
    /// integer, which is parsed from the remainder as the template id.
    /// </summary>
    private async ValueTask OnToolbarButtonClickAsync(SchedulerToolbarButton button)
    {
        if (_store != null
            && button.Id?.StartsWith(AdornPrefix, StringComparison.Ordinal) == true
            && int.TryParse(button.Id.AsSpan(AdornPrefix.Length), out var templateId))
        {
            // Only appointments whose Id is a boxed int take part; any others in the selection are
            // ignored.
            var selected = NativeScheduler.SelectedAppointments?
                               .Where(a => a.Id is int)
                               .ToList();
            if (selected != null && selected.Count > 0)
            {
                // When no loaded template matches the id, the dialog text falls back to the
                // generic name "adornment".
                var template = _adornmentTemplates.FirstOrDefault(t => t.Id == templateId);
                var adornName = template?.Name ?? "adornment";

                var alreadyHave = new List<string>();
                var willGet = new List<string>();
                foreach (var a in selected)
                {
                    var id = (int)a.Id!;
                    var title = string.IsNullOrWhiteSpace(a.Subject) ? $"Event {id}" : a.Subject!;
                    // An event counts as already having the adornment only if the store holds its
                    // DTO and one of that DTO's adornments uses this template; an event missing
                    // from the store lands in willGet.
                    var hasIt = _store.Find(id) is { } dto
                                 && dto.Adornments.Any(ad => ad.EventAdornmentTemplateId == templateId);
                    (hasIt ? alreadyHave : willGet).Add(title);
                }

                // Removal is offered only when every selected event already has it. With a mix,
                // such as 2 having it and 3 lacking it, the dialog offers to assign to the 3 and
                // lists the 2 separately.
                var removing = willGet.Count == 0;
                var sb = new System.Text.StringBuilder();
                if (removing)
                {
                    sb.AppendLine($"Remove '{adornName}' from these {alreadyHave.Count} event(s)?");
                    sb.AppendLine();
                    foreach (var t in alreadyHave) sb.AppendLine($"• {t}");
                }
                else
                {
                    sb.AppendLine($"Assign '{adornName}' to these {willGet.Count} event(s)?");
                    sb.AppendLine();
                    foreach (var t in willGet) sb.AppendLine($"• {t}");
                    if (alreadyHave.Count > 0)
                    {
                        sb.AppendLine();
                        sb.AppendLine("These already have it:");
                        foreach (var t in alreadyHave) sb.AppendLine($"• {t}");
                    }
                }

                var dialog = new ContentDialog
                {
                    Title = removing ? "Remove adornment?" : "Assign adornment?",
                    Content = new ScrollViewer
                    {
                        MaxHeight = 360,
                        Content = new TextBlock
                        {
                            Text = sb.ToString().TrimEnd(),
                            TextWrapping = TextWrapping.Wrap
                        }
                    },
                    PrimaryButtonText = removing ? "Remove" : "Assign",
                    CloseButtonText = "Cancel",
                    DefaultButton = ContentDialogButton.Primary,
                    XamlRoot = XamlRoot
                };
                Galtaro.Shell.Helpers.ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
                if (await dialog.ShowAsync() == ContentDialogResult.Primary)
                {
                    // Distinct keeps duplicate ids from being sent twice. Ids that already have
                    // the adornment are included too, and ToggleAdornmentAsync decides the
                    // per-event outcome.
                    var ids = selected
                        .Select(a => (int)a.Id!)
                        .Distinct()
                        .ToArray();
                    await _store.ToggleAdornmentAsync(templateId, ids);
                }
            }
        }
    }

    /// <summary>
    /// Cancel or dismissing the dialog yields false, so callers proceed only on Save.
    /// </summary>
    private async Task<bool> ConfirmEventChangeAsync(string message)
    {
        var dlg = new ContentDialog
        {
            Title = "Confirm change",
            Content = message,
            PrimaryButtonText = "Save",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = XamlRoot
        };
        Galtaro.Shell.Helpers.ContentDialogStyleHelper.ApplyDefaultStyle(dlg);
        return await dlg.ShowAsync() == ContentDialogResult.Primary;
    }

    private async Task<bool> ConfirmDeleteAppointmentsAsync(IReadOnlyList<AppointmentModel> appts)
    {
        var count = appts.Count;
        // A single appointment with a subject is quoted by name, and one without a subject gets
        // generic text; any other count uses the plural form with the number.
        var body = count == 1
            ? (string.IsNullOrWhiteSpace(appts[0].Subject) ? "Delete this appointment?" : $"Delete “{appts[0].Subject}”?")
            : $"Delete {count} appointments?";
        var dlg = new ContentDialog
        {
            Title = count == 1 ? "Delete appointment?" : "Delete appointments?",
            Content = new TextBlock { Text = body, TextWrapping = TextWrapping.Wrap },
            PrimaryButtonText = "Delete",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot
        };
        Galtaro.Shell.Helpers.ContentDialogStyleHelper.ApplyDefaultStyle(dlg);
        return await dlg.ShowAsync() == ContentDialogResult.Primary;
    }

    private async Task ContextCopyFromFlyoutAsync(AppointmentModel appt)
    {
        // Copying needs a store, a non-null Scheduler service and a positive integer event id;
        // otherwise the call does nothing.
        if (_store != null
            && Scheduler is { } sa
            && appt.Id is int eventId
            && eventId > 0)
        {
            var dlg = new CopyEventDialog();
            dlg.XamlRoot = XamlRoot;

            // The description comes from the DTO in Tag and is null when Tag holds anything else.
            var currentDescription = (appt.Tag as SchedulerAppointmentDto)?.Description;
            dlg.LoadSource(appt, currentDescription);

            var result = await dlg.ShowAsync();
            // A cancelled dialog or an empty slot list skips the copy entirely.
            if (result == ContentDialogResult.Primary && dlg.Slots.Count > 0)
            {
                try
                {
                    var copies = await sa.CopyAppointmentsAsync(eventId, dlg.Slots);
                    if (copies != null)
                    {
                        foreach (var c in copies)
                        {
                            // Upserting each returned copy makes the new events visible locally
                            // before the delta sync runs.
                            _store!.Upsert(c);
                        }
                    }

                    QueueDeltaSync();
                }
                catch (Exception ex)
                {
                    _ = ex;
                    // Any failure is swallowed and the store is refreshed to resynchronise;
                    // QueueDeltaSync is skipped in that case.
                    await _store!.RefreshAsync();
                }
            }
        }
    }
}
