using Microsoft.Extensions.Logging;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Core;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Components.Scheduler.Contracts;
using Galtaro.Components.Scheduler.Models;
using Galtaro.Components.Scheduler.Rendering;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Shell.Services.Scheduler;
using Galtaro.Shell.Services.Scheduler.Optimizer;
using AppointmentDetailModel = Galtaro.Components.Scheduler.Models.AppointmentDetail;
using ResourceModel = Galtaro.Components.Scheduler.Models.ResourceModel;

namespace Galtaro.Shell.Presentation.Scheduler.Optimizer;

/// <summary>
/// The slot picker's find-and-book loop: the openings a search returned are listed and offered on the calendar
/// as ghost appointments, and a double-click books a slot through <see cref="IOptimizerSlotService.BookAsync"/>;
/// <see cref="SearchAsync"/> refreshes after a booking.
///   The ghost overlay is a translucent block with a small <b>+</b> in its center and the drive minutes in the
///   corners (see <see cref="RenderGhost"/>).
/// </summary>
public sealed partial class SlotPickerControl : UserControl
{
    /// <summary>Show a computed result on the timeline: the matching schedulers, the day's existing appointments, and the offered slots as ghosts.</summary>
    private void Show(OptimizerSlotResponseDto result, ResultContext context)
    {
        Result = result;
        _resultContext = context;
        // Fresh day cache for this result; per-day fetches happen as days are shown.
        _dayAppointments.Clear();
        _dayFetches.Clear();
        // Only the tech calendars that actually have offered slots.
        var slotTechs = result.Slots.Select(s => s.ResourceId).ToHashSet();
        // The scheduler's columns are limited to techs with at least one offered slot, so an empty
        // result shows no columns.
        Scheduler.SchedulerResources = _calendarResources.Where(r => slotTechs.Contains(r.Id)).Select(SchedulerModelMapper.ToResourceModel).ToList();
        _map.SetResult(result, context.CalendarId);
        RefreshAppointments();

        // Rows are ordered by Rank, so index 0 below is the best-ranked slot; selecting it drives
        // SetSelectedSlot through SlotList_SelectionChanged.
        var rows = result.Slots.OrderBy(s => s.Rank).Select(s => new SlotRow(s)).ToList();
        SlotList.ItemsSource = rows;
        LookFurtherButton.IsEnabled = true;
        ShowResultStatus(result);
        if (rows.Count > 0)
        {
            SlotList.SelectedIndex = 0;
        }
        else
        {
            // With no rows, SelectionChanged may not fire, so the previous selection is cleared
            // directly to keep the map and listeners from pointing at a slot that is gone.
            SetSelectedSlot(null);
        }
        // Fire-and-forget: EnsureDayAsync catches and logs its own failures, and the overlay
        // refreshes when the day arrives.
        _ = EnsureDayAsync(DateOnly.FromDateTime(Scheduler.SelectedDate.Date));
    }

    /// <summary>Re-derives the overlay from <see cref="_dayAppointments"/> and the offered slots (runs after each result flip or day load).</summary>
    private void RefreshAppointments()
    {
        var result = Result;
        if (result == null) return;
        var slotTechs = result.Slots.Select(s => s.ResourceId).ToHashSet();
        // Dedup (day fetches can overlap) and drop the appointments the offered slots replace.
        var replaced = result.Slots.SelectMany(s => s.OpenSlotEventIds).ToHashSet();
        // Only appointments on a tech that has an offered slot are kept, matching the filtered
        // SchedulerResources; GroupBy/First keeps one copy per id when two day loads return the
        // same appointment.
        var appts = _dayAppointments
            .Values.SelectMany(d => d)
            .Where(a => a.ResourceIds.Any(slotTechs.Contains) && !replaced.Contains(a.Id))
            .GroupBy(a => a.Id)
            .Select(g => g.First())
            .Select(SchedulerModelMapper.ToAppointmentModel)
            .Concat(result.Slots.Select(ToGhost))
            .ToList();
        Scheduler.Appointments = appts;
    }

    /// <summary>Loads one calendar day's appointments into the scheduler, once per day; stale results after a booking are dropped via <see cref="_searchVersion"/>.</summary>
    private async Task EnsureDayAsync(DateOnly day)
    {
        // _dayFetches.Add doubles as the once-per-day guard: a day already requested (or in
        // flight) returns here, so concurrent calls for the same day fetch only once.
        if (_client == null || Result == null || !_dayFetches.Add(day)) return;

        var version = _searchVersion;
        try
        {
            var start = day.ToDateTime(TimeOnly.MinValue);
            var appointments = await _client.GaltaroTenant.Scheduler.GetAppointmentsAsync(start, start.AddDays(1))
                               ?? new List<SchedulerAppointmentDto>();
            // Version check after the await: if a booking or new search bumped _searchVersion
            // while this fetch was out, its appointments belong to an old result and must not be
            // merged into the new day cache.
            if (version != _searchVersion) return; // a booking/search happened meanwhile
            _dayAppointments[day] = appointments;
            RefreshAppointments();
        }
        catch (Exception ex)
        {
            // Removing the day undoes the guard taken on entry; without it a failed day would
            // never be fetched again for this result.
            _dayFetches.Remove(day); // allow a retry when the scheduler comes back to this day
            _logger?.LogWarning(ex, "Slot picker: couldn't load the appointments for {Day}.", day);
        }
    }

