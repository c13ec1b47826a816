/*
 * Builds the merge control's whole visual tree in code. It has a header with a close button, a
 * kind combo with five empty items, a result bar and a kind host. A body holds the suggestions
 * panel and the two record boxes with their swap button. Fields keep the parts reachable after
 * construction.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Galtaro.Shell.Presentation.Entity;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Entities
{
    public sealed partial class EntityMergeControl : UserControl, IClosableControl
    {
        private Grid HeaderBar;
        private StackPanel KindPicker;
        private ComboBox KindCombo;
        private InfoBar ResultBar;
        private Grid KindHost;
        private ContentControl KeepHost;
        private Button SwapRecordsButton;
        private TextBlock SuggestionsHeader;
        private TextBlock SuggestionsHint;
        private StackPanel SuggestionsList;
        private CheckBox ShowDismissedBox;
        private EntitySuggestBox AddBox;
        private StackPanel SuggestionsPanel;
        private EntitySuggestBox TargetBox;
        private EntitySuggestBox SourceBox;

        /// <summary>
        /// Reads an app-level resource by key and casts it; an entry of another type throws
        /// InvalidCastException.
        /// </summary>
        private static T Resource<T>(string key) => (T)Application.Current.Resources[key];

        /// <summary>
        /// In the records grid, TargetBox takes row 0 and SourceBox row 1, and the swap button
        /// spans both rows in column 1. Root's child order sets the vertical order on screen.
        /// </summary>
        private void InitializeComponent() {
            HorizontalAlignment = HorizontalAlignment.Stretch;
            VerticalAlignment = VerticalAlignment.Stretch;

            // Header: title and close button.
            var title = new TextBlock { Style = Resource<Style>("GaltaroDialogTitleTextStyle") };

            var closeButton = new Button { Style = Resource<Style>("CloseButtonStyle") };
            AutomationProperties.SetAutomationId(closeButton, "EntityMergeCloseButton");
            Grid.SetColumn(closeButton, 1);
            ToolTipService.SetToolTip(closeButton, "Close");
            closeButton.Click += CloseButton_Click;

            HeaderBar = new Grid {
                ColumnDefinitions = {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };
            HeaderBar.Children.Add(title);
            HeaderBar.Children.Add(closeButton);

            // Record kind picker.
            var kindLabel = new TextBlock { Style = Resource<Style>("GaltaroFieldLabelStyle") };

            KindCombo = new ComboBox { Style = Resource<Style>("GaltaroFieldComboBoxStyle") };
            AutomationProperties.SetAutomationId(KindCombo, "MergeKindCombo");
            KindCombo.Items.Add(new ComboBoxItem());
            KindCombo.Items.Add(new ComboBoxItem());
            KindCombo.Items.Add(new ComboBoxItem());
            KindCombo.Items.Add(new ComboBoxItem());
            KindCombo.Items.Add(new ComboBoxItem());
            KindCombo.SelectionChanged += KindCombo_SelectionChanged;

            KindPicker = new StackPanel();
            KindPicker.Children.Add(kindLabel);
            KindPicker.Children.Add(KindCombo);

            ResultBar = new InfoBar();

            KindHost = new Grid();

            // Merge body: supporting text, suggestions and the two records.
            var supportingText = new TextBlock { Style = Resource<Style>("GaltaroSupportingTextStyle") };

            KeepHost = new ContentControl();

            var leftDivider = new Rectangle { Fill = Resource<Brush>("DividerStrokeColorDefaultBrush") };

            var swapRecordsIcon = new FontIcon { FontFamily = Resource<FontFamily>("SymbolThemeFontFamily") };
            SwapRecordsButton = new Button { Content = swapRecordsIcon };
            Grid.SetColumn(SwapRecordsButton, 1);
            ToolTipService.SetToolTip(SwapRecordsButton, "Keep a ticked record instead, and merge this one away");
            SwapRecordsButton.Click += SwapRecordsButton_Click;

            var rightDivider = new Rectangle { Fill = Resource<Brush>("DividerStrokeColorDefaultBrush") };
            Grid.SetColumn(rightDivider, 2);

            var dividerGrid = new Grid {
                ColumnDefinitions = {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                }
            };
            dividerGrid.Children.Add(leftDivider);
            dividerGrid.Children.Add(SwapRecordsButton);
            dividerGrid.Children.Add(rightDivider);

            SuggestionsHeader = new TextBlock { Style = Resource<Style>("GaltaroListSectionHeaderTextStyle") };
            SuggestionsHint = new TextBlock { Style = Resource<Style>("GaltaroCaptionTextStyle") };
            SuggestionsList = new StackPanel();

            ShowDismissedBox = new CheckBox();
            ShowDismissedBox.Checked += ShowDismissedBox_Checked;
            ShowDismissedBox.Unchecked += ShowDismissedBox_Unchecked;

            AddBox = new EntitySuggestBox();

            SuggestionsPanel = new StackPanel();
            SuggestionsPanel.Children.Add(KeepHost);
            SuggestionsPanel.Children.Add(dividerGrid);
            SuggestionsPanel.Children.Add(SuggestionsHeader);
            SuggestionsPanel.Children.Add(SuggestionsHint);
            SuggestionsPanel.Children.Add(SuggestionsList);
            SuggestionsPanel.Children.Add(ShowDismissedBox);
            SuggestionsPanel.Children.Add(AddBox);

            TargetBox = new EntitySuggestBox();

            SourceBox = new EntitySuggestBox();
            Grid.SetRow(SourceBox, 1);

            var swapIcon = new FontIcon { FontFamily = Resource<FontFamily>("SymbolThemeFontFamily") };
            var swapButton = new Button { Content = swapIcon };
            AutomationProperties.SetAutomationId(swapButton, "EntityMergeSwapButton");
            Grid.SetRowSpan(swapButton, 2);
            Grid.SetColumn(swapButton, 1);
            ToolTipService.SetToolTip(swapButton, "Swap the two records");
            swapButton.Click += SwapButton_Click;

            var recordsGrid = new Grid {
                RowDefinitions = {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                },
                ColumnDefinitions = {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };
            recordsGrid.Children.Add(TargetBox);
            recordsGrid.Children.Add(SourceBox);
            recordsGrid.Children.Add(swapButton);

            var body = new StackPanel();
            body.Children.Add(supportingText);
            body.Children.Add(SuggestionsPanel);
            body.Children.Add(recordsGrid);

            var root = new StackPanel();
            root.Children.Add(HeaderBar);
            root.Children.Add(KindPicker);
            root.Children.Add(ResultBar);
            root.Children.Add(KindHost);
            root.Children.Add(body);

            Content = new ScrollViewer { Content = root };
        }
    }
}
