/*
 * Builds the entire visual tree of the entity intake editor in code and connects it through
 * bindings to whatever DataContext the control receives. The constructor calls
 * InitializeComponent, which registers two keyed resources on the control and fills a four-row
 * CardsGrid with the general information card, both form columns and an error line. It then wraps
 * that grid in a vertically scrolling viewer and sets it beside the duplicates card in LayoutRoot.
 * Factory methods each return one finished piece, and the list sections share CreateColumnHeader,
 * CreateAddButton and CreateListCard. Section visibility goes through the application-wide
 * BoolToVisibilityConverter, and clicks go to AddPerson_Click, AddContact_Click,
 * AddPromotion_Click and Duplicate_ItemClick.
 */
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Presentation.Entity.GeneralInfo;

namespace Galtaro.Shell.Presentation.Editors
{
    /// <summary>
    /// Editor for a new entity: a general information card (company, type, tags, name)
    /// above the form — People and Address on the left, Contacts and Promotions on the
    /// right — with a Potential Duplicates card beside it. Section visibility is bound
    /// to the ViewModel.
    /// </summary>
    public sealed partial class EntityIntakeControl : UserControl
    {
        /// <summary>
        /// These element references are assigned only while InitializeComponent builds the tree, so
        /// they stay null until the constructor has called it.
        /// </summary>
        private Grid LayoutRoot;
        private Grid CardsGrid;
        private ComboBox EntityTypeCombo;
        private TextBox CompanyNameBox;
        private StackPanel FormColA;
        private ItemsControl PersonsItems;
        private Button AddPersonButton;
        private AddressEditorControl AddressEditor;
        private StackPanel FormColB;
        private ItemsControl ContactsItems;
        private Button AddContactButton;
        private Button AddPromotionButton;
        private Border DuplicatesCard;