    // ---------- status + ghosts ----------

    private void ShowResultStatus(OptimizerSlotResponseDto result)
    {
        var notes = new List<string>();
        if (result.Slots.Count == 0)
        {
            notes.Add(result.Message ?? $"No openings through {result.SearchedThrough:ddd M/d}. Try Look further or another filter.");
        }

        if (result.RoutingDegraded)
        {
            notes.Add("Drive times are straight-line estimates (route lookup failed).");
        }

        if (result.UnlocatedResourceIds.Count > 0)
        {
            // Name falls back to FileAs when blank; ids with no matching calendar resource are
            // left out of the list.
            var names = _calendarResources.Where(r => result.UnlocatedResourceIds.Contains(r.Id)).Select(r => string.IsNullOrWhiteSpace(r.Name) ? r.FileAs : r.Name);
            notes.Add($"Left out (no map location for their start or end address): {string.Join(", ", names)}.");
        }

        // _keepStatus is set by BookAsync just before its refresh search; it is consumed here
        // once, so only the first result after a booking appends to the confirmation instead of
        // replacing it.
        if (_keepStatus)
        {
            // A booking confirmation: don't clobber it, just add any notes to it.
            _keepStatus = false;
            if (notes.Count > 0)
            {
                StatusBar.Message = StatusBar.Message + " " + string.Join(" ", notes);
            }
            return;
        }

        if (notes.Count == 0)
        {
            StatusBar.IsOpen = false;
        }
        else
        {
            // An empty result is informational even when routing or location notes are added; a
            // non-empty result only reaches here with notes, so it is a warning.
            ShowStatus(result.Slots.Count == 0 ? InfoBarSeverity.Informational : InfoBarSeverity.Warning,
                result.Slots.Count == 0 ? "No openings" : "Heads up", string.Join(" ", notes));
        }
    }

    private void ShowStatus(InfoBarSeverity severity, string title, string message)
    {
        StatusBar.Severity = severity;
        StatusBar.Title = title;
        StatusBar.Message = message;
        StatusBar.IsOpen = true;
    }

    // ---------- ghost appointments ----------

    /// <summary>The offered slot as a synthetic <see cref="AppointmentModel"/> (Tag = the slot, read back by the double-click and selection handlers).</summary>
    private AppointmentModel ToGhost(OptimizerSlotDto s) => new()
    {
        Id = $"slot:{s.ResourceId}:{s.Start:O}",
        Subject = $"+ {s.ResourceName}",
        Start = s.Start,
        End = s.End,
        ResourceIds = new List<object> { s.ResourceId },
        BackColor = Color.FromArgb(64, GhostGreen.R, GhostGreen.G, GhostGreen.B),
        BarColor = GhostGreen,
        Details = new List<AppointmentDetailModel>
        {
            new("Opening", $"#{s.Rank} · {s.Band}"),
            new("Drive", $"{s.DriveBeforeMinutes} min before, {s.DriveAfterMinutes} after"),
            new("Adds", $"{s.AddedDriveMinutes} min, {s.AddedMiles:0.#} mi"),
        },
        Tag = s,
    };

