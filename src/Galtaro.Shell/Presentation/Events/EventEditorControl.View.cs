/*
 * Builds the event editor's whole visual tree in code and stores the named parts in fields so the
 * control's handlers can reach them. InitializeComponent lays out a four-row grid: the header, the
 * blade area, the overlapping footers, and the report bar. It calls one Build helper per region,
 * and each helper creates its controls, assigns fields, wires event handlers and sets bindings.
 * The bindings have no explicit source, so they resolve against the DataContext this control
 * inherits. Every brush, style and size comes from Resource<T>, which reads the control's own
 * dictionary first and falls back to the application's.
 */
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto.Security;
using SectionCard = Galtaro.Components.Cards.SectionCard;
using EditorActionBar = Galtaro.Components.Primitives.EditorActionBar;
using SectionCardTab = Galtaro.Components.Cards.SectionCardTab;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Presentation.CustomFields;
using Galtaro.Shell.Presentation.Orders;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Shell.Services.CustomControl;
using Galtaro.Shell.Services.Permissions;

namespace Galtaro.Shell.Presentation.Events;

/// <summary>
/// Event editor body. A header carries the event name (display / inline editor) and the close
/// button. A SelectorBar switches between the Event blade, a sectioned form of
/// <see cref="SectionCard"/>s, and the Order blade (<see cref="OrdersControl"/>). Below sit the
/// wide and narrow action bars, the locked bar, the signature message and the report bar.
/// </summary>
public sealed partial class EventEditorControl : UserControl, IClosableControl
{
    /// <summary>
    /// Root and the fields below are set by InitializeComponent and its Build helpers, so each
    /// stays null until InitializeComponent has run.
    /// </summary>
    private UserControl Root;
    private FontIcon LockIcon;
    private StackPanel NameDisplayPanel;
    private TextBlock NameDisplay;
    private Button EditNameButton;
    private TextBox NameEditor;
    private Button CloseEditorButton;
    private SelectorBar BladeSelector;
    private SelectorBarItem EventBladeItem;
    private SelectorBarItem OrderBladeItem;
    private ScrollViewer EventPane;
    private InfoBar ErrorBanner;
    private Button EventTypeButton;
    private Flyout EventTypeFlyout;
    private ListView EventTypeList;
    private TextBlock EventTypeLabel;
    private ComboBox EventStatusCombo;
    private ComboBox PriorityCombo;
    private GaltaroDateTimePicker StartField;
    private GaltaroDateTimePicker EndField;
    private Grid SectionsGrid;
    private SectionCard NotesCard;
    private TextBox NotesBox;
    private TextBox MemoBox;
    private SectionCard ParticipantsCard;
    private ItemsControl ParticipantsList;
    private Button AddParticipantButton;
    private SectionCard AdornmentsCard;
    private StackPanel AdornmentsPanel;
    private TextBlock AdornmentsEmpty;
    private Button AddAdornmentButton;
    private SectionCard CustomFieldsCard;
    private CustomFieldsControl EventCustomFields;
    private Grid OrderPane;
    private Button AddOrderButton;
    private OrdersControl OrdersBlade;
    private Border FooterWide;
    private EditorActionBar ActionBarWide;
    private Border FooterNarrow;
    private EditorActionBar ActionBarNarrow;
    private Border LockedBar;
    private ReportActionBar ReportBar;

