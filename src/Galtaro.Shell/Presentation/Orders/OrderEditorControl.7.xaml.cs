/*
 * Builds the order editor's visual tree in code. Each Build method creates one section, stores its
 * named controls in fields, applies styles, fonts and brushes by resource key, and subscribes
 * click, expand, selection and size handlers. Some controls are also tagged with permission
 * requirements through PermissionGate. BuildBodyGrid calls BuildBodySelector and BuildNotesPane
 * for their side effects, then reads the BodySelector and NotesPane fields they fill, so that
 * order must hold.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Security;
using Galtaro.Shell.Services.Permissions;

namespace Galtaro.Shell.Presentation.Orders;

public sealed partial class OrderEditorControl : UserControl
{
    /// <summary>
    /// Named controls filled by the Build methods below. The null! initializer only silences
    /// nullable warnings, so reading a field before its Build method has run yields null.
    /// </summary>
    private ItemsControl OrderEntitiesList = null!;
    private Button AddOrderEntityButton = null!;
    private Expander HeaderExpander = null!;
    private FontIcon HeaderTabIcon = null!;
    private Button HeaderTab = null!;
    private SelectorBarItem OrderItemsItem = null!;
    private SelectorBarItem PaymentsItem = null!;
    private SelectorBarItem CommissionsItem = null!;
    private SelectorBarItem NotesItem = null!;
    private SelectorBarItem ShippingItem = null!;
    private SelectorBar BodySelector = null!;
    private OrderItemsGridControl ItemsGrid = null!;
    private OrderPaymentsTabControl PaymentsTab = null!;
    private OrderCommissionsTabControl CommissionsTab = null!;
    private Button NotesEditButton = null!;
    private TextBox NotesBox = null!;
    private TextBox MemoBox = null!;
    private StackPanel NotesPane = null!;
    private OrderShippingAddressTabControl ShippingTab = null!;
    private TextBlock FooterCompactStatusText = null!;
    private TextBlock FooterCompactTotalsText = null!;
    private Grid FooterCompactPanel = null!;
    private TextBlock FooterPaidText = null!;
    private TextBlock FooterPostedText = null!;

    /// <summary>
    /// Looks in the control's own Resources first, then in Application.Current.Resources, and uses
    /// the first hit. If the key is in neither, nothing is set and the property keeps its default,
    /// with no exception. Example: a key found only at application level fails the first
    /// TryGetValue, passes the second, and that value is applied.
    /// </summary>
    private void ApplyLayoutResource(DependencyObject target, DependencyProperty property, string key)
    {
        if (Resources.TryGetValue(key, out var value) || Application.Current.Resources.TryGetValue(key, out value))
        {
            target.SetValue(property, value);
        }
    }

    /// <summary>
    /// Builds a two-cell list header. The cells get no text here; both cells and the surrounding
    /// border take their styles from the list header resource keys.
    /// </summary>
    private Border BuildOrderEntitiesHeader()
    {
        var firstHeaderText = new TextBlock();
        Grid.SetColumn(firstHeaderText, 0);
        ApplyLayoutResource(firstHeaderText, FrameworkElement.StyleProperty, "GaltaroListHeaderTextStyle");

        var secondHeaderText = new TextBlock();
        Grid.SetColumn(secondHeaderText, 1);
        ApplyLayoutResource(secondHeaderText, FrameworkElement.StyleProperty, "GaltaroListHeaderTextStyle");

        var headerGrid = new Grid();
        headerGrid.Children.Add(firstHeaderText);
        headerGrid.Children.Add(secondHeaderText);

        var header = new Border { Child = headerGrid };
        ApplyLayoutResource(header, FrameworkElement.StyleProperty, "GaltaroListHeaderStyle");
        return header;
    }

    private ItemsControl BuildOrderEntitiesList()
    {
        // The ItemsControl is kept in a field so other members of the class can reach it after
        // construction; the Name also lets name-based lookups find it.
        OrderEntitiesList = new ItemsControl { Name = "OrderEntitiesList" };
        return OrderEntitiesList;
    }

    private Button BuildAddOrderEntityButton()
    {
        // The icon's size and symbol font come from resources; if either key is missing, the icon
        // keeps its default font.
        var addIcon = new FontIcon();
        ApplyLayoutResource(addIcon, FontIcon.FontSizeProperty, "GaltaroFontSizeTitle");
        ApplyLayoutResource(addIcon, FontIcon.FontFamilyProperty, "SymbolThemeFontFamily");

        AddOrderEntityButton = new Button { Name = "AddOrderEntityButton", Content = addIcon };
        ToolTipService.SetToolTip(AddOrderEntityButton, "Add order entity");
        // The requirement is attached with SetRequires, unlike NotesEditButton, which uses
        // SetDisablesIfMissing, so the two buttons are handled by different PermissionGate calls
        // for the same OrdersEdit permission.
        PermissionGate.SetRequires(AddOrderEntityButton, PermissionEnum.OrdersEdit);
        AddOrderEntityButton.Click += AddOrderEntityButton_Click;
        return AddOrderEntityButton;
    }

    private Expander BuildHeaderExpander(object content)
    {
        // The expander goes into row 1 of its parent grid, the same row BuildHeaderTab gives
        // HeaderTab. It subscribes to Expanding, which is raised before it opens, and to
        // Collapsed, which is raised after it closes.
        HeaderExpander = new Expander { Name = "HeaderExpander", Content = content };
        Grid.SetRow(HeaderExpander, 1);
        ApplyLayoutResource(HeaderExpander, Control.BorderBrushProperty, "GaltaroSectionDividerBrush");
        HeaderExpander.Expanding += HeaderExpander_Expanding;
        HeaderExpander.Collapsed += HeaderExpander_Collapsed;
        return HeaderExpander;
    }

    private Button BuildHeaderTab()
    {
        // The icon is kept in a field, separate from the button, so its glyph can be set after
        // construction.
        HeaderTabIcon = new FontIcon { Name = "HeaderTabIcon" };
        ApplyLayoutResource(HeaderTabIcon, FontIcon.FontFamilyProperty, "SymbolThemeFontFamily");

        HeaderTab = new Button { Name = "HeaderTab", Content = HeaderTabIcon };
        Grid.SetRow(HeaderTab, 1);
        ApplyLayoutResource(HeaderTab, FrameworkElement.StyleProperty, "GaltaroSlideTabButtonStyle");
        HeaderTab.Click += HeaderTab_Click;
        ToolTipService.SetToolTip(HeaderTab, "Show/hide order details");
        return HeaderTab;
    }

    private SelectorBar BuildBodySelector()
    {
        // Items are added to the bar in a fixed order: items, payments, commissions, notes,
        // shipping. That order is the display order and the index order seen by the selection
        // handler.
        OrderItemsItem = new SelectorBarItem { Name = "OrderItemsItem" };
        ToolTipService.SetToolTip(OrderItemsItem, "Order Items");

        PaymentsItem = new SelectorBarItem { Name = "PaymentsItem" };
        ToolTipService.SetToolTip(PaymentsItem, "Payments");

        CommissionsItem = new SelectorBarItem { Name = "CommissionsItem" };
        ToolTipService.SetToolTip(CommissionsItem, "Commissions");
        // Commissions is the only tab tagged with a permission, CommissionsView. The other four
        // tabs carry no requirement.
        PermissionGate.SetRequires(CommissionsItem, PermissionEnum.CommissionsView);

        NotesItem = new SelectorBarItem { Name = "NotesItem" };
        ToolTipService.SetToolTip(NotesItem, "Notes");

        ShippingItem = new SelectorBarItem { Name = "ShippingItem" };
        ToolTipService.SetToolTip(ShippingItem, "Shipping / Service Address");

        BodySelector = new SelectorBar { Name = "BodySelector" };
        BodySelector.Items.Add(OrderItemsItem);
        BodySelector.Items.Add(PaymentsItem);
        BodySelector.Items.Add(CommissionsItem);
        BodySelector.Items.Add(NotesItem);
        BodySelector.Items.Add(ShippingItem);
        Grid.SetRow(BodySelector, 0);
        // Each tab change raises BodySelector_SelectionChanged.
        BodySelector.SelectionChanged += BodySelector_SelectionChanged;
        return BodySelector;
    }

    private StackPanel BuildNotesPane()
    {
        var notesLabel = new TextBlock();
        Grid.SetColumn(notesLabel, 0);
        ApplyLayoutResource(notesLabel, TextBlock.FontSizeProperty, "GaltaroFontSizeBody");
        ApplyLayoutResource(notesLabel, TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush");

        var editIcon = new FontIcon();
        ApplyLayoutResource(editIcon, FontIcon.FontSizeProperty, "GaltaroFontSizeTitle");

        NotesEditButton = new Button { Name = "NotesEditButton", Content = editIcon };
        Grid.SetColumn(NotesEditButton, 1);
        ToolTipService.SetToolTip(NotesEditButton, "Edit notes");
        // Uses SetDisablesIfMissing rather than SetRequires; only this call ties the button to
        // OrdersEdit.
        PermissionGate.SetDisablesIfMissing(NotesEditButton, PermissionEnum.OrdersEdit);
        NotesEditButton.Click += NotesEditButton_Click;

        var notesHeader = new Grid();
        notesHeader.Children.Add(notesLabel);
        notesHeader.Children.Add(NotesEditButton);

        // Notes and memo get separate TextBoxes, each stored in a field so its text can be read
        // and written later.
        NotesBox = new TextBox { Name = "NotesBox" };

        var memoLabel = new TextBlock();
        ApplyLayoutResource(memoLabel, TextBlock.FontSizeProperty, "GaltaroFontSizeBody");
        ApplyLayoutResource(memoLabel, TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush");

        MemoBox = new TextBox { Name = "MemoBox" };

        NotesPane = new StackPanel { Name = "NotesPane" };
        NotesPane.Children.Add(notesHeader);
        NotesPane.Children.Add(NotesBox);
        NotesPane.Children.Add(memoLabel);
        NotesPane.Children.Add(MemoBox);
        return NotesPane;
    }

    private Grid BuildBodyGrid()
    {
        // Called first, for its side effect: it fills BodySelector, which is added to bodyGrid
        // below.
        BuildBodySelector();

        ItemsGrid = new OrderItemsGridControl { Name = "ItemsGrid" };
        PaymentsTab = new OrderPaymentsTabControl { Name = "PaymentsTab" };
        CommissionsTab = new OrderCommissionsTabControl { Name = "CommissionsTab" };
        // Fills the NotesPane field, which is added to bodyContent below.
        BuildNotesPane();
        ShippingTab = new OrderShippingAddressTabControl { Name = "ShippingTab" };

        // The five tab panes all go into one Grid with no row or column set, so they share a
        // single cell. Nothing in this method hides any of them.
        var bodyContent = new Grid();
        bodyContent.Children.Add(ItemsGrid);
        bodyContent.Children.Add(PaymentsTab);
        bodyContent.Children.Add(CommissionsTab);
        bodyContent.Children.Add(NotesPane);
        bodyContent.Children.Add(ShippingTab);

        var bodyGrid = new Grid();
        // The body sits in row 2 of its parent, below the header expander and tab in row 1. Its
        // SizeChanged subscription raises BodyGrid_SizeChanged on every resize.
        Grid.SetRow(bodyGrid, 2);
        bodyGrid.SizeChanged += BodyGrid_SizeChanged;
        bodyGrid.Children.Add(BodySelector);
        // bodyContent has no Grid.Row, so it stays at row 0, the same row given to BodySelector.
        bodyGrid.Children.Add(bodyContent);
        return bodyGrid;
    }

    private Grid BuildFooterCompactPanel()
    {
        FooterCompactStatusText = new TextBlock { Name = "FooterCompactStatusText" };
        Grid.SetColumn(FooterCompactStatusText, 0);
        ApplyLayoutResource(FooterCompactStatusText, TextBlock.FontSizeProperty, "GaltaroFontSizeCaption");
        ApplyLayoutResource(FooterCompactStatusText, TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush");

        FooterCompactTotalsText = new TextBlock { Name = "FooterCompactTotalsText" };
        Grid.SetColumn(FooterCompactTotalsText, 1);

        // Status and totals sit in columns 0 and 1 of row 0. Only the status text gets caption
        // size and secondary color; the totals text keeps its defaults.
        FooterCompactPanel = new Grid { Name = "FooterCompactPanel" };
        FooterCompactPanel.Children.Add(FooterCompactStatusText);
        FooterCompactPanel.Children.Add(FooterCompactTotalsText);
        Grid.SetRow(FooterCompactPanel, 0);
        return FooterCompactPanel;
    }

    private TextBlock BuildFooterPaidText()
    {
        // Returned without any row or column, so placement is left to the caller; it shares
        // caption and secondary-brush styling with FooterPostedText.
        FooterPaidText = new TextBlock { Name = "FooterPaidText" };
        ApplyLayoutResource(FooterPaidText, TextBlock.FontSizeProperty, "GaltaroFontSizeCaption");
        ApplyLayoutResource(FooterPaidText, TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush");
        return FooterPaidText;
    }

    private TextBlock BuildFooterPostedText()
    {
        // Built the same way as FooterPaidText: a named field, caption size and secondary
        // foreground, and no grid placement.
        FooterPostedText = new TextBlock { Name = "FooterPostedText" };
        ApplyLayoutResource(FooterPostedText, TextBlock.FontSizeProperty, "GaltaroFontSizeCaption");
        ApplyLayoutResource(FooterPostedText, TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush");
        return FooterPostedText;
    }
}