    /// <summary>
    /// The ghost overlay: a translucent ghost-green block with a centered + ball and four corner chips (drive
    /// before, drive after, added drive, rank). The chips show only when they fit around the +, either in rows
    /// above and below it or in columns beside it.
    /// </summary>
    private FrameworkElement RenderGhost(AppointmentContext ctx)
    {
        // Only ghosts carry an OptimizerSlotDto in Tag; for any other appointment null is
        // returned.
        if (ctx.Appointment.Tag is not OptimizerSlotDto slot)
        {
            return null;
        }
        // The centered +: a ball the ghost green with a white cross.
        Border plusBall = new()
        {
            Width = PlusSize, Height = PlusSize, CornerRadius = new CornerRadius(PlusSize / 2),
            Background = new SolidColorBrush(GhostGreen),
            HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center,
            Child = new FontIcon
            {
                FontFamily = (FontFamily)Application.Current.Resources["SymbolThemeFontFamily"], Glyph = "\uE710",
                FontSize = 12, Foreground = new SolidColorBrush(Colors.White),
            },
        };
        // The corners: drive before and after on top, the rank and the added drive (the ranking's number, bold) below.
        Border topLeft = Corner($"\u21A6{slot.DriveBeforeMinutes}", $"Drive before: {slot.DriveBeforeMinutes} min from the previous stop", HorizontalAlignment.Left, VerticalAlignment.Top);
        Border topRight = Corner($"\u21A4{slot.DriveAfterMinutes}", $"Drive after: {slot.DriveAfterMinutes} min to the next stop", HorizontalAlignment.Right, VerticalAlignment.Top);
        Border bottomRight = Corner($"+{slot.AddedDriveMinutes}", $"Added drive: {slot.AddedDriveMinutes} min ({slot.AddedMiles:0.#} mi), the ranking", HorizontalAlignment.Right, VerticalAlignment.Bottom, bold: true);
        Border bottomLeft = Corner($"#{slot.Rank}", $"Rank {slot.Rank} of this search · {slot.Band}", HorizontalAlignment.Left, VerticalAlignment.Bottom);
        var corners = new[] { topLeft, topRight, bottomLeft, bottomRight };

        Grid inner = new()
        {
            Background = new SolidColorBrush(Color.FromArgb(0x33, GhostGreen.R, GhostGreen.G, GhostGreen.B)),
            BorderBrush = new SolidColorBrush(GhostGreen),
            BorderThickness = new Thickness(CornerInset),
            CornerRadius = new CornerRadius(ctx.CornerRadius),
        };
        inner.Children.Add(plusBall);
        foreach (var c in corners)
        {
            inner.Children.Add(c);
        }

        // The chips show only where they fit: in rows above and below the +, or in columns beside it.
        inner.SizeChanged += (_, e) =>
        {
            foreach (var c in corners)
            {
                // Chips are measured at infinite size to get their natural width and height
                // regardless of the space the grid gives them.
                c.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            }
            var width = e.NewSize.Width;
            var height = e.NewSize.Height;
            var chipHeight = corners.Max(c => c.DesiredSize.Height);
            var topWidth = topLeft.DesiredSize.Width + topRight.DesiredSize.Width;
            var bottomWidth = bottomLeft.DesiredSize.Width + bottomRight.DesiredSize.Width;
            // Stacked layout: a chip row above and below the + needs height for two chips plus
            // PlusSize, and each row's two chips side by side must fit the width. For example
            // chips 14 high and PlusSize 20 need a height of 48.
            bool stacked = 2 * chipHeight + PlusSize <= height && topWidth <= width && bottomWidth <= width;
            // Beside layout: the two chip rows need only 2 * chipHeight of height, but the widest
            // left chip, the + and the widest right chip must fit across.
            bool beside = 2 * chipHeight <= height
                          && Math.Max(topLeft.DesiredSize.Width, bottomLeft.DesiredSize.Width) + PlusSize + Math.Max(topRight.DesiredSize.Width, bottomRight.DesiredSize.Width) <= width;
            // All four chips show or hide together, so a ghost never shows only part of its drive
            // figures.
            var visibility = stacked || beside ? Visibility.Visible : Visibility.Collapsed;
            foreach (var c in corners)
            {
                c.Visibility = visibility;
            }
        };

        var description = $"{slot.ResourceName} {slot.Start:ddd M/d h:mm tt}, rank {slot.Rank}, {slot.DriveBeforeMinutes} min drive before, {slot.DriveAfterMinutes} min after, " +
                          $"adds {slot.AddedDriveMinutes} min; double-click to book";
        // The same text is the automation name and the tooltip; the AutomationId follows the rank,
        // so it is unique within one search.
        AutomationProperties.SetName(inner, description);
        AutomationProperties.SetAutomationId(inner, $"SlotGhost_{slot.Rank}");
        ToolTipService.SetToolTip(inner, description);
        return inner;
    }

    /// <summary>
    /// A corner chip: a small white pill with a ghost-green border; its tooltip doubles as its automation name.
    /// </summary>
    private static Border Corner(string text, string tooltip, HorizontalAlignment h, VerticalAlignment v, bool bold = false)
    {
        Border corner = new()
        {
            Background = new SolidColorBrush(Colors.White),
            BorderBrush = new SolidColorBrush(GhostGreen),
            BorderThickness = new Thickness(1),
            CornerRadius = new CornerRadius(3),
            Padding = new Thickness(1, 0, 1, 0),
            Margin = new Thickness(CornerInset),
            HorizontalAlignment = h, VerticalAlignment = v,
            Child = new TextBlock { Text = text, FontSize = 9, FontWeight = bold ? FontWeights.Bold : FontWeights.Normal, Foreground = new SolidColorBrush(Color.FromArgb(255,16,36,18)) },
        };
        ToolTipService.SetToolTip(corner, tooltip);
        AutomationProperties.SetName(corner, tooltip);
        return corner;
    }