    /// <summary>
    /// Assembles the root grid. Rows 0, 2 and 3 size to their content and row 1 takes the remaining
    /// height, so only the blade area grows or shrinks with the control.
    /// </summary>
    private void InitializeComponent()
    {
        Resources["BoolToVisibilityConverter"] = new BoolToVisibilityConverter();

        var layout = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) },
                new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) },
                new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) },
            },
        };
        layout.Children.Add(BuildHeader());
        layout.Children.Add(BuildBladeArea());
        layout.Children.Add(BuildFooterWide());
        layout.Children.Add(BuildFooterNarrow());
        layout.Children.Add(BuildLockedBar());

        var signatureBar = new InfoBar
        {
            VerticalAlignment = VerticalAlignment.Bottom,
            Margin = new Thickness(12),
        };
        Grid.SetRow(signatureBar, 1);
        signatureBar.SetBinding(InfoBar.IsOpenProperty, new Binding { Path = new PropertyPath("SignatureSendMessageVisible"), Mode = BindingMode.TwoWay });
        signatureBar.SetBinding(InfoBar.MessageProperty, new Binding { Path = new PropertyPath("SignatureSendMessage") });
        layout.Children.Add(signatureBar);

        ReportBar = new ReportActionBar { Name = "ReportBar" };
        Grid.SetRow(ReportBar, 3);
        layout.Children.Add(ReportBar);

        Content = layout;

        Name = "Root";
        Root = this;
        HorizontalAlignment = HorizontalAlignment.Stretch;
        VerticalAlignment = VerticalAlignment.Stretch;
        SizeChanged += Root_SizeChanged;
    }

    /// <summary>
    /// Returns the local resource when the key exists there, otherwise the application resource.
    /// The result is cast to T, and unboxing is exact: a font-size resource stored as anything
    /// other than a double makes Resource&lt;double&gt; throw InvalidCastException.
    /// </summary>
    private T Resource<T>(string key) =>
        (T)(Resources.TryGetValue(key, out var local) ? local : Application.Current.Resources[key]);

    /// <summary>
    /// Builds the header as three columns: the lock icon, the name area (which takes the spare
    /// width) and the close button.
    /// </summary>
    private Grid BuildHeader()
    {
        // Only a bottom border is drawn, which separates the header from the selector below it.
        var header = new Grid
        {
            Padding = new Thickness(16, 12, 16, 12),
            ColumnSpacing = 8,
            BorderThickness = new Thickness(0, 0, 0, 1),
            BorderBrush = Resource<Brush>("DividerStrokeColorDefaultBrush"),
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) },
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) },
            },
        };
        Grid.SetRow(header, 0);

        LockIcon = new FontIcon
        {
            Name = "LockIcon",
            Glyph = "\uE72E",
            VerticalAlignment = VerticalAlignment.Center,
            FontSize = Resource<double>("GaltaroFontSizeHeader"),
            Foreground = Resource<Brush>("SystemFillColorCautionBrush"),
        };
        Grid.SetColumn(LockIcon, 0);
        ToolTipService.SetToolTip(LockIcon, "This event is locked");
        // The icon is visible only while IsLocked is true. The converter maps false to Collapsed,
        // so the name column then starts at the left edge.
        LockIcon.SetBinding(VisibilityProperty, new Binding { Path = new PropertyPath("IsLocked"), Converter = Resource<IValueConverter>("BoolToVisibilityConverter") });
        header.Children.Add(LockIcon);

        // The read-only name panel and the inline editor share this one-cell grid. The editor
        // starts collapsed, and showing one of them means collapsing the other.
        var nameHost = new Grid();
        Grid.SetColumn(nameHost, 1);

        NameDisplayPanel = new StackPanel
        {
            Name = "NameDisplayPanel",
            Orientation = Orientation.Horizontal,
            VerticalAlignment = VerticalAlignment.Center,
            Spacing = 4,
        };
        NameDisplay = new TextBlock
        {
            Name = "NameDisplay",
            FontSize = 18,
            FontWeight = FontWeights.SemiBold,
            VerticalAlignment = VerticalAlignment.Center,
            TextWrapping = TextWrapping.Wrap,
            Visibility = Visibility.Visible,
        };
        // OneWay by default, so the display follows Event.EventName but never writes it.
        NameDisplay.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("Event.EventName") });
        NameDisplayPanel.Children.Add(NameDisplay);

        // Zero minimum sizes and two-pixel padding let the button shrink to its small icon. The
        // negative top margin lifts it level with the top of the name text.
        EditNameButton = new Button
        {
            Name = "EditNameButton",
            VerticalAlignment = VerticalAlignment.Top,
            Margin = new Thickness(0, -4, 0, 0),
            Padding = new Thickness(2),
            MinWidth = 0,
            MinHeight = 0,
            Background = new SolidColorBrush(Colors.Transparent),
            BorderThickness = new Thickness(0),
            Content = new FontIcon
            {
                Glyph = "\uE70F",
                FontSize = 11,
                FontFamily = Resource<FontFamily>("SymbolThemeFontFamily"),
            },
        };
        EditNameButton.Click += EditNameButton_Click;
        ToolTipService.SetToolTip(EditNameButton, "Edit name");
        NameDisplayPanel.Children.Add(EditNameButton);
        nameHost.Children.Add(NameDisplayPanel);

        NameEditor = new TextBox
        {
            Name = "NameEditor",
            FontSize = 18,
            FontWeight = FontWeights.SemiBold,
            VerticalAlignment = VerticalAlignment.Center,
            AcceptsReturn = false,
            Visibility = Visibility.Collapsed,
        };
        // TwoWay binding to the same path as NameDisplay, so text committed here is what the
        // display shows after the swap back.
        NameEditor.SetBinding(TextBox.TextProperty, new Binding { Path = new PropertyPath("Event.EventName"), Mode = BindingMode.TwoWay });
        // The editor does not accept Return, so a pressed Enter reaches the KeyDown handler
        // instead of adding a line.
        NameEditor.KeyDown += NameEditor_KeyDown;
        NameEditor.TextChanged += NameEditor_TextChanged;
        NameEditor.LostFocus += NameEditor_LostFocus;
        nameHost.Children.Add(NameEditor);
        header.Children.Add(nameHost);

        CloseEditorButton = new Button
        {
            Name = "CloseEditorButton",
            VerticalAlignment = VerticalAlignment.Top,
            Style = Resource<Style>("CloseButtonStyle"),
        };
        Grid.SetColumn(CloseEditorButton, 2);
        CloseEditorButton.Click += CloseEditorButton_Click;
        ToolTipService.SetToolTip(CloseEditorButton, "Close");
        // The automation name gives screen readers a fuller label than the tooltip.
        AutomationProperties.SetName(CloseEditorButton, "Close editor");
        header.Children.Add(CloseEditorButton);

        return header;
    }

    /// <summary>
    /// Builds the selector row and, beneath it, the two panes in the same cell. The Event pane
    /// shows first, matching the item that is preselected.
    /// </summary>
    private Grid BuildBladeArea()
    {
        var blades = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) },
                new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
            },
        };
        Grid.SetRow(blades, 1);

        // IsSelected starts on the Event item, which agrees with OrderPane starting collapsed. If
        // either default changes, the other must change with it.
        EventBladeItem = new SelectorBarItem { Name = "EventBladeItem", Text = "Event", IsSelected = true };
        OrderBladeItem = new SelectorBarItem { Name = "OrderBladeItem", Text = "Order" };
        BladeSelector = new SelectorBar
        {
            Name = "BladeSelector",
            Margin = new Thickness(16, 4, 16, 0),
        };
        BladeSelector.Items.Add(EventBladeItem);
        BladeSelector.Items.Add(OrderBladeItem);
        Grid.SetRow(BladeSelector, 0);
        // The handler is attached after both items are added and preselected, so filling the bar
        // does not call it.
        BladeSelector.SelectionChanged += BladeSelector_SelectionChanged;
        blades.Children.Add(BladeSelector);

        blades.Children.Add(BuildEventPane());
        blades.Children.Add(BuildOrderPane());
        return blades;
    }

    /// <summary>
    /// Wraps the form in a vertical ScrollViewer: the error banner, the summary card, then the
    /// two-by-two sections grid.
    /// </summary>
    private ScrollViewer BuildEventPane()
    {
        var form = new StackPanel { Spacing = 12 };

        // The banner starts closed and the user can dismiss it. It is the first child, so it
        // appears above the summary card when opened.
        ErrorBanner = new InfoBar
        {
            Name = "ErrorBanner",
            Severity = InfoBarSeverity.Error,
            IsClosable = true,
            IsOpen = false,
        };
        form.Children.Add(ErrorBanner);
        form.Children.Add(BuildSummaryCard());
        form.Children.Add(BuildSectionsGrid());

        EventPane = new ScrollViewer
        {
            Name = "EventPane",
            Padding = new Thickness(16, 12, 16, 12),
            Content = form,
        };
        Grid.SetRow(EventPane, 1);
        // Vertical scrolling appears only when the form is taller than the pane.
        ScrollViewer.SetVerticalScrollBarVisibility(EventPane, ScrollBarVisibility.Auto);
        // Disabling horizontal scrolling limits the content to the viewport width, so star columns
        // divide the real width and wrapping text can wrap. Without it the content would be
        // measured with unlimited width.
        ScrollViewer.SetHorizontalScrollBarVisibility(EventPane, ScrollBarVisibility.Disabled);
        return EventPane;
    }

    /// <summary>
    /// Builds the summary card: a row with type, status and priority, then a row with the start and
    /// end pickers.
    /// </summary>
    private SectionCard BuildSummaryCard()
    {
        // The 2*, 1*, 1* columns give the type picker half the width. At 600 pixels, minus two
        // 12-pixel gaps, the 576 that remains splits into 288, 144 and 144.
        var firstRow = new Grid
        {
            ColumnSpacing = 12,
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) },
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
            },
        };

        var typeColumn = new StackPanel { Spacing = 4 };
        Grid.SetColumn(typeColumn, 0);
        typeColumn.Children.Add(FieldLabel("Type"));

        // The type is picked from a single-selection ListView inside a flyout rather than a
        // ComboBox, which lets the list show group headers. MaxHeight caps the flyout at 400
        // pixels and makes longer lists scroll.
        EventTypeList = new ListView
        {
            Name = "EventTypeList",
            SelectionMode = ListViewSelectionMode.Single,
            MaxHeight = 400,
            MinWidth = 280,
            ItemContainerStyle = Resource<Style>("GaltaroListViewItemStyle"),
            ItemTemplate = EventTypeItemTemplate(),
        };
        // Group headers appear only when ItemsSource supplies grouped data. HidesIfEmpty hides the
        // header of any group that has no items.
        EventTypeList.GroupStyle.Add(new GroupStyle
        {
            HidesIfEmpty = true,
            HeaderTemplate = EventTypeGroupHeaderTemplate(),
        });
        EventTypeList.SelectionChanged += EventTypeList_SelectionChanged;

        EventTypeFlyout = new Flyout
        {
            Placement = FlyoutPlacementMode.Bottom,
            Content = EventTypeList,
        };

        // The label starts as "(none)" and is not bound, so it shows a chosen type only when the
        // selection handler sets its text.
        EventTypeLabel = new TextBlock
        {
            Name = "EventTypeLabel",
            Text = "(none)",
            VerticalAlignment = VerticalAlignment.Center,
            TextTrimming = TextTrimming.CharacterEllipsis,
        };
        var chevron = new FontIcon
        {
            Glyph = "\uE70D",
            FontSize = 10,
            Margin = new Thickness(8, 0, 0, 0),
            VerticalAlignment = VerticalAlignment.Center,
        };
        // The chevron takes the auto column and the label the star column. A long type name is cut
        // off with an ellipsis instead of pushing the chevron out of place.
        Grid.SetColumn(chevron, 1);
        var typeDisplay = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) },
            },
        };
        typeDisplay.Children.Add(EventTypeLabel);
        typeDisplay.Children.Add(chevron);

        // Stretching both the button and its content makes the typeDisplay grid as wide as the
        // button, which keeps the chevron on the right edge.
        EventTypeButton = new Button
        {
            Name = "EventTypeButton",
            HorizontalAlignment = HorizontalAlignment.Stretch,
            HorizontalContentAlignment = HorizontalAlignment.Stretch,
            Padding = new Thickness(10, 6, 10, 6),
            Flyout = EventTypeFlyout,
            Content = typeDisplay,
        };
        typeColumn.Children.Add(EventTypeButton);
        firstRow.Children.Add(typeColumn);

        var statusColumn = new StackPanel { Spacing = 4 };
        Grid.SetColumn(statusColumn, 1);
        statusColumn.Children.Add(FieldLabel("Status"));
        // Items in the status and priority lists must expose Name and Id: Name is the text shown
        // and Id is what SelectedValue returns.
        EventStatusCombo = LookupCombo("EventStatusCombo");
        EventStatusCombo.SelectionChanged += EventStatusCombo_SelectionChanged;
        statusColumn.Children.Add(EventStatusCombo);
        firstRow.Children.Add(statusColumn);

        var priorityColumn = new StackPanel { Spacing = 4 };
        Grid.SetColumn(priorityColumn, 2);
        priorityColumn.Children.Add(FieldLabel("Priority"));
        PriorityCombo = LookupCombo("PriorityCombo");
        PriorityCombo.SelectionChanged += PriorityCombo_SelectionChanged;
        priorityColumn.Children.Add(PriorityCombo);
        firstRow.Children.Add(priorityColumn);

        var dateRow = new Grid
        {
            ColumnSpacing = 12,
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
            },
        };
        // The start and end pickers report changes through ValueChanged and are not bound here, so
        // their values move only through code and their handlers.
        StartField = new GaltaroDateTimePicker { Name = "StartField", Header = "Start" };
        Grid.SetColumn(StartField, 0);
        StartField.ValueChanged += StartField_ValueChanged;
        dateRow.Children.Add(StartField);
        EndField = new GaltaroDateTimePicker { Name = "EndField", Header = "End" };
        Grid.SetColumn(EndField, 1);
        EndField.ValueChanged += EndField_ValueChanged;
        dateRow.Children.Add(EndField);

        var body = new StackPanel { Spacing = 12 };
        body.Children.Add(firstRow);
        body.Children.Add(dateRow);
        return new SectionCard { Body = body };
    }

    /// <summary>
    /// Builds a two-by-two grid: notes top left, participants top right, adornments bottom left,
    /// custom fields bottom right. Both rows size to content.
    /// </summary>
    private Grid BuildSectionsGrid()
    {
        SectionsGrid = new Grid
        {
            Name = "SectionsGrid",
            ColumnSpacing = 12,
            RowSpacing = 12,
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
            },
            RowDefinitions =
            {
                new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) },
                new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) },
            },
        };

        // AcceptsReturn allows multi-line notes. MinHeight keeps roughly a few lines visible even
        // when the text is empty.
        NotesBox = new TextBox
        {
            Name = "NotesBox",
            Header = "Notes",
            TextWrapping = TextWrapping.Wrap,
            AcceptsReturn = true,
            MinHeight = 80,
            HorizontalAlignment = HorizontalAlignment.Stretch,
        };
        // TwoWay binding writes the notes back to Event.Notes. TextChanged fires separately, so
        // the handler can react to each edit.
        NotesBox.SetBinding(TextBox.TextProperty, new Binding { Path = new PropertyPath("Event.Notes"), Mode = BindingMode.TwoWay });
        NotesBox.TextChanged += NotesBox_TextChanged;
        MemoBox = new TextBox
        {
            Name = "MemoBox",
            Header = "Memo (internal)",
            TextWrapping = TextWrapping.Wrap,
            AcceptsReturn = true,
            MinHeight = 60,
            HorizontalAlignment = HorizontalAlignment.Stretch,
        };
        MemoBox.SetBinding(TextBox.TextProperty, new Binding { Path = new PropertyPath("Event.Memo"), Mode = BindingMode.TwoWay });
        MemoBox.TextChanged += MemoBox_TextChanged;
        var notesBody = new StackPanel { Spacing = 12 };
        notesBody.Children.Add(NotesBox);
        notesBody.Children.Add(MemoBox);
        // Top alignment keeps each card at its own height, so a short card is not stretched to
        // match a taller neighbour in the same row.
        NotesCard = new SectionCard
        {
            Name = "NotesCard",
            VerticalAlignment = VerticalAlignment.Top,
            Body = notesBody,
        };
        Grid.SetRow(NotesCard, 0);
        Grid.SetColumn(NotesCard, 0);
        SectionsGrid.Children.Add(NotesCard);

        var roleHeader = new TextBlock { Text = "Role", Style = Resource<Style>("GaltaroListHeaderTextStyle") };
        Grid.SetColumn(roleHeader, 0);
        var entityHeader = new TextBlock { Text = "Entity", Style = Resource<Style>("GaltaroListHeaderTextStyle") };
        Grid.SetColumn(entityHeader, 1);
        // The header row has four columns but fills only the first two. The fourth keeps at least
        // 32 pixels reserved at the right, and the empty third auto column collapses to zero
        // width.
        var listHeaderGrid = new Grid
        {
            ColumnSpacing = 8,
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto), MinWidth = 100 },
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) },
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto), MinWidth = 32 },
            },
        };
        listHeaderGrid.Children.Add(roleHeader);
        listHeaderGrid.Children.Add(entityHeader);

        ParticipantsList = new ItemsControl
        {
            Name = "ParticipantsList",
            ItemTemplate = ParticipantItemTemplate(),
        };
        // An ItemsControl has neither selection nor its own scrolling, so the list grows with
        // Event.EventEntities and scrolls with the outer pane.
        ParticipantsList.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Path = new PropertyPath("Event.EventEntities") });
        // AddGlyphButton is shared with the adornments card, so both add buttons look the same and
        // differ only in name, tooltip and handler.
        AddParticipantButton = AddGlyphButton("AddParticipantButton", "Add participant", AddParticipant_Click);

        var participantsBody = new StackPanel { Spacing = 6 };
        participantsBody.Children.Add(new Border
        {
            Style = Resource<Style>("GaltaroListHeaderStyle"),
            Child = listHeaderGrid,
        });
        participantsBody.Children.Add(ParticipantsList);
        participantsBody.Children.Add(AddParticipantButton);
        ParticipantsCard = new SectionCard
        {
            Name = "ParticipantsCard",
            VerticalAlignment = VerticalAlignment.Top,
        };
        // Unlike the notes card, which uses Body, this card puts its content in a single tab.
        ParticipantsCard.Tabs.Add(new SectionCardTab { Header = "Participants", Content = participantsBody });
        Grid.SetRow(ParticipantsCard, 0);
        Grid.SetColumn(ParticipantsCard, 1);
        SectionsGrid.Children.Add(ParticipantsCard);

        // AdornmentsPanel is created empty, so at build time only the empty-state text has
        // anything to show. Both elements start visible.
        AdornmentsPanel = new StackPanel { Name = "AdornmentsPanel" };
        AdornmentsEmpty = new TextBlock
        {
            Name = "AdornmentsEmpty",
            Text = "No adornments.",
            Style = Resource<Style>("GaltaroSupportingTextStyle"),
        };
        AddAdornmentButton = AddGlyphButton("AddAdornmentButton", "Add adornment", AddAdornment_Click);
        var adornmentsBody = new StackPanel { Spacing = 6 };
        adornmentsBody.Children.Add(AdornmentsPanel);
        adornmentsBody.Children.Add(AdornmentsEmpty);
        adornmentsBody.Children.Add(AddAdornmentButton);
        AdornmentsCard = new SectionCard
        {
            Name = "AdornmentsCard",
            VerticalAlignment = VerticalAlignment.Top,
        };
        AdornmentsCard.Tabs.Add(new SectionCardTab { Header = "Adornments", Content = adornmentsBody });
        Grid.SetRow(AdornmentsCard, 1);
        Grid.SetColumn(AdornmentsCard, 0);
        SectionsGrid.Children.Add(AdornmentsCard);

        // MinHeight keeps the custom fields card at least 120 pixels tall even before any fields
        // are loaded.
        EventCustomFields = new CustomFieldsControl { Name = "EventCustomFields", MinHeight = 120 };
        CustomFieldsCard = new SectionCard
        {
            Name = "CustomFieldsCard",
            VerticalAlignment = VerticalAlignment.Top,
        };
        CustomFieldsCard.Tabs.Add(new SectionCardTab { Header = "Custom Fields", Content = EventCustomFields });
        Grid.SetRow(CustomFieldsCard, 1);
        Grid.SetColumn(CustomFieldsCard, 1);
        SectionsGrid.Children.Add(CustomFieldsCard);

        return SectionsGrid;
    }

    /// <summary>
    /// Builds the Order blade: the Add Order button above the OrdersControl, which fills the
    /// remaining height. The pane starts collapsed.
    /// </summary>
    private Grid BuildOrderPane()
    {
        OrderPane = new Grid
        {
            Name = "OrderPane",
            Visibility = Visibility.Collapsed,
            RowDefinitions =
            {
                new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) },
                new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
            },
        };
        Grid.SetRow(OrderPane, 1);

        var addOrderContent = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
        // The icon layers the front glyph over the geometry resource named by BackGeometryKey.
        addOrderContent.Children.Add(new OverlayGlyphIcon
        {
            BackGeometryKey = "price_tag",
            FrontGlyph = "\uE710",
            Size = 20,
            VerticalAlignment = VerticalAlignment.Center,
        });
        addOrderContent.Children.Add(new TextBlock { Text = "Add Order", VerticalAlignment = VerticalAlignment.Center });

        AddOrderButton = new Button
        {
            Name = "AddOrderButton",
            HorizontalAlignment = HorizontalAlignment.Left,
            Margin = new Thickness(16, 8, 16, 4),
            Content = addOrderContent,
        };
        Grid.SetRow(AddOrderButton, 0);
        AddOrderButton.Click += AddOrder_Click;
        ToolTipService.SetToolTip(AddOrderButton, "Create an order for this event");
        OrderPane.Children.Add(AddOrderButton);

        OrdersBlade = new OrdersControl { Name = "OrdersBlade" };
        Grid.SetRow(OrdersBlade, 1);
        OrderPane.Children.Add(OrdersBlade);

        return OrderPane;
    }

    /// <summary>
    /// Builds the footer for wide layouts: the state checkboxes and the saving ring sit in the
    /// action bar's center slot, between its buttons.
    /// </summary>
    private Border BuildFooterWide()
    {
        var flags = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 12,
            VerticalAlignment = VerticalAlignment.Center,
        };
        AddStateFlags(flags);

        // The wide and narrow footers each get their own action bar with the same handlers, so
        // saving, cancelling or deleting behaves the same from either one.
        ActionBarWide = BuildActionBar("ActionBarWide");
        ActionBarWide.CenterContent = flags;

        FooterWide = new Border
        {
            Name = "FooterWide",
            Padding = new Thickness(16, 10, 16, 10),
            BorderThickness = new Thickness(0, 1, 0, 0),
            BorderBrush = Resource<Brush>("DividerStrokeColorDefaultBrush"),
            Child = ActionBarWide,
        };
        Grid.SetRow(FooterWide, 2);
        return FooterWide;
    }

    /// <summary>
    /// Builds the footer for narrow layouts, with the flags stacked above the action bar. It starts
    /// collapsed, while the wide footer in the same row is visible.
    /// </summary>
    private Border BuildFooterNarrow()
    {
        var flags = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 12 };
        // This second call makes a second set of checkboxes bound to the same Event properties.
        // The two sets match only through the bound source and its change notifications.
        AddStateFlags(flags);

        ActionBarNarrow = BuildActionBar("ActionBarNarrow");

        var stack = new StackPanel { Spacing = 8 };
        stack.Children.Add(flags);
        stack.Children.Add(ActionBarNarrow);

        FooterNarrow = new Border
        {
            Name = "FooterNarrow",
            Padding = new Thickness(16, 10, 16, 10),
            BorderThickness = new Thickness(0, 1, 0, 0),
            Visibility = Visibility.Collapsed,
            BorderBrush = Resource<Brush>("DividerStrokeColorDefaultBrush"),
            Child = stack,
        };
        Grid.SetRow(FooterNarrow, 2);
        return FooterNarrow;
    }

    /// <summary>
    /// Builds the locked banner: an icon, two lines of text, and an Unlock button. It shares row 2
    /// with both footers and starts collapsed.
    /// </summary>
    private Border BuildLockedBar()
    {
        var icon = new FontIcon
        {
            Glyph = "\uE72E",
            VerticalAlignment = VerticalAlignment.Center,
            FontSize = Resource<double>("GaltaroFontSizeDialogTitle"),
            Foreground = Resource<Brush>("SystemFillColorCautionBrush"),
        };
        Grid.SetColumn(icon, 0);

        var text = new StackPanel { VerticalAlignment = VerticalAlignment.Center };
        text.Children.Add(new TextBlock { Text = "This event is locked", FontWeight = FontWeights.SemiBold });
        text.Children.Add(new TextBlock
        {
            Text = "Editing is disabled until it's unlocked.",
            Style = Resource<Style>("GaltaroSupportingTextStyle"),
        });
        Grid.SetColumn(text, 1);

        // The Unlock button is not kept in a field. It is reached only through its Click handler
        // and the permission requirement below.
        var unlock = new Button
        {
            Content = "Unlock",
            VerticalAlignment = VerticalAlignment.Center,
            Style = Resource<Style>("AccentButtonStyle"),
        };
        Grid.SetColumn(unlock, 2);
        unlock.Click += Unlock_Click;
        // Ties the button to the EventUnlock permission through PermissionGate's attached
        // property.
        PermissionGate.SetRequires(unlock, PermissionEnum.EventUnlock);

        var content = new Grid
        {
            ColumnSpacing = 12,
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) },
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) },
            },
        };
        content.Children.Add(icon);
        content.Children.Add(text);
        content.Children.Add(unlock);

        LockedBar = new Border
        {
            Name = "LockedBar",
            Visibility = Visibility.Collapsed,
            BorderThickness = new Thickness(0, 1, 0, 0),
            Padding = new Thickness(16, 12, 16, 12),
            Background = Resource<Brush>("SystemFillColorCautionBackgroundBrush"),
            BorderBrush = Resource<Brush>("DividerStrokeColorDefaultBrush"),
            Child = content,
        };
        Grid.SetRow(LockedBar, 2);
        return LockedBar;
    }

    /// <summary>
    /// Label style shared by the type, status and priority columns. It is an instance method
    /// because it reads resources through Resource&lt;T&gt;.
    /// </summary>
    private TextBlock FieldLabel(string text) => new TextBlock
    {
        Text = text,
        Foreground = Resource<Brush>("TextFillColorSecondaryBrush"),
        FontSize = Resource<double>("GaltaroFontSizeBody"),
    };

    /// <summary>
    /// Static because it reads no resources. The name passed in becomes the element's Name.
    /// </summary>
    private static ComboBox LookupCombo(string name) => new ComboBox
    {
        Name = name,
        DisplayMemberPath = "Name",
        SelectedValuePath = "Id",
        HorizontalAlignment = HorizontalAlignment.Stretch,
    };

    /// <summary>
    /// Creates a left-aligned add button that shows a symbol-font glyph at the title font size, and
    /// attaches the click handler and tooltip.
    /// </summary>
    private Button AddGlyphButton(string name, string toolTip, RoutedEventHandler click)
    {
        var button = new Button
        {
            Name = name,
            HorizontalAlignment = HorizontalAlignment.Left,
            Margin = new Thickness(0, 4, 0, 0),
            Content = new FontIcon
            {
                Glyph = "\uE710",
                FontSize = Resource<double>("GaltaroFontSizeTitle"),
                FontFamily = Resource<FontFamily>("SymbolThemeFontFamily"),
            },
        };
        button.Click += click;
        ToolTipService.SetToolTip(button, toolTip);
        return button;
    }

    /// <summary>
    /// Adds four state checkboxes and a saving indicator to the given panel. It runs once for each
    /// footer.
    /// </summary>
    private void AddStateFlags(Panel panel)
    {
        panel.Children.Add(StateFlag("Complete", "Event.IsComplete", CompleteCheck_Checked, CompleteCheck_Unchecked));
        panel.Children.Add(StateFlag("Tentative", "Event.IsTentative", TentativeCheck_Checked, TentativeCheck_Unchecked));
        panel.Children.Add(StateFlag("Confirmed", "Event.IsConfirmed", ConfirmedCheck_Checked, ConfirmedCheck_Unchecked));
        panel.Children.Add(StateFlag("Locked", "Event.IsLocked", LockedCheck_Checked, LockedCheck_Unchecked));

        // The ring's IsActive and Visibility are both bound to IsSaving, so it runs and takes up
        // space only while a save is in progress.
        var saving = new ProgressRing
        {
            Width = 20,
            Height = 20,
            Margin = new Thickness(8, 0, 0, 0),
        };
        saving.SetBinding(ProgressRing.IsActiveProperty, new Binding { Path = new PropertyPath("IsSaving") });
        saving.SetBinding(VisibilityProperty, new Binding { Path = new PropertyPath("IsSaving"), Converter = Resource<IValueConverter>("BoolToVisibilityConverter") });
        panel.Children.Add(saving);
    }

    /// <summary>
    /// Creates a checkbox bound TwoWay to the given path. Checked and Unchecked fire whenever
    /// IsChecked changes, including changes pushed in by the binding, not only user clicks.
    /// </summary>
    private static CheckBox StateFlag(string label, string path, RoutedEventHandler onChecked, RoutedEventHandler onUnchecked)
    {
        // A zero MinWidth makes each box only as wide as its label, so four fit in one row.
        var check = new CheckBox { Content = label, MinWidth = 0 };
        check.SetBinding(ToggleButton.IsCheckedProperty, new Binding { Path = new PropertyPath(path), Mode = BindingMode.TwoWay });
        check.Checked += onChecked;
        check.Unchecked += onUnchecked;
        return check;
    }

    /// <summary>
    /// Creates an action bar with delete shown, dirty state bound one way from IsDirty, and save,
    /// cancel and delete routed to shared handlers.
    /// </summary>
    private EditorActionBar BuildActionBar(string name)
    {
        var bar = new EditorActionBar { Name = name, ShowDelete = true };
        bar.SetBinding(EditorActionBar.IsDirtyProperty, new Binding { Path = new PropertyPath("IsDirty") });
        bar.SaveRequested += ActionBar_SaveRequested;
        bar.CancelRequested += ActionBar_CancelRequested;
        bar.DeleteRequested += ActionBar_DeleteRequested;
        return bar;
    }
}
