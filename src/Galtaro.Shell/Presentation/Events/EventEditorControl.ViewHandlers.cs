/*
 * Passes the view's control events on to the editor's own handlers, writes check-box flags into
 * the model's current event, and builds the dialogs and item templates the view uses. Every
 * check-box change goes through SetFlag, which does nothing while _suppressDirty is set or while
 * the DataContext is not an EventEditorViewModel. Participant rows come from a template loaded
 * from XAML text, so taps are caught on ParticipantsList and traced up to the row's Button, whose
 * Tag holds the EventEntityDto passed to OpenParticipantDialogAsync. EventParticipantDialog
 * reports its outcome as a tuple: a participant to keep, a removal request, or neither.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Markup;
using Galtaro.Data.Dto.Events;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.Events;

// The handlers the event editor's code-built view (EventEditorControl.View.cs) wires, each passing on
// to the code-behind's own handler; the templates the view asks for (Uno 7 builds templates from XAML
// only); the helpers the other pieces call; and the participant dialog.
public sealed partial class EventEditorControl
{
    /// <summary>
    /// Set on the first ParticipantItemTemplate call, so that repeated calls attach the Loaded hook
    /// only once.
    /// </summary>
    private bool _participantTapHooked;

    private void EditNameButton_Click(object sender, RoutedEventArgs e) => EditName_Click(sender, e);
    private void NameEditor_TextChanged(object sender, TextChangedEventArgs e) => OnFormChanged(sender, e);
    private void CloseEditorButton_Click(object sender, RoutedEventArgs e) => CloseEditor_Click(sender, e);
    private void EventStatusCombo_SelectionChanged(object sender, SelectionChangedEventArgs e) => OnStatusSelectionChanged(sender, e);
    private void PriorityCombo_SelectionChanged(object sender, SelectionChangedEventArgs e) => OnPrioritySelectionChanged(sender, e);
    private void NotesBox_TextChanged(object sender, TextChangedEventArgs e) => OnFormChanged(sender, e);
    private void MemoBox_TextChanged(object sender, TextChangedEventArgs e) => OnFormChanged(sender, e);
    /// <summary>
    /// A click handler cannot await, so creating the order runs through SafeUi.FireAndForget.
    /// </summary>
    private void AddOrder_Click(object sender, RoutedEventArgs e) => SafeUi.FireAndForget(async () => await CreateSaleOrderAsync());

    // Each status check box writes its flag into the event being edited, then marks it dirty.
    private void CompleteCheck_Checked(object sender, RoutedEventArgs e) => SetFlag(ev => ev.IsComplete = true, sender, e);
    private void CompleteCheck_Unchecked(object sender, RoutedEventArgs e) => SetFlag(ev => ev.IsComplete = false, sender, e);
    private void TentativeCheck_Checked(object sender, RoutedEventArgs e) => SetFlag(ev => ev.IsTentative = true, sender, e);
    private void TentativeCheck_Unchecked(object sender, RoutedEventArgs e) => SetFlag(ev => ev.IsTentative = false, sender, e);
    private void ConfirmedCheck_Checked(object sender, RoutedEventArgs e) => SetFlag(ev => ev.IsConfirmed = true, sender, e);
    private void ConfirmedCheck_Unchecked(object sender, RoutedEventArgs e) => SetFlag(ev => ev.IsConfirmed = false, sender, e);
    private void LockedCheck_Checked(object sender, RoutedEventArgs e) => SetFlag(ev => ev.IsLocked = true, sender, e);
    private void LockedCheck_Unchecked(object sender, RoutedEventArgs e) => SetFlag(ev => ev.IsLocked = false, sender, e);

    /// <summary>
    /// The action bar's events allow a null sender; the null-forgiving operator hands it on to
    /// handlers typed with a non-null object.
    /// </summary>
    private void ActionBar_SaveRequested(object? sender, EventArgs e) => OnSaveRequested(sender!, e);
    private void ActionBar_CancelRequested(object? sender, EventArgs e) => OnCancelRequested(sender!, e);
    private void ActionBar_DeleteRequested(object? sender, EventArgs e) => OnDeleteRequested(sender!, e);

    /// <summary>
    /// The flag is written into the event object that the model's Event state currently holds, and
    /// the change is then reported through OnCheckChanged.
    /// </summary>
    private async void SetFlag(Action<EventInformationDto> set, object sender, RoutedEventArgs e)
    {
        // While _suppressDirty is set, neither the flag nor OnCheckChanged runs.
        if (_suppressDirty || DataContext is not EventEditorViewModel vm) return;
        // With no event loaded the flag is skipped, but OnCheckChanged still runs.
        if (await vm.Model.Event is { } ev) set(ev);
        OnCheckChanged(sender, e);
    }

    private Task ShowInfoAsync(string title, string message) => ShowMessageAsync(title, message);

    private Task OpenParticipantDialogAsync(EventEntityDto? editing) => EditOrAddParticipantAsync(editing);

    /// <summary>
    /// Null or empty data leaves the image as it is and returns an already completed task.
    /// </summary>
    private Task SetRowImageAsync(Image image, byte[]? data)
        => data is { Length: > 0 } ? LoadImage(data, image) : Task.CompletedTask;

    /// <summary>The participant has orders on this event already: open one of them, or create another.</summary>
    private async Task<LoadOrCreate> AskLoadOrCreateAsync(int existingCount)
    {
        // The wording follows the count: 1 gives "already has an order" and "Open order", while 3
        // gives "already has 3 orders" and "Open orders".
        var dialog = new ContentDialog
        {
            XamlRoot = XamlRoot,
            Title = "Orders",
            Content = existingCount == 1
                ? "This event already has an order. Open it, or create a new one?"
                : $"This event already has {existingCount} orders. Open them, or create a new one?",
            PrimaryButtonText = existingCount == 1 ? "Open order" : "Open orders",
            SecondaryButtonText = "Create new",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary,
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
        // Only the primary and secondary buttons choose an action; the Close button and any other
        // dismissal end up as Cancel.
        return await dialog.ShowAsync() switch
        {
            ContentDialogResult.Primary => LoadOrCreate.LoadExisting,
            ContentDialogResult.Secondary => LoadOrCreate.CreateNew,
            _ => LoadOrCreate.Cancel,
        };
    }

    // The event-type picker lists EventEditorModel.EventTypeOption rows grouped by category.
    private static DataTemplate EventTypeItemTemplate() => (DataTemplate)XamlReader.Load(
        """
        <DataTemplate xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation">
            <TextBlock Text="{Binding DisplayName}" VerticalAlignment="Center" Padding="4,2" />
        </DataTemplate>
        """);

    /// <summary>
    /// Binds Name on EventTypeGroup, the category label used as each group's header.
    /// </summary>
    private static DataTemplate EventTypeGroupHeaderTemplate() => (DataTemplate)XamlReader.Load(
        """
        <DataTemplate xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation">
            <TextBlock Text="{Binding Name}" FontWeight="SemiBold" Opacity="0.8" />
        </DataTemplate>
        """);

    /// <summary>
    /// One participant row (role, name). A tap on a row opens it in the participant dialog; the tap
    /// is taken on the list, as a template loaded from XAML text carries no handlers.
    /// </summary>
    private DataTemplate ParticipantItemTemplate()
    {
        if (!_participantTapHooked)
        {
            _participantTapHooked = true;
            Loaded += (_, _) =>
            {
                // Removing the handler before adding it keeps a second Loaded from attaching it
                // twice, and the true flag still delivers taps that an inner element has already
                // marked handled.
                ParticipantsList.RemoveHandler(TappedEvent, (TappedEventHandler)OnParticipantTapped);
                ParticipantsList.AddHandler(TappedEvent, (TappedEventHandler)OnParticipantTapped, true);
            };
        }
        // Tag="{Binding}" places the whole participant on the row's Button, which is where
        // OnParticipantTapped looks for it.
        return (DataTemplate)XamlReader.Load(
            """
            <DataTemplate xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation">
                <Button Tag="{Binding}" HorizontalAlignment="Stretch" HorizontalContentAlignment="Stretch" Padding="8,4">
                    <Grid ColumnSpacing="8">
                        <Grid.ColumnDefinitions>
                            <ColumnDefinition Width="Auto" MinWidth="90" />
                            <ColumnDefinition Width="*" />
                        </Grid.ColumnDefinitions>
                        <TextBlock Text="{Binding EventRole.Name}" Opacity="0.7" VerticalAlignment="Center" />
                        <TextBlock Grid.Column="1" Text="{Binding Entity.FileAs}" TextTrimming="CharacterEllipsis" VerticalAlignment="Center" />
                    </Grid>
                </Button>
            </DataTemplate>
            """);
    }

    private void OnParticipantTapped(object sender, TappedRoutedEventArgs e)
    {
        // Walks up the visual parents from the tapped element and stops at the list or at the top
        // of the tree, so a tap outside any row finds nothing and does nothing.
        for (var element = e.OriginalSource as DependencyObject; element is not null && !ReferenceEquals(element, ParticipantsList);
             element = Microsoft.UI.Xaml.Media.VisualTreeHelper.GetParent(element))
        {
            // The first Button whose Tag is an EventEntityDto identifies the tapped row.
            if (element is Button { Tag: EventEntityDto entity })
            {
                SafeUi.FireAndForget(async () => await OpenParticipantDialogAsync(entity));
                return;
            }
        }
    }
}

/// <summary>
/// Adds or edits one participant of an event: its role and the entity. Returns the participant to
/// save (null on Cancel) and whether the user asked to remove it.
/// </summary>
internal static class EventParticipantDialog
{
    public static async Task<(EventEntityDto? Participant, bool Remove)> ShowAsync(
        XamlRoot xamlRoot,
        Galtaro.Api.Client.Infrastructure.IGaltaroClient client,
        IReadOnlyList<EventRoleDto> roles,
        EventEntityDto? editing)
    {
        // The roles are copied into a new list that serves as the combo box's items.
        var roleBox = new ComboBox { Header = "Role", DisplayMemberPath = "Name", ItemsSource = roles.ToList(), HorizontalAlignment = HorizontalAlignment.Stretch };
        var entityBox = new Galtaro.Shell.Presentation.Entity.EntitySuggestBox { Label = "Contact", ActiveOnly = true };
        Galtaro.Data.Dto.Entities.EntityLiteDto? entity = editing?.Entity;
        // An edited participant gets its own role if that role is in the list. A new participant
        // gets the first role. An edited participant whose role is missing gets none, which keeps
        // Save disabled until a role is picked.
        roleBox.SelectedItem = roles.FirstOrDefault(r => r.Id == editing?.EventRole?.Id) ?? (editing is null ? roles.FirstOrDefault() : null);
        // Only the search text is seeded; entity already holds the current contact, so Save can be
        // enabled before any new pick.
        if (entity is not null) entityBox.SetInitialSearch(entity.FileAs);

        var dialog = new ContentDialog
        {
            XamlRoot = xamlRoot,
            Title = editing is null ? "Add Participant" : "Edit Participant",
            PrimaryButtonText = "Save",
            SecondaryButtonText = editing is null ? string.Empty : "Remove",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary,
            Content = new StackPanel { Spacing = 12, MinWidth = 360, Children = { roleBox, entityBox } },
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
        // Save is enabled only while both a role and an entity are chosen.
        void Refresh() => dialog.IsPrimaryButtonEnabled = roleBox.SelectedItem is EventRoleDto && entity is not null;
        roleBox.SelectionChanged += (_, _) => Refresh();
        entityBox.SelectionChanged += (_, picked) =>
        {
            // Clearing the pick sets entity to null and disables Save. A pick is copied into a new
            // EntityLiteDto that carries only Id and FileAs.
            entity = picked is null ? null : new Galtaro.Data.Dto.Entities.EntityLiteDto { Id = picked.Id, FileAs = picked.FileAs };
            Refresh();
        };
        // Sets the starting state before the dialog opens: an edited participant with a role and a
        // contact starts with Save enabled, and a new one without a contact starts with it
        // disabled.
        Refresh();

        var result = await dialog.ShowAsync();
        // Remove is offered only when editing, and it returns no participant whatever the fields
        // hold.
        if (result == ContentDialogResult.Secondary) return (null, true);
        // Cancel, or a Save without both a role and an entity, returns neither a participant nor a
        // removal.
        if (result != ContentDialogResult.Primary || roleBox.SelectedItem is not EventRoleDto role || entity is null) return (null, false);

        // An edited participant is changed in place and returned as the same instance with its Id
        // kept. A new one starts from a fresh EventEntityDto.
        var participant = editing ?? new EventEntityDto();
        participant.EventRole = role;
        participant.Entity = entity;
        return (participant, false);
    }
}