    // ---------- double-click to book ----------

    private void SlotList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        var slot = (SlotList.SelectedItem as SlotRow)?.Slot;
        SetSelectedSlot(slot);
        if (slot != null)
        {
            Scheduler.ScrollToTime(slot.Start, slot.ResourceId);
        }
    }

    private void SetSelectedSlot(OptimizerSlotDto slot)
    {
        // Reference comparison: setting the same slot again neither re-notifies listeners nor
        // touches the map.
        if (SelectedSlot == slot)
        {
            return;
        }
        SelectedSlot = slot;
        _map.SelectedSlotKey = slot?.SlotKey();
        SelectedSlotChanged?.Invoke(this, slot);
    }

    /// <summary>Selects (and scrolls to) the list row for the slot with the given key; no-op if no such row.</summary>
    private void SelectSlot(OptimizerSlotKey key)
    {
        if (SlotList.ItemsSource is not IEnumerable<SlotRow> rows)
        {
            return;
        }
        // Matched by SlotKey rather than reference, so a ghost's Tag finds its row even if it is a
        // different instance.
        var row = rows.FirstOrDefault(r => r.Slot.SlotKey() == key);
        if (row == null)
        {
            return;
        }
        SlotList.SelectedItem = row;
        SlotList.ScrollIntoView(row);
    }

    private async void SlotList_DoubleTapped(object sender, DoubleTappedRoutedEventArgs e)
    {
        if (SlotList.SelectedItem is SlotRow row)
        {
            await BookAsync(row.Slot);
        }
    }

    /// <summary>Selecting a ghost on the scheduler selects its row in the list.</summary>
    private void Scheduler_SelectionChanged(object sender, IReadOnlyList<AppointmentModel> selected)
    {
        if (selected.Count == 1 && selected[0].Tag is OptimizerSlotDto slot)
        {
            SelectSlot(slot.SlotKey());
        }
    }

    /// <summary>The ghost's double-click (the scheduler fires AppointmentEditRequested for the injected blocks too): book the slot through the single booking path.</summary>
    private async void Scheduler_AppointmentEditRequested(object sender, AppointmentEditRequestedArgs e)
    {
        if (e.Appointment.Tag is not OptimizerSlotDto slot)
        {
            return;
        }
        // Marked handled so the scheduler does not open its usual editor for a synthetic ghost
        // block.
        e.Handled = true;
        await BookAsync(slot);
    }

    private async Task BookAsync(OptimizerSlotDto slot)
    {
        // Guards: one booking at a time, and the slot must still belong to the current Result, so
        // a ghost or row left over from an older result can't be booked.
        if (_booking || _slots == null || _resultContext is not { } context || Result?.Slots.Contains(slot) != true) return;

        _booking = true;
        BusyRing.IsActive = true;
        SetInteractive(false);

        var request = context.Request;
        try
        {
            var reply = await _slots.BookAsync(new OptimizerBookRequestDto
            {
                CalendarId = context.CalendarId,
                ResourceId = slot.ResourceId,
                EntityId = request.EntityId,
                EventTypeId = request.EventType.Id,
                Start = slot.Start,
                End = slot.End,
            });

            // A successful reply without a positive EventId is treated as a conflict, not a
            // booking.
            if (reply.Success && reply.EventId is > 0)
            {
                ShowStatus(InfoBarSeverity.Success, "Booked",
                    $"{request.EventType.Name} for {request.EntityName} with {slot.ResourceName}, {slot.Start:dddd M/d h:mm tt}.");
                _picker?.NotifyBooked(reply.EventId.Value);
                // Refresh in place, keeping the confirmation on the status bar.
                _keepStatus = true;
                await SearchAsync();
            }
            else
            {
                ShowStatus(InfoBarSeverity.Warning, "That time was just taken",
                    (reply.Message ?? "Someone booked it since the search.") + " Showing fresh openings.");
                // The conflict path refreshes too, so the taken slot drops out and the warning
                // stays above the fresh openings.
                _keepStatus = true;
                await SearchAsync();
            }
        }
        catch (Exception ex)
        {
            _logger?.LogError(ex, "Slot picker: booking failed.");
            // The catch does not search again; the current openings stay as they were.
            ShowStatus(InfoBarSeverity.Error, "Couldn't book that time.", ex.Message);
        }
        finally
        {
            // Runs on every path, including after the refresh search, so the control is
            // interactive again and the ghost that was double-clicked is no longer selected.
            _booking = false;
            BusyRing.IsActive = false;
            SetInteractive(true);
            Scheduler.SelectedAppointment = null;
        }
    }
}
