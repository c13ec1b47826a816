/*
 * Builds the control's visual tree in code: a master-detail layout with a filter button, a list
 * with a progress ring, and a scrolling form above an edit action bar whose save, cancel and
 * delete events go to this class's handlers.
 */
using Microsoft.UI.Xaml.Controls;
using Galtaro.Shell.Services.CustomControl;
using Uno.Extensions;
using Microsoft.Extensions.Logging;
using Uno.Toolkit.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Uno.Foundation.Logging;
using Uno.UI.Xaml.Media;

namespace Galtaro.Shell.Presentation.Maintenance.Scheduling
{
    public sealed partial class AdornmentsControl : UserControl, IClosableControl
    {
        private Button NewButton;
        private InfoBar ErrorBar;
        private ListView AdornmentList;
        private ProgressRing ListSpinner;
        private TextBox NameBox;
        private TextBox TextBox;
        private ComboBox LocationCombo;
        private ComboBox AlignmentCombo;
        private NumberBox XOffsetBox;
        private NumberBox YOffsetBox;

        /// <summary>
        /// Children sharing a grid cell stack in add order, so the ring overlays the list and the
        /// info bar overlays the whole layout.
        /// </summary>
        private void InitializeComponent()
        {
            HorizontalAlignment = HorizontalAlignment.Stretch;
            VerticalAlignment = VerticalAlignment.Stretch;

            // Filter area
            NewButton = new Button();
            var filterPanel = new StackPanel();
            filterPanel.Children.Add(NewButton);

            // Master area
            AdornmentList = new ListView();
            if (Application.Current.Resources.TryGetValue("GaltaroListViewItemStyle", out var itemStyle))
            {
                AdornmentList.ItemContainerStyle = itemStyle as Style;
            }
            ListSpinner = new ProgressRing();
            var masterGrid = new Grid();
            masterGrid.Children.Add(AdornmentList);
            masterGrid.Children.Add(ListSpinner);

            // Detail area
            NameBox = new TextBox();
            TextBox = new TextBox();

            LocationCombo = new ComboBox();
            Grid.SetColumn(LocationCombo, 0);
            AlignmentCombo = new ComboBox();
            Grid.SetColumn(AlignmentCombo, 1);
            var comboGrid = new Grid();
            comboGrid.ColumnDefinitions.Add(new ColumnDefinition());
            comboGrid.ColumnDefinitions.Add(new ColumnDefinition());
            comboGrid.Children.Add(LocationCombo);
            comboGrid.Children.Add(AlignmentCombo);

            XOffsetBox = new NumberBox();
            Grid.SetColumn(XOffsetBox, 0);
            YOffsetBox = new NumberBox();
            Grid.SetColumn(YOffsetBox, 1);
            var offsetGrid = new Grid();
            offsetGrid.ColumnDefinitions.Add(new ColumnDefinition());
            offsetGrid.ColumnDefinitions.Add(new ColumnDefinition());
            offsetGrid.Children.Add(XOffsetBox);
            offsetGrid.Children.Add(YOffsetBox);

            var addImageButton = new Button();
            Grid.SetColumn(addImageButton, 1);
            addImageButton.Click += AddImage_Click;
            var imageGrid = new Grid();
            imageGrid.ColumnDefinitions.Add(new ColumnDefinition());
            imageGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            imageGrid.Children.Add(addImageButton);

            var detailPanel = new StackPanel();
            detailPanel.Children.Add(NameBox);
            detailPanel.Children.Add(TextBox);
            detailPanel.Children.Add(comboGrid);
            detailPanel.Children.Add(offsetGrid);
            detailPanel.Children.Add(imageGrid);

            var scrollViewer = new ScrollViewer { Content = detailPanel };
            Grid.SetRow(scrollViewer, 0);
            ScrollViewer.SetVerticalScrollBarVisibility(scrollViewer, ScrollBarVisibility.Auto);

            var editActionBar = new EditActionBar();
            Grid.SetRow(editActionBar, 1);
            editActionBar.SaveRequested += OnSaveRequested;
            editActionBar.CancelRequested += OnCancelRequested;
            editActionBar.DeleteRequested += OnDeleteRequested;

            var detailGrid = new Grid();
            detailGrid.RowDefinitions.Add(new RowDefinition());
            detailGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            detailGrid.Children.Add(scrollViewer);
            detailGrid.Children.Add(editActionBar);

            var masterDetail = new MasterDetailControl
            {
                FilterContent = filterPanel,
                MasterContent = masterGrid,
                DetailContent = detailGrid
            };

            ErrorBar = new InfoBar();

            var rootGrid = new Grid();
            rootGrid.Children.Add(masterDetail);
            rootGrid.Children.Add(ErrorBar);

            Content = rootGrid;
        }
    }
}
