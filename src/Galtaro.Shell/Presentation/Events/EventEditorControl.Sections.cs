/*
 * Manages the section-level behaviour of the event editor: participant dialogs, switching between
 * the Event and Orders blades, creating or opening orders for a participant, editing the event's
 * adornment badges, and reflowing the layout as the width changes. Several handlers share state.
 * _isLocked blocks edits, _loadedEventId gates any server call, and _orderBladeActive and
 * _isFooterStacked decide which bottom bar UpdateBottomBars shows. Adornment changes always follow
 * one path: edit _eventAdornments, then StageAdornmentsAsync, which redraws the rows and pushes
 * the list to the view model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Uno.Extensions.Navigation.UI;
using Windows.UI;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Helpers;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Shell.Presentation.Orders;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Events;

public sealed partial class EventEditorControl : UserControl, IClosableControl
{
    // Opens the large contact dialog with no entity: the user searches
    // existing contacts (Lookup mode) or fills the form to create a new one.
    private void AddParticipant_Click(object sender, RoutedEventArgs e) =>
        SafeUi.FireAndForget(async () => await OpenParticipantDialogAsync(null));

    // Opens an existing participant in the contact dialog.
    private void Participant_Click(object sender, RoutedEventArgs e)
    {
        SafeUi.FireAndForget(async () =>
        {
            // The Tag check runs inside the async work, so a click from any control other than a
            // Button tagged with an EventEntityDto does nothing.
            if (sender is Button { Tag: EventEntityDto entity })
                await OpenParticipantDialogAsync(entity);
        });
    }

    /// <summary>
    /// Rebinds the participants list so cards reflect mutated row state
    /// (pending flag, selection color) after the backing list changes.
    /// </summary>
    private void RefreshParticipantsBinding()
    {
        var binding = ParticipantsList.ItemsSource;
        // Setting ItemsSource to null and then back to the same list makes the ListView regenerate
        // its item containers, so templates re-read the changed row state.
        ParticipantsList.ItemsSource = null;
        ParticipantsList.ItemsSource = binding;
    }

    /// <summary>
    /// Switches the right-hand pane between the Event blade and the Orders
    /// blade. The Event editor pane, the Report bar and the bottom footer/lock
    /// bar belong to the first blade, the Order pane to the second.
    /// </summary>
    private void BladeSelector_SelectionChanged(SelectorBar sender, SelectorBarSelectionChangedEventArgs args)
    {
        // The flag is derived from the selected item, so both user clicks and
        // SelectOrderBlade/ResetToEventBlade arrive at the same state.
        _orderBladeActive = ReferenceEquals(BladeSelector.SelectedItem, OrderBladeItem);

        EventPane.Visibility = _orderBladeActive ? Visibility.Collapsed : Visibility.Visible;
        OrderPane.Visibility = _orderBladeActive ? Visibility.Visible : Visibility.Collapsed;
        ReportBar.Visibility = _orderBladeActive ? Visibility.Collapsed : Visibility.Visible;

        // Runs after _orderBladeActive is updated, because UpdateBottomBars hides every footer and
        // the lock bar while the Orders blade is active.
        UpdateBottomBars();
    }

    /// <summary>
    /// Selects the Order blade programmatically (e.g. after creating a new
    /// order). The SelectionChanged handler does the actual pane swap.
    /// </summary>
    private void SelectOrderBlade()
    {
        // Assigns only when the Order blade isn't already selected, so repeated calls don't redo
        // the pane swap.
        if (!ReferenceEquals(BladeSelector.SelectedItem, OrderBladeItem))
            BladeSelector.SelectedItem = OrderBladeItem;
    }

    /// <summary>
    /// Resets the right-hand pane to the Event blade without loading any event
    /// data.
    /// </summary>
    private void ResetToEventBlade()
    {
        if (!ReferenceEquals(BladeSelector.SelectedItem, EventBladeItem))
        {
            // SelectionChanged performs the pane swap and footer refresh.
            BladeSelector.SelectedItem = EventBladeItem;
            // Returns here because the SelectionChanged handler raised by the assignment sets the
            // flag and visibilities itself.
            return;
        }

        // Already on the Event blade: make sure the orders pane is hidden.
        _orderBladeActive = false;
        // This branch sets only the flag and the two panes; it leaves ReportBar and the footers as
        // they are.
        EventPane.Visibility = Visibility.Visible;
        OrderPane.Visibility = Visibility.Collapsed;
    }

    /// <summary>
    /// Loads the event's orders into the Orders blade without forcing a
    /// selection.
    /// </summary>
    private async Task LoadOrdersAsync(int eventId)
    {
        // Unsaved or unloaded events (id 0 or less) have no orders to fetch.
        if (eventId <= 0)
            return;

        await OrdersBlade.LoadForEventAsync(eventId);
        // Clearing after the load leaves the list filled with nothing selected.
        await OrdersBlade.ClearSelectionAsync();
    }

    /// <summary>
    /// Per-order-row "+" button: looks up the event's existing orders and
    /// offers Load / Create / Cancel when any exist; with none it creates a
    /// fresh order straight away.
    /// </summary>
    private void CreateOrderForParticipant_Click(object sender, RoutedEventArgs e)
    {
        SafeUi.FireAndForget(async () =>
        {
            // A locked editor ignores the button entirely.
            if (_isLocked)
                return;

            // Requires the row's entity to have a positive Id, since that Id becomes the new
            // order's EntityId.
            if (sender is not HyperlinkButton { Tag: EventEntityDto { Entity: { Id: > 0 } entity } })
                return;

            // Switches to the Orders blade before the lookup so that any dialog result or new
            // order shows in that pane.
            SelectOrderBlade();
            await CreateOrOpenOrderForParticipantAsync(entity.Id);
        });
    }

    /// <summary>
    /// Decides between creating and opening. With no orders, one is created without asking.
    /// Otherwise the user chooses, and "load" selects the order only when there is exactly one;
    /// with several, the list is refreshed and left unselected.
    /// </summary>
    private async Task CreateOrOpenOrderForParticipantAsync(int entityId)
    {
        var existing = await GetEventOrdersAsync();
        if (existing.Count == 0)
        {
            await CreateOrderAsync(entityId);
            return;
        }

        switch (await AskLoadOrCreateAsync(existing.Count))
        {
            case LoadOrCreate.Cancel:
                return;
            case LoadOrCreate.LoadExisting:
                await OrdersBlade.RefreshAsync();
                // Example: existing.Count of 1 selects existing[0]; a count of 3 only refreshes
                // and clears the selection.
                if (existing.Count == 1)
                    await OrdersBlade.SelectOrderAsync(existing[0].Id);
                else
                    await OrdersBlade.ClearSelectionAsync();
                return;
            case LoadOrCreate.CreateNew:
                await CreateOrderAsync(entityId);
                break;
        }
    }

    /// <summary>
    /// Fetches the loaded event's orders, resolving the client from the region's service provider
    /// or, when that is null, from the global ServiceLocator.
    /// </summary>
    private async Task<List<OrderListItemDto>> GetEventOrdersAsync()
    {
        var client = (Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider).GetService<IGaltaroClient>();
        // A missing client or an unloaded event gives an empty list, which callers treat as "no
        // orders".
        if (client == null || _loadedEventId <= 0)
            return [];

        try
        {
            return await client.GaltaroTenant.Order.GetOrdersForEventAsync(_loadedEventId);
        }
        catch (Exception)
        {
            // A failed lookup also yields an empty list, so the caller goes straight to creating a
            // new order without asking.
            return [];
        }
    }

    /// <summary>
    /// Creates an order for the given entity, links it to the loaded event,
    /// reloads the orders list and selects the new order.
    /// </summary>
    private async Task CreateOrderAsync(int entityId)
    {
        // Both ids must be positive because the request links the order to the entity and to the
        // loaded event.
        if (_loadedEventId <= 0 || entityId <= 0)
            return;

        var client = (Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider).GetService<IGaltaroClient>();
        if (client == null)
            return;

        try
        {
            // The new order carries only the entity and event ids; all other order fields are left
            // to the server.
            var created = await client.GaltaroTenant.Order.CreateOrderAsync(new NewOrderRequestDto
            {
                EntityId = entityId,
                EventId = _loadedEventId,
            });

            // Reload the Orders blade and select the new order.
            if (created == null)
                return;

            // Refreshing first makes sure the new order is in the list before SelectOrderAsync
            // looks it up by Id.
            await OrdersBlade.RefreshAsync();
            await OrdersBlade.SelectOrderAsync(created.Id);
        }
        catch (Exception)
        {
            // Any exception in the try, including one from the refresh or selection after a
            // successful create, ends up showing this same message.
            await ShowInfoAsync(
                "Couldn't create order",
                "The order couldn't be created. Please try again.");
        }
    }

    /// <summary>
    /// Rebuilds every row from _eventAdornments, so the panel always mirrors the list; the empty
    /// placeholder is visible only when the list has no items.
    /// </summary>
    private void RenderAdornments()
    {
        AdornmentsPanel.Children.Clear();
        AdornmentsEmpty.Visibility =
            _eventAdornments.Count == 0 ? Visibility.Visible : Visibility.Collapsed;

        foreach (var ad in _eventAdornments)
            AdornmentsPanel.Children.Add(BuildAdornmentRow(ad));
    }

    // Compact row for one assigned adornment: a mini preview of the badge
    // (template image or tinted text), its position, and a remove button.
    // Clicking the row opens it for editing.
    private Button BuildAdornmentRow(EventAdornmentEditDto a)
    {
        // Three columns: preview and remove button size to their content, and the position label
        // takes the remaining width.
        var grid = new Grid { ColumnSpacing = 8 };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        FrameworkElement preview;
        // An image preview is used only when ImageData has at least one byte; null or empty data
        // falls back to the text badge.
        if (a.ImageData is { Length: > 0 })
        {
            var image = new Image { Width = 18, Height = 18, VerticalAlignment = VerticalAlignment.Center };
            // The image load's task is discarded, so the row is returned at once and the picture
            // appears when SetRowImageAsync finishes.
            _ = SetRowImageAsync(image, a.ImageData);
            preview = image;
        }
        else
        {
            // A color value of 0 counts as unset. The background then falls back to light gray
            // (225,225,225), the text to black, and blank text shows "(text)".
            preview = new Border
            {
                Background = new SolidColorBrush(a.BackColor != 0 ? FromArgb(a.BackColor)
                    : Windows.UI.Color.FromArgb(255, 225, 225, 225)),
                CornerRadius = new CornerRadius(4),
                Padding = new Thickness(6, 2, 6, 2),
                VerticalAlignment = VerticalAlignment.Center,
                Child = new TextBlock
                {
                    Text = string.IsNullOrWhiteSpace(a.Text) ? "(text)" : a.Text,
                    FontSize = 11,
                    Foreground = new SolidColorBrush(a.ForeColor != 0 ? FromArgb(a.ForeColor) : Microsoft.UI.Colors.Black),
                },
            };
        }
        Grid.SetColumn(preview, 0);

        // The label text comes from PositionLabel, for example "Right · Near".
        var position = new TextBlock
        {
            Text = PositionLabel(a),
            VerticalAlignment = VerticalAlignment.Center,
            TextTrimming = TextTrimming.CharacterEllipsis,
            Style = (Style)Application.Current.Resources["GaltaroSupportingTextStyle"],
        };
        Grid.SetColumn(position, 1);

        // The remove button carries the same DTO in its Tag as the row, so RemoveAdornment_Click
        // can find it in _eventAdornments.
        var remove = new HyperlinkButton
        {
            Content = AdornGlyph(0xE74D),
            Padding = new Thickness(4),
            VerticalAlignment = VerticalAlignment.Center,
            Tag = a,
        };
        remove.Click += RemoveAdornment_Click;
        ToolTipService.SetToolTip(remove, "Remove adornment");
        Grid.SetColumn(remove, 2);

        grid.Children.Add(preview);
        grid.Children.Add(position);
        grid.Children.Add(remove);

        // The whole row is a Button whose Tag is the DTO, and clicking anywhere outside the remove
        // link opens the edit dialog.
        var row = new Button
        {
            Style = (Style)Application.Current.Resources["GaltaroListRowButtonStyle"],
            HorizontalContentAlignment = HorizontalAlignment.Stretch,
            Content = grid,
            Tag = a,
        };
        row.Click += EditAdornment_Click;
        return row;
    }

    /// <summary>
    /// Builds a small icon from a code point in the theme's symbol font, casting the int to a
    /// single char.
    /// </summary>
    private static FontIcon AdornGlyph(int code) => new()
    {
        Glyph = ((char)code).ToString(),
        FontSize = 12,
        FontFamily = (FontFamily)Application.Current.Resources["SymbolThemeFontFamily"],
    };

    /// <summary>
    /// Does nothing when the editor is locked, no event is loaded, or the DataContext isn't an
    /// EventEditorViewModel.
    /// </summary>
    private async void AddAdornment_Click(object sender, RoutedEventArgs e)
    {
        if (_isLocked || _loadedEventId <= 0 || DataContext is not EventEditorViewModel editor)
            return;

        // Templates are fetched lazily. A failure stores an empty list, and an empty result from
        // either path means the next click fetches again.
        if (_adornmentTemplates.Count == 0)
        {
            try
            {
                _adornmentTemplates = await editor.Model.GetAdornmentTemplatesAsync();
            }
            catch
            {
                _adornmentTemplates = [];
            }
        }

        var menu = new MenuFlyout();
        var blank = new MenuFlyoutItem { Text = "Blank text badge" };
        // Index -1 tells OpenAdornmentDialogAsync to append the saved result rather than replace
        // an existing entry.
        blank.Click += async (_, _) => await OpenAdornmentDialogAsync(NewBlankAdornment(), -1);
        menu.Items.Add(blank);

        // The separator appears only when at least one template item follows the blank entry.
        if (_adornmentTemplates.Count > 0)
            menu.Items.Add(new MenuFlyoutSeparator());

        foreach (var template in _adornmentTemplates)
        {
            var seed = template;
            var item = new MenuFlyoutItem
            {
                Text = string.IsNullOrWhiteSpace(template.Name) ? "(unnamed)" : template.Name,
            };
            item.Click += async (_, _) => await OpenAdornmentDialogAsync(SeedFromTemplate(seed), -1);
            menu.Items.Add(item);
        }

        // The menu is anchored to AddAdornmentButton whatever raised the click.
        menu.ShowAt(AddAdornmentButton);
    }

    private async void EditAdornment_Click(object sender, RoutedEventArgs e)
    {
        if (_isLocked || sender is not FrameworkElement { Tag: EventAdornmentEditDto ad })
            return;

        // The dialog edits a clone, so cancelling leaves the original untouched. The index found
        // here marks which entry a save replaces, and an index of -1 makes the save append.
        await OpenAdornmentDialogAsync(Clone(ad), _eventAdornments.IndexOf(ad));
    }

    private async void RemoveAdornment_Click(object sender, RoutedEventArgs e)
    {
        if (_isLocked || sender is not FrameworkElement { Tag: EventAdornmentEditDto ad })
            return;

        // Removal takes effect right away with no confirmation and is then staged to the view
        // model.
        _eventAdornments.Remove(ad);
        await StageAdornmentsAsync();
    }

    /// <summary>
    /// Returns without changes when the dialog gives null. Otherwise the saved DTO replaces the
    /// entry at replaceIndex, or is appended when the index is out of range.
    /// </summary>
    private async Task OpenAdornmentDialogAsync(EventAdornmentEditDto working, int replaceIndex)
    {
        var saved = await AdornmentEditDialog.ShowAsync(this.XamlRoot, working);
        if (saved == null)
            return;

        if (replaceIndex >= 0 && replaceIndex < _eventAdornments.Count)
            _eventAdornments[replaceIndex] = saved;
        else
            _eventAdornments.Add(saved);

        await StageAdornmentsAsync();
    }

    /// <summary>
    /// Re-renders the adornment rows and pushes the edited adornment list to
    /// the editor VM.
    /// </summary>
    private async Task StageAdornmentsAsync()
    {
        // Rendering comes first, so the rows update even when the DataContext isn't an
        // EventEditorViewModel.
        RenderAdornments();

        if (DataContext is EventEditorViewModel editor)
            await editor.Model.SetAdornmentsAsync(_eventAdornments);
    }

    /// <summary>
    /// A new, unsaved badge tied to the loaded event with no template (both ids 0). Location "R"
    /// and Alignment "N" display as "Right · Near".
    /// </summary>
    private EventAdornmentEditDto NewBlankAdornment() => new()
    {
        Id = 0,
        EventId = _loadedEventId,
        EventAdornmentTemplateId = 0,
        Location = "R",
        Alignment = "N",
        Text = string.Empty,
        BackColor = -1973791,
        ForeColor = unchecked((int)0xFF000000),
    };

    /// <summary>
    /// Copies the template's position, offsets, text, colors and image into a new unsaved adornment
    /// that keeps the template's Id as EventAdornmentTemplateId.
    /// </summary>
    private EventAdornmentEditDto SeedFromTemplate(AdornmentTemplateDto t) => new()
    {
        Id = 0,
        EventId = _loadedEventId,
        EventAdornmentTemplateId = t.Id,
        Location = t.Location,
        Alignment = t.Alignment,
        Xoffset = t.Xoffset,
        Yoffset = t.Yoffset,
        Text = t.Text,
        BackColor = t.BackColor,
        ForeColor = t.ForeColor,
        ImageId = t.ImageId,
        ImageData = t.ImageData,
    };

    /// <summary>
    /// Field-by-field copy used for editing. ImageData is an array, so the copy refers to the same
    /// byte array as the original.
    /// </summary>
    private static EventAdornmentEditDto Clone(EventAdornmentEditDto a) => new()
    {
        Id = a.Id,
        EventId = a.EventId,
        EventAdornmentTemplateId = a.EventAdornmentTemplateId,
        Location = a.Location,
        Alignment = a.Alignment,
        Xoffset = a.Xoffset,
        Yoffset = a.Yoffset,
        Text = a.Text,
        BackColor = a.BackColor,
        ForeColor = a.ForeColor,
        ImageId = a.ImageId,
        ImageData = a.ImageData,
    };

    private static string PositionLabel(EventAdornmentEditDto a)
    {
        // Unrecognised or null codes fall back to Left and Near. For example, Location "C" with
        // Alignment "X" gives "Center · Near".
        var hAlign = a.Location switch { "C" => "Center", "R" => "Right", _ => "Left" };
        var vAlign = a.Alignment switch { "M" => "Middle", "F" => "Far", _ => "Near" };
        return $"{hAlign} · {vAlign}";
    }

    /// <summary>
    /// Unpacks a packed 32-bit ARGB int one byte at a time from the high byte down. Example:
    /// 0x80FF0000 gives A=128, R=255, G=0, B=0; masking with 0xff keeps negative ints correct after
    /// the arithmetic shift.
    /// </summary>
    private static Windows.UI.Color FromArgb(int argb) =>
        Windows.UI.Color.FromArgb(
            (byte)((argb >> 24) & 0xff),
            (byte)((argb >> 16) & 0xff),
            (byte)((argb >> 8) & 0xff),
            (byte)(argb & 0xff));

    private void Root_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        // A zero-width relayout while the control is detached must not flip
        // sticky state.
        var w = e.NewSize.Width;
        if (w <= 0)
            return;

        // Both flags are recomputed on every positive-width change, and UpdateBottomBars then
        // applies the footer choice.
        _isFooterStacked = w < FooterStackThreshold;
        _isNarrow = w < NarrowWidthThreshold;

        UpdateBottomBars();

        // The grid is rebuilt only when the width crosses the two-column breakpoint, not on every
        // resize.
        var twoCol = w >= SectionsTwoColMinWidth;
        if (twoCol != _sectionsTwoCol)
        {
            _sectionsTwoCol = twoCol;
            ReflowSections(twoCol);
        }
    }

    /// <summary>
    /// Rearranges the Details sections into two columns (Notes | Participants
    /// over Adornments | Custom fields) at the wide breakpoint, or stacks them
    /// in a single column below it.
    /// </summary>
    private void ReflowSections(bool twoCol)
    {
        // SectionsGrid can be null when a size change arrives before the named element is
        // available.
        if (SectionsGrid is null)
            return;

        SectionsGrid.ColumnDefinitions.Clear();
        SectionsGrid.RowDefinitions.Clear();

        // Column and row definitions are cleared first, so each branch starts from an empty grid
        // before placing the four cards.
        if (twoCol)
        {
            SectionsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            SectionsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            SectionsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            SectionsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            SetSectionCell(NotesCard, 0, 0);
            SetSectionCell(ParticipantsCard, 0, 1);
            SetSectionCell(AdornmentsCard, 1, 0);
            SetSectionCell(CustomFieldsCard, 1, 1);
        }
        else
        {
            SectionsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            // Single-column layout: four auto-height rows, one card per row in the same order as
            // the wide layout reads.
            for (var i = 0; i < 4; i++)
                SectionsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            SetSectionCell(NotesCard, 0, 0);
            SetSectionCell(ParticipantsCard, 1, 0);
            SetSectionCell(AdornmentsCard, 2, 0);
            SetSectionCell(CustomFieldsCard, 3, 0);
        }
    }

    private static void SetSectionCell(FrameworkElement element, int row, int column)
    {
        Grid.SetRow(element, row);
        Grid.SetColumn(element, column);
    }

    /// <summary>
    /// Chooses one bottom bar by priority: everything is hidden when the footer is suppressed or
    /// the Orders blade is active, the lock bar shows when locked, and otherwise the stacked or
    /// wide footer shows according to width.
    /// </summary>
    private void UpdateBottomBars()
    {
        if (_hideFooter || _orderBladeActive)
        {
            FooterWide.Visibility = Visibility.Collapsed;
            FooterNarrow.Visibility = Visibility.Collapsed;
            LockedBar.Visibility = Visibility.Collapsed;
            return;
        }

        if (_isLocked)
        {
            FooterWide.Visibility = Visibility.Collapsed;
            FooterNarrow.Visibility = Visibility.Collapsed;
            LockedBar.Visibility = Visibility.Visible;
            return;
        }

        LockedBar.Visibility = Visibility.Collapsed;
        FooterWide.Visibility = _isFooterStacked ? Visibility.Collapsed : Visibility.Visible;
        FooterNarrow.Visibility = _isFooterStacked ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// Does nothing unless the DataContext is an EventEditorViewModel, which UpdateErrorBanner
    /// needs.
    /// </summary>
    public async Task RefreshErrorBannerAsync()
    {
        if (DataContext is EventEditorViewModel vm)
            await UpdateErrorBanner(vm);
    }
}
