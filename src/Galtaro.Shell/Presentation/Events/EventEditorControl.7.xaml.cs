/*
 * Provides the event editor's "order already exists" prompt, keeps view-model dirty state and
 * event fields in step with editor inputs, binds the status checkboxes, and styles and places the
 * narrow footer, locked and report bars. The change handlers write straight onto the event that
 * `vm.Model.Event` resolves to, then call `MarkDirtyOnVm`. The event-type and end-field handlers
 * do nothing while `_suppressDirty` is set, when `DataContext` is not an `EventEditorViewModel`,
 * or when the event resolves to null.
 */
using System;
using System.Collections.Specialized;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.Security;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Infrastructure;
using Galtaro.Shell.Presentation.Events.Equipment;
using Galtaro.Shell.Presentation.Events.Orders;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Shell.Services.CustomControl;
using Galtaro.Shell.Services.Logging;
using Galtaro.Shell.Services.Permissions;
using Galtaro.Shell.Services.Settings;

namespace Galtaro.Shell.Presentation.Events;

public sealed partial class EventEditorControl : UserControl, IClosableControl
{
    // result of the Order already exits prompt before allocating a new order
    private enum LoadOrCreate { LoadExisting, CreateNew, Cancel }

 
    /// <summary>
    /// Only a count of exactly 1 gets the singular wording; any other value, including 0, gets the
    /// plural text, so 3 gives "already has 3 orders".
    /// </summary>
    private async Task<LoadOrCreate> PromptLoadOrCreateAsync(int existingCount)
    {
        // one order vs several picks different copy
        var body = existingCount == 1
            ? "This appointment already has an order. Load the existing order, or create a new one?"
            : $"This appointment already has {existingCount} orders. Load the existing orders, or create a new one?";

        var dlg = new ContentDialog
        {
            XamlRoot = XamlRoot,
            Title = "Order already exists",
            Content = body,
            PrimaryButtonText = existingCount == 1 ? "Load existing" : "Load existing orders",
            SecondaryButtonText = "Create new",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary,
        };
        // The default style is applied before `ShowAsync`, so the dialog is already styled when it
        // first appears.
        ContentDialogStyleHelper.ApplyDefaultStyle(dlg);
        var r = await dlg.ShowAsync();

        // Anything other than Primary or Secondary, including closing the dialog without a button,
        // maps to `Cancel`.
        return r switch
        {
            ContentDialogResult.Primary   => LoadOrCreate.LoadExisting,
            ContentDialogResult.Secondary => LoadOrCreate.CreateNew,
            _                             => LoadOrCreate.Cancel,
        };
    }

    // dirty detection on bindable inputs or pickers
    private void WireDirtyEvents()
    {
        EventName.TextChanged   += (_, _) => MarkDirtyOnVm();
        SafetyCount.TextChanged += (_, _) => MarkDirtyOnVm();
        Participants.TextChanged += (_, _) => MarkDirtyOnVm();
        Subject.TextChanged     += (_, _) => MarkDirtyOnVm();

        // The label is updated and the flyout is hidden before the `_suppressDirty` check, so a
        // programmatic selection still shows its name; only the write to the event and the dirty
        // mark are skipped.
        EventTypeList.SelectionChanged += async (_, _) =>
        {
            if (EventTypeList.SelectedItem is not EventEditorModel.EventTypeOption option) return;
            EventTypeLabel.Text = option.DisplayName;
            EventTypeFlyout.Hide();
            if (_suppressDirty) return;
            if (DataContext is not EventEditorViewModel vm) return;
            // The event comes from an awaited lookup and can be null, in which case the chosen
            // type is shown but not stored.
            var @event = await vm.Model.Event;
            if (@event is null) return;
            @event.EventType = option.Type;
            MarkDirtyOnVm();
        };

        ((INotifyCollectionChanged)Schedules).CollectionChanged += (_, _) => RebuildScheduleList();

        EndField.Changed += async (_, _) =>
        {
            if (_suppressDirty) return;
            if (DataContext is not EventEditorViewModel vm) return;
            var @event = await vm.Model.Event;
            if (@event is null) return;
            // Date and time are applied separately, so a null date leaves `EndDate` and
            // `EndDateSet` unchanged. The event is still marked dirty even when both parts are
            // null.
            if (EndField.Date is { } d) { @event.EndDate = d; @event.EndDateSet = true; }
            if (EndField.Time is { } t) { @event.EndTime = t; }
            MarkDirtyOnVm();
        };
    }

    // status checkboxes follow the event's flags both ways
    private void ConfigureStatusChecks(CheckBox complete, CheckBox tentative, CheckBox confirmed, CheckBox locked)
    {
        BindStatusCheck(complete,  "Event.IsComplete");
        BindStatusCheck(tentative, "Event.IsTentative");
        BindStatusCheck(confirmed, "Event.IsConfirmed");
        BindStatusCheck(locked,    "Event.IsLocked");
    }

    private void BindStatusCheck(CheckBox box, string path)
    {
        // The path is resolved against the control's `DataContext`, for example `Event.IsLocked`.
        // Because the binding is `TwoWay`, toggling the box writes the flag back.
        box.SetBinding(ToggleButton.IsCheckedProperty, new Binding { Path = new PropertyPath(path), Mode = BindingMode.TwoWay });
        box.Checked   += StatusCheck_Changed;
        box.Unchecked += StatusCheck_Changed;
    }

    // narrow action bar, footer, locked notice and report bar
    private void ConfigureFooterBars(FontIcon lockedIcon, TextBlock lockedText, Button unlockButton)
    {
        // Each lookup below casts directly, so every key must exist and hold the cast type.
        var resources = Application.Current.Resources;

        // The narrow bar's `IsDirty` follows the view model's `IsDirty` through the binding.
        ActionBarNarrow.SetBinding(EditorActionBar.IsDirtyProperty, new Binding { Path = new PropertyPath("IsDirty") });
        ActionBarNarrow.SaveRequested   += ActionBar_SaveRequested;
        ActionBarNarrow.CancelRequested += ActionBar_CancelRequested;
        ActionBarNarrow.DeleteRequested += ActionBar_DeleteRequested;

        // The narrow footer and `LockedBar` both go in row 2, and `ReportBar` goes in row 3
        // beneath them.
        Grid.SetRow(FooterNarrow, 2);
        FooterNarrow.BorderBrush = (Brush)resources["DividerStrokeColorDefaultBrush"];

        Grid.SetColumn(lockedIcon, 0);
        lockedIcon.FontSize   = (double)resources["GaltaroFontSizeDialogTitle"];
        lockedIcon.Foreground = (Brush)resources["SystemFillColorCautionBrush"];

        lockedText.Style = (Style)resources["GaltaroSupportingTextStyle"];

        Grid.SetColumn(unlockButton, 2);
        unlockButton.Style = (Style)resources["AccentButtonStyle"];
        unlockButton.Click += UnlockButton_Click;
        // `PermissionGate` ties the unlock button to the `EventsUnlock` permission.
        PermissionGate.SetRequires(unlockButton, PermissionEnum.EventsUnlock);

        Grid.SetRow(LockedBar, 2);
        LockedBar.Background  = (Brush)resources["SystemFillColorCautionBackgroundBrush"];
        LockedBar.BorderBrush = (Brush)resources["DividerStrokeColorDefaultBrush"];

        Grid.SetRow(ReportBar, 3);

        // The size handler is attached only after every bar has been styled and placed.
        Root.SizeChanged += Root_SizeChanged;
    }
}