        public EntityIntakeControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Order matters here: the keyed resources go in first, then CardsGrid gets its children.
        /// CardsGrid is placed in a ScrollViewer whose horizontal scrolling is disabled, so the
        /// star columns and wrapping text are measured against the viewport width rather than an
        /// unlimited one. DuplicatesCard sits outside the scroller in LayoutRoot, so it stays put
        /// while the form scrolls. In both grids the second column starts at zero width, so
        /// anything placed there gets no horizontal space until that column definition is widened.
        /// </summary>
        private void InitializeComponent()
        {
            Name = "Root";

            Resources["MatchBrushConverter"] = new MatchBrushConverter();
            Resources["DeleteRowButtonStyle"] = CreateDeleteRowButtonStyle();

            CardsGrid = new Grid
            {
                Name = "CardsGrid",
                ColumnSpacing = 16,
                Padding = new Thickness(0, 0, 4, 0),
            };
            CardsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            CardsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0) });
            for (int i = 0; i < 4; i++)
            {
                CardsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }

            CardsGrid.Children.Add(CreateGeneralInfoCard());

            FormColA = CreateFormColA();
            Grid.SetRow(FormColA, 1);
            Grid.SetColumn(FormColA, 0);
            CardsGrid.Children.Add(FormColA);

            FormColB = CreateFormColB();
            Grid.SetRow(FormColB, 1);
            Grid.SetColumn(FormColB, 1);
            CardsGrid.Children.Add(FormColB);

            TextBlock messageText = new TextBlock { TextWrapping = TextWrapping.Wrap };
            messageText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("ErrorMessage") });
            Grid.SetRow(messageText, 3);
            CardsGrid.Children.Add(messageText);

            ScrollViewer scroller = new ScrollViewer
            {
                Content = CardsGrid,
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled,
            };
            Grid.SetRow(scroller, 0);
            Grid.SetColumn(scroller, 0);

            DuplicatesCard = CreateDuplicatesCard();
            Grid.SetColumn(DuplicatesCard, 1);

            LayoutRoot = new Grid { Name = "LayoutRoot", ColumnSpacing = 16 };
            LayoutRoot.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            LayoutRoot.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0) });
            LayoutRoot.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            LayoutRoot.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            LayoutRoot.Children.Add(scroller);
            LayoutRoot.Children.Add(DuplicatesCard);

            Content = LayoutRoot;
        }

        /// <summary>
        /// The style is stored under a key rather than as an implicit style, so it applies only to
        /// buttons that request DeleteRowButtonStyle by name. The tooltip is set through
        /// ToolTipService's attached property, so each styled button gets the same hover text.
        /// </summary>
        private static Style CreateDeleteRowButtonStyle()
        {
            Style style = new Style { TargetType = typeof(Button) };
            style.Setters.Add(new Setter(Control.PaddingProperty, new Thickness(4, 2, 4, 2)));
            style.Setters.Add(new Setter(FrameworkElement.MinWidthProperty, 28d));
            style.Setters.Add(new Setter(Control.BackgroundProperty, new SolidColorBrush(Colors.Transparent)));
            style.Setters.Add(new Setter(Control.BorderThicknessProperty, new Thickness(0)));
            style.Setters.Add(new Setter(ToolTipService.ToolTipProperty, "Remove this row"));
            return style;
        }

        /// <summary>
        /// The converter is looked up in the application resources each time this property is read,
        /// so the BoolToVisibilityConverter entry must exist there before any visibility binding is
        /// built.
        /// </summary>
        private static IValueConverter BoolToVisibilityConverter =>
            (IValueConverter)Application.Current.Resources["BoolToVisibilityConverter"];

        /// <summary>
        /// No source is set, so the path resolves against the control's DataContext; a true value
        /// maps to a visible section through the shared converter.
        /// </summary>
        private static Binding CreateVisibilityBinding(string path) => new Binding
        {
            Path = new PropertyPath(path),
            Converter = BoolToVisibilityConverter,
        };

        private static void AddAt(Grid grid, FrameworkElement element, int row, int column)
        {
            Grid.SetRow(element, row);
            Grid.SetColumn(element, column);
            grid.Children.Add(element);
        }

        /// <summary>
        /// Labels and fields alternate in six auto-height rows over two equal columns: Company in
        /// rows 0–1, Type and Tags in rows 2–3, Name in rows 4–5.
        /// </summary>
        private SectionCard CreateGeneralInfoCard()
        {
            Grid body = new Grid { ColumnSpacing = 16 };
            body.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            body.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            for (int i = 0; i < 6; i++)
            {
                body.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }

            AddAt(body, new TextBlock { Text = "Company", Margin = new Thickness(0, 0, 0, 3) }, 0, 0);
            ComboBox companyCombo = new ComboBox
            {
                DisplayMemberPath = "Name",
                SelectedValuePath = "Id",
                PlaceholderText = "Select Company",
            };
            // Items come from Companies and show their Name. SelectedValuePath makes the selection
            // read and write the item's Id, so SelectedCompanyId holds an Id rather than the item
            // itself.
            companyCombo.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Path = new PropertyPath("Companies") });
            companyCombo.SetBinding(ComboBox.SelectedValueProperty, new Binding { Path = new PropertyPath("SelectedCompanyId"), Mode = BindingMode.TwoWay });
            AddAt(body, companyCombo, 1, 0);

            AddAt(body, new TextBlock { Text = "Type*", Margin = new Thickness(0, 8, 0, 3) }, 2, 0);
            AddAt(body, new TextBlock { Text = "Tags", Margin = new Thickness(0, 8, 0, 3) }, 2, 1);

            EntityTypeCombo = new ComboBox
            {
                Name = "EntityTypeCombo",
                VerticalAlignment = VerticalAlignment.Center,
                DisplayMemberPath = "Name",
                SelectedValuePath = "Id",
                PlaceholderText = "Select Entity Type",
            };
            EntityTypeCombo.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Path = new PropertyPath("EntityTypes") });
            EntityTypeCombo.SetBinding(ComboBox.SelectedValueProperty, new Binding { Path = new PropertyPath("SelectedEntityTypeId"), Mode = BindingMode.TwoWay });
            AddAt(body, EntityTypeCombo, 3, 0);

            ChipPickerControl tagPicker = new ChipPickerControl
            {
                Title = "Tags...",
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Center,
            };
            tagPicker.SetBinding(ChipPickerControl.ItemsProperty, new Binding { Path = new PropertyPath("TagPickerItems") });
            // The picker receives its save operation as a bound value, so whatever delegate the
            // DataContext exposes in SaveSelectedTagsAsyncDelegate is what the picker calls.
            tagPicker.SetBinding(ChipPickerControl.SaveAsyncProperty, new Binding { Path = new PropertyPath("SaveSelectedTagsAsyncDelegate") });
            tagPicker.SetBinding(VisibilityProperty, CreateVisibilityBinding("ShowTagsSection"));
            AddAt(body, tagPicker, 3, 1);

            AddAt(body, new TextBlock { Text = "Name*", Margin = new Thickness(0, 8, 0, 3) }, 4, 0);

            CompanyNameBox = new TextBox { Name = "CompanyNameBox", PlaceholderText = "Enter Name" };
            // PropertyChanged pushes every keystroke to the bound Name, rather than waiting for
            // focus to leave the box.
            CompanyNameBox.SetBinding(TextBox.TextProperty, new Binding { Path = new PropertyPath("Name"), Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            AddAt(body, CompanyNameBox, 5, 0);

            SectionCard card = new SectionCard { Body = body };
            // The card places itself in row 0 across both CardsGrid columns, so the caller only
            // has to add it.
            Grid.SetRow(card, 0);
            Grid.SetColumn(card, 0);
            Grid.SetColumnSpan(card, 2);
            return card;
        }

        private StackPanel CreateFormColA()
        {
            StackPanel column = new StackPanel
            {
                Name = "FormColA",
                Spacing = 12,
                VerticalAlignment = VerticalAlignment.Top,
            };

            // The header uses six column widths but only five labels, so the last 32-wide column
            // stays blank.
            Grid header = CreateColumnHeader(
                6,
                new[]
                {
                    new GridLength(80),
                    new GridLength(1, GridUnitType.Star),
                    new GridLength(60),
                    new GridLength(1, GridUnitType.Star),
                    new GridLength(80),
                    new GridLength(32),
                },
                "Pre", "First", "Mid", "Last", "Suf");

            // ItemsSource is assigned once rather than bound, so the list keeps the collection
            // Persons refers to at construction. Rows update only if that collection raises change
            // notifications.
            PersonsItems = new ItemsControl { Name = "PersonsItems", TabNavigation = KeyboardNavigationMode.Local, ItemsSource = Persons, ItemTemplate = CreatePersonNameRowTemplate() };
            AddPersonButton = CreateAddButton("AddPersonButton");
            AddPersonButton.Click += AddPerson_Click;
            // The whole People card, including its add button, is shown or hidden by the IsPerson
            // value.
            column.Children.Add(CreateListCard("People", header, PersonsItems, AddPersonButton, "IsPerson"));

            // The address editor is the card body itself, so hiding the card through
            // ShowAddressSection also hides the editor.
            AddressEditor = new AddressEditorControl { Name = "AddressEditor", IsTypeLocked = true };
            SectionCard addressCard = new SectionCard { Title = "Address", Body = AddressEditor };
            addressCard.SetBinding(VisibilityProperty, CreateVisibilityBinding("ShowAddressSection"));
            column.Children.Add(addressCard);

            return column;
        }

        private StackPanel CreateFormColB()
        {
            StackPanel column = new StackPanel
            {
                Name = "FormColB",
                Spacing = 12,
                VerticalAlignment = VerticalAlignment.Top,
            };

            // Contacts use a fixed 140-wide Type column, a star Contact column and an unlabeled
            // 32-wide column at the end.
            Grid contactsHeader = CreateColumnHeader(
                8,
                new[]
                {
                    new GridLength(140),
                    new GridLength(1, GridUnitType.Star),
                    new GridLength(32),
                },
                "Type", "Contact");

            ContactsItems = new ItemsControl { Name = "ContactsItems", TabNavigation = KeyboardNavigationMode.Local, ItemsSource = Contacts, ItemTemplate = CreateContactRowTemplate() };
            AddContactButton = CreateAddButton("AddContactButton");
            AddContactButton.Click += AddContact_Click;
            column.Children.Add(CreateListCard("Contacts", contactsHeader, ContactsItems, AddContactButton, "ShowContactsSection"));

            Grid promotionsHeader = CreateColumnHeader(
                8,
                new[]
                {
                    new GridLength(1, GridUnitType.Star),
                    new GridLength(160),
                    new GridLength(32),
                },
                "Promotion", "Code");

            // Unlike the other two lists, this ItemsControl is not kept in a field, so it can be
            // reached only through the visual tree.
            ItemsControl promotionsItems = new ItemsControl { TabNavigation = KeyboardNavigationMode.Local, ItemsSource = Promotions };
            AddPromotionButton = CreateAddButton("AddPromotionButton");
            AddPromotionButton.Click += AddPromotion_Click;
            column.Children.Add(CreateListCard("Promotions", promotionsHeader, promotionsItems, AddPromotionButton, "ShowPromotionsSection"));

            return column;
        }

        /// <summary>Header row of a list card; each label sits in the column of the same index.</summary>
        private static Grid CreateColumnHeader(double columnSpacing, GridLength[] columns, params string[] labels)
        {
            Grid header = new Grid { ColumnSpacing = columnSpacing };
            foreach (GridLength width in columns)
            {
                header.ColumnDefinitions.Add(new ColumnDefinition { Width = width });
            }

            // Label i goes into column i. For example, Contacts passes two labels for three
            // widths, so "Type" lands in column 0, "Contact" in column 1, and column 2 stays
            // empty.
            for (int i = 0; i < labels.Length; i++)
            {
                TextBlock label = new TextBlock { Text = labels[i], Opacity = 0.7 };
                Grid.SetColumn(label, i);
                header.Children.Add(label);
            }

            return header;
        }

        /// <summary>
        /// Each call builds a new button, so every list gets its own instance and its own Click
        /// handler. The name only identifies the element.
        /// </summary>
        private static Button CreateAddButton(string name) => new Button
        {
            Name = name,
            HorizontalAlignment = HorizontalAlignment.Left,
            Margin = new Thickness(0, 4, 0, 0),
            Content = new FontIcon { Glyph = "\uE710", FontSize = 14 },
        };

        /// <summary>
        /// The header, the items and the add button stack in that order with 4 pixels between them,
        /// and the card's visibility follows the given boolean path.
        /// </summary>
        private static SectionCard CreateListCard(string title, Grid header, ItemsControl items, Button addButton, string visibilityPath)
        {
            StackPanel body = new StackPanel { Spacing = 4 };
            body.Children.Add(header);
            body.Children.Add(items);
            body.Children.Add(addButton);

            SectionCard card = new SectionCard { Title = title, Body = body };
            card.SetBinding(VisibilityProperty, CreateVisibilityBinding(visibilityPath));
            return card;
        }

        private Border CreateDuplicatesCard()
        {
            // The count is shown in a rounded Border with horizontal padding, which gives it a
            // pill shape next to the heading text.
            TextBlock countText = new TextBlock { FontWeight = FontWeights.SemiBold };
            countText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("DuplicateCount") });

            StackPanel heading = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
            heading.Children.Add(new FontIcon { Glyph = "\uE7BA", FontSize = 14, VerticalAlignment = VerticalAlignment.Center });
            heading.Children.Add(new TextBlock { Text = "Potential Duplicates", VerticalAlignment = VerticalAlignment.Center });
            heading.Children.Add(new Border
            {
                CornerRadius = new CornerRadius(10),
                Padding = new Thickness(6, 0, 6, 0),
                VerticalAlignment = VerticalAlignment.Center,
                Child = countText,
            });

            StackPanel content = new StackPanel { Spacing = 8 };
            content.Children.Add(heading);
            // This text shows only while there are no duplicates; the instruction below it has no
            // visibility binding, so it is always shown.
            TextBlock noneText = new TextBlock { Text = "No potential duplicates found.", TextWrapping = TextWrapping.Wrap };
            noneText.SetBinding(VisibilityProperty, new Binding { Path = new PropertyPath("HasDuplicates"), Converter = BoolToVisibilityConverter, ConverterParameter = "invert" });
            content.Children.Add(noneText);
            content.Children.Add(new TextBlock
            {
                Text = "Click one to open it instead — your entries here are discarded. Or keep filling in the form to create a new entity.",
                TextWrapping = TextWrapping.Wrap,
            });
            // With selection turned off and item clicks enabled, tapping a duplicate raises
            // ItemClick without selecting it. MaxHeight gives the list its own scrolling once its
            // items are taller than 360.
            ListView duplicatesList = new ListView
            {
                SelectionMode = ListViewSelectionMode.None,
                IsItemClickEnabled = true,
                MaxHeight = 360,
                DisplayMemberPath = "FileAs",
            };
            duplicatesList.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Path = new PropertyPath("Duplicates") });
            // Duplicate_ItemClick receives the clicked item from the Duplicates collection.
            duplicatesList.ItemClick += Duplicate_ItemClick;
            content.Children.Add(duplicatesList);

            // The Border's top alignment keeps the card at its content height instead of
            // stretching down the full LayoutRoot row.
            return new Border
            {
                Name = "DuplicatesCard",
                Margin = new Thickness(0, 8, 0, 0),
                BorderThickness = new Thickness(1),
                CornerRadius = new CornerRadius(8),
                Padding = new Thickness(12),
                VerticalAlignment = VerticalAlignment.Top,
                Child = content,
            };
        }
    }
}
