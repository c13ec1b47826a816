/*
 * Sets up the editor's child elements one by one as they are created, with one Configure method
 * per element. Most of them store the element in a field of the partial class so that other
 * members can reach it later. They also place elements in grid rows and columns, apply styles and
 * brushes from the application resources, and bind properties to paths under Event or to IsDirty
 * on the DataContext. They attach the click, check and save/cancel/delete handlers and give the
 * add buttons their tooltips.
 */
using System.Runtime.CompilerServices;
using Windows.Foundation;
using Windows.System;
using Microsoft.Extensions.Logging;
using Microsoft.UI;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Interop;
using Microsoft.UI.Xaml.Media;
using Uno.Extensions;
using Uno.Extensions.Navigation;
using Uno.Logging;
using Uno.Toolkit.UI;
using Galtaro.Api.Client;
using Galtaro.Data.Dto;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Extensions;
using Galtaro.Shell.Presentation.CustomFields;
using Galtaro.Shell.Presentation.Orders;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Shell.Services.CustomControl;
using Galtaro.Components.Cards;
using Galtaro.Components.Primitives;

namespace Galtaro.Shell.Presentation.Events;

public sealed partial class EventEditorControl : UserControl, IClosableControl
{
    /// <summary>
    /// Looks the key up only in Application.Current.Resources and casts the result directly. A
    /// resource of another type throws InvalidCastException. For a double the stored value must be
    /// a boxed double exactly, because the cast unboxes it.
    /// </summary>
    private static T LookupResource<T>(string key) => (T)Application.Current.Resources[key];

    private void ConfigureParticipantsHeaderText(TextBlock text)
    {
        Grid.SetColumn(text, 1);
        text.Style = LookupResource<Style>("GaltaroListHeaderTextStyle");
    }

    private void ConfigureParticipantsHeader(Border header)
    {
        header.Style = LookupResource<Style>("GaltaroListHeaderStyle");
    }

    private void ConfigureParticipantsList(ItemsControl list)
    {
        ParticipantsList = list;
        // The path is relative to the DataContext, so the list follows whatever
        // Event.EventEntities resolves to. When Event is replaced, the list re-points to the new
        // collection through the binding, with no code change needed here.
        list.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Path = new PropertyPath("Event.EventEntities") });
    }

    private void ConfigureSectionIcon(FontIcon icon)
    {
        icon.FontSize = LookupResource<double>("GaltaroFontSizeTitle");
        icon.FontFamily = LookupResource<FontFamily>("SymbolThemeFontFamily");
    }

    private void ConfigureAddParticipantButton(Button button)
    {
        AddParticipantButton = button;
        button.Click += OnAddParticipantClick;
        ToolTipService.SetToolTip(button, "Add participant");
    }

    private void ConfigureParticipantsCard(SectionCard card)
    {
        ParticipantsCard = card;
        // The three section cards share a two-column grid. Participants goes at row 0 column 1,
        // adornments at row 1 column 0, and custom fields at row 1 column 1. Configure methods in
        // this file leave row 0 column 0 free.
        Grid.SetRow(card, 0);
        Grid.SetColumn(card, 1);
    }

    private void ConfigureAdornmentsPanel(StackPanel panel)
    {
        AdornmentsPanel = panel;
    }

    private void ConfigureAdornmentsEmpty(TextBlock text)
    {
        AdornmentsEmpty = text;
        text.Style = LookupResource<Style>("GaltaroSupportingTextStyle");
    }

    private void ConfigureAddAdornmentButton(Button button)
    {
        AddAdornmentButton = button;
        button.Click += OnAddAdornmentClick;
        ToolTipService.SetToolTip(button, "Add adornment");
    }

    private void ConfigureAdornmentsCard(SectionCard card)
    {
        AdornmentsCard = card;
        Grid.SetRow(card, 1);
        Grid.SetColumn(card, 0);
    }

    private void ConfigureEventCustomFields(CustomFieldsControl fields)
    {
        EventCustomFields = fields;
    }

    private void ConfigureCustomFieldsCard(SectionCard card)
    {
        CustomFieldsCard = card;
        Grid.SetRow(card, 1);
        Grid.SetColumn(card, 1);
    }

    private void ConfigureSectionsGrid(Grid grid)
    {
        SectionsGrid = grid;
    }

    private void ConfigureEventPane(ScrollViewer pane)
    {
        EventPane = pane;
        Grid.SetRow(pane, 1);
        // Disabling horizontal scrolling makes the content measure at the viewport width, so
        // sections wrap or stretch instead of scrolling sideways. Vertical scrolling appears only
        // when the content is taller than the pane.
        ScrollViewer.SetVerticalScrollBarVisibility(pane, ScrollBarVisibility.Auto);
        ScrollViewer.SetHorizontalScrollBarVisibility(pane, ScrollBarVisibility.Disabled);
    }

    private void ConfigureAddOrderButton(Button button)
    {
        AddOrderButton = button;
        Grid.SetRow(button, 0);
        button.Click += OnAddOrderClick;
        ToolTipService.SetToolTip(button, "Create an order for this event");
    }

    private void ConfigureOrdersBlade(OrdersControl blade)
    {
        OrdersBlade = blade;
        Grid.SetRow(blade, 1);
    }

    private void ConfigureOrderPane(Grid pane)
    {
        OrderPane = pane;
        Grid.SetRow(pane, 1);
    }

    /// <summary>
    /// The four status check boxes differ only in the Event flag they bind to. Everything else
    /// comes from ConfigureFlagCheckBox.
    /// </summary>
    private void ConfigureCompleteCheckBox(CheckBox box) => ConfigureFlagCheckBox(box, "Event.IsComplete");

    private void ConfigureTentativeCheckBox(CheckBox box) => ConfigureFlagCheckBox(box, "Event.IsTentative");

    private void ConfigureConfirmedCheckBox(CheckBox box) => ConfigureFlagCheckBox(box, "Event.IsConfirmed");

    private void ConfigureLockedCheckBox(CheckBox box) => ConfigureFlagCheckBox(box, "Event.IsLocked");

    private void ConfigureFlagCheckBox(CheckBox box, string path)
    {
        // TwoWay writes the user's click back into the Event flag. The Checked and Unchecked
        // handlers are raised whenever IsChecked changes, so values pushed in from the bound Event
        // reach them as well as clicks.
        box.SetBinding(CheckBox.IsCheckedProperty, new Binding { Path = new PropertyPath(path), Mode = BindingMode.TwoWay });
        box.Checked += OnFlagChecked;
        box.Unchecked += OnFlagUnchecked;
    }

    private void ConfigureActionBarWide(EditorActionBar bar)
    {
        ActionBarWide = bar;
        // IsDirty uses the default one-way mode, so the bar only reflects the dirty state and
        // never sets it. Save, cancel and delete reach this control through the three events
        // below.
        bar.SetBinding(EditorActionBar.IsDirtyProperty, new Binding { Path = new PropertyPath("IsDirty") });
        bar.SaveRequested += OnSaveRequested;
        bar.CancelRequested += OnCancelRequested;
        bar.DeleteRequested += OnDeleteRequested;
    }

    private void ConfigureFooterWide(Border footer)
    {
        FooterWide = footer;
        Grid.SetRow(footer, 2);
        // The divider brush is the only visual separation set here between the footer in row 2 and
        // the pane above it.
        footer.BorderBrush = LookupResource<Brush>("DividerStrokeColorDefaultBrush");
    }
}
