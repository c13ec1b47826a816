using PetContainment.Presentation.Shared;
using System;

#if HAS_UNO_WINUI
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
#else
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
#endif

namespace PetContainment.Presentation.EntityPets;

public sealed partial class EntityPetsControl : UserControl
{
    private Button AddButton;
    private ListView PetsList;
    private InfoBar ErrorBanner;
    private TextBox NameBox;
    private CalendarDatePicker InactivePicker;

    // -----------------------------------------------------------------
    // Layout
    // -----------------------------------------------------------------
    private void InitializeComponent()
    {
        HorizontalAlignment = HorizontalAlignment.Stretch;
        VerticalAlignment = VerticalAlignment.Stretch;

        Content = new MasterDetailControl
        {
            MasterContent = CreateMasterPane(),
            DetailContent = CreateDetailPane(),
        };
    }

    private Grid CreateMasterPane()
    {
        AddButton = new Button
        {
            Content = new FontIcon
            {
                FontFamily = (FontFamily)Application.Current.Resources["SymbolThemeFontFamily"],
            },
        };
        Grid.SetRow(AddButton, 0);
        ToolTipService.SetToolTip(AddButton, "Add pet");

        PetsList = new ListView
        {
            ItemContainerStyle = (Style)Application.Current.Resources["GaltaroListViewItemStyle"],
        };
        Grid.SetRow(PetsList, 1);
        PetsList.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Path = new PropertyPath("PetRows") });

        var grid = new Grid();
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        grid.Children.Add(AddButton);
        grid.Children.Add(PetsList);
        return grid;
    }

    private Grid CreateDetailPane()
    {
        ErrorBanner = new InfoBar();

        // Name / inactive date / active row
        NameBox = new TextBox();
        Grid.SetColumn(NameBox, 0);
        NameBox.SetBinding(TextBox.TextProperty, new Binding { Path = new PropertyPath("Pet.Name"), Mode = BindingMode.TwoWay });

        InactivePicker = new CalendarDatePicker();
        Grid.SetColumn(InactivePicker, 1);

        var activeToggle = new ToggleSwitch();
        Grid.SetColumn(activeToggle, 2);
        activeToggle.Toggled += ActiveToggle_Toggled;

        var nameGrid = new Grid();
        nameGrid.ColumnDefinitions.Add(new ColumnDefinition());
        nameGrid.ColumnDefinitions.Add(new ColumnDefinition());
        nameGrid.ColumnDefinitions.Add(new ColumnDefinition());
        nameGrid.Children.Add(NameBox);
        nameGrid.Children.Add(InactivePicker);
        nameGrid.Children.Add(activeToggle);

        // Option pickers row
        var firstCombo = new ComboBox();
        Grid.SetColumn(firstCombo, 0);
        firstCombo.SelectionChanged += OnComboChanged;

        var mixedCheck = new CheckBox();
        mixedCheck.Checked += IsMixed_Changed;
        mixedCheck.Unchecked += IsMixed_Changed;

        var mixedCombo = new ComboBox();
        mixedCombo.SelectionChanged += OnComboChanged;

        var mixedPanel = new StackPanel();
        Grid.SetColumn(mixedPanel, 1);
        mixedPanel.Children.Add(mixedCheck);
        mixedPanel.Children.Add(mixedCombo);

        var lastCombo = new ComboBox();
        Grid.SetColumn(lastCombo, 2);
        lastCombo.SelectionChanged += OnComboChanged;

        var optionsGrid = new Grid();
        optionsGrid.ColumnDefinitions.Add(new ColumnDefinition());
        optionsGrid.ColumnDefinitions.Add(new ColumnDefinition());
        optionsGrid.ColumnDefinitions.Add(new ColumnDefinition());
        optionsGrid.Children.Add(firstCombo);
        optionsGrid.Children.Add(mixedPanel);
        optionsGrid.Children.Add(lastCombo);

        // Remaining fields
        var toggleCheck = new CheckBox();
        toggleCheck.Checked += OnToggleChanged;
        toggleCheck.Unchecked += OnToggleChanged;
        toggleCheck.Indeterminate += OnToggleChanged;

        var receiverCombo = new ComboBox();
        receiverCombo.SelectionChanged += OnReceiverChanged;

        var fieldBox = new TextBox();
        fieldBox.TextChanged += OnFieldChanged;

        var planSummaries = new ItemsControl();
        planSummaries.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Path = new PropertyPath("BatteryPlanSummaries") });

        var savingRing = new ProgressRing();
        savingRing.SetBinding(ProgressRing.IsActiveProperty, new Binding { Path = new PropertyPath("IsSaving") });

        var fieldsPanel = new StackPanel();
        fieldsPanel.Children.Add(ErrorBanner);
        fieldsPanel.Children.Add(nameGrid);
        fieldsPanel.Children.Add(optionsGrid);
        fieldsPanel.Children.Add(toggleCheck);
        fieldsPanel.Children.Add(receiverCombo);
        fieldsPanel.Children.Add(fieldBox);
        fieldsPanel.Children.Add(planSummaries);
        fieldsPanel.Children.Add(savingRing);

        var scrollViewer = new ScrollViewer { Content = fieldsPanel };
        Grid.SetRow(scrollViewer, 0);
        scrollViewer.SizeChanged += Detail_SizeChanged;

        // Action bar
        var actionBar = new EditActionBar();
        actionBar.SaveRequested += OnSaveRequested;
        actionBar.CancelRequested += OnCancelRequested;
        actionBar.DeleteRequested += OnDeleteRequested;

        var actionBorder = new Border { Child = actionBar };
        Grid.SetRow(actionBorder, 1);

        var grid = new Grid();
        grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        grid.Children.Add(scrollViewer);
        grid.Children.Add(actionBorder);
        return grid;
    }
}
