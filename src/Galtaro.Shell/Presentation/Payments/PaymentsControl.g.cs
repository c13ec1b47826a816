using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Presentation.Shared;

namespace Galtaro.Shell.Presentation.Payments
{
    public sealed partial class PaymentsControl : UserControl
    {
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
        private void InitializeComponent()
        {
            NameScope.SetNameScope(this, __nameScope);
            var weakThis = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)this).WeakReference;
            var resolver = global::Uno.UI.ResourceResolverSingleton.Instance;
            var parseContext = GlobalStaticResources.__ParseContext_;

            this.Resources["BoolToVisibilityConverter"] = new BoolToVisibilityConverter();
            this.Resources["InvoiceGroupHeaderTemplate"] = new global::Uno.UI.Xaml.WeakResourceInitializer(this, __ResourceOwner_1 =>
                new DataTemplate(__ResourceOwner_1, Build_UseCon_ResΞ1_DatTem));
            this.Resources["InvoiceRowTemplate"] = new global::Uno.UI.Xaml.WeakResourceInitializer(this, __ResourceOwner_1 =>
                new DataTemplate(__ResourceOwner_1, Build_UseCon_ResΞ2_DatTem));

            // Root layout
            var rootGrid = new Grid { Name = "RootGrid" };
            rootGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) });
            rootGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0, GridUnitType.Pixel) });

            // Invoice list column
            var listContainer = new Grid { Name = "ListContainer", Margin = new Thickness(8d) };
            listContainer.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            listContainer.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            listContainer.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });

            var headerGrid = new Grid { Margin = new Thickness(0d, 0d, 0d, 6d) };
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });

            var titleText = new TextBlock
            {
                Text = "Open Invoices",
                VerticalAlignment = VerticalAlignment.Center
            };
            this._component_0 = titleText;
            resolver.ApplyResource(titleText, FrameworkElement.StyleProperty, "BodyStrongTextBlockStyle", true, false, parseContext);

            var includeRelatedToggle = new ToggleSwitch
            {
                Name = "IncludeRelatedToggle",
                OnContent = "Related included",
                OffContent = "Include related"
            };
            __nameScope.RegisterName("IncludeRelatedToggle", includeRelatedToggle);
            this.IncludeRelatedToggle = includeRelatedToggle;
            var toggledHandler = new __PaymentsControl_8e37ac529850a6c583487c8b0327683e.__UseConΞ0_GriΞ0_GriΞ0_GriΞ0_StaPanΞ1_TogSwi_Tog_Toggled_Handler(weakThis);
            includeRelatedToggle.Toggled += toggledHandler.Invoke;

            var headerPanel = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Spacing = 12d,
                VerticalAlignment = VerticalAlignment.Center,
                Children = { titleText, includeRelatedToggle }
            };
            Grid.SetColumn(headerPanel, 0);
            headerGrid.Children.Add(headerPanel);

            var applyAllButton = new Button
            {
                Name = "ApplyAllButton",
                Content = "Apply all balances",
                Padding = new Thickness(8, 3, 8, 3),
                Margin = new Thickness(0, 0, 8, 0),
                VerticalAlignment = VerticalAlignment.Center
            };
            __nameScope.RegisterName("ApplyAllButton", applyAllButton);
            this.ApplyAllButton = applyAllButton;
            Grid.SetColumn(applyAllButton, 1);
            var applyAllHandler = new __PaymentsControl_8e37ac529850a6c583487c8b0327683e.__UseConΞ0_GriΞ0_GriΞ0_GriΞ1_But_Cli_Click_Handler(weakThis);
            applyAllButton.Click += applyAllHandler.Invoke;
            ToolTipService.SetToolTip(applyAllButton, "Set every invoice's amount to its full balance");
            headerGrid.Children.Add(applyAllButton);

            var clearAllButton = new Button
            {
                Name = "ClearAllButton",
                Content = "Clear",
                Width = 110d,
                Padding = new Thickness(8, 3, 8, 3),
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalContentAlignment = HorizontalAlignment.Center
            };
            __nameScope.RegisterName("ClearAllButton", clearAllButton);
            this.ClearAllButton = clearAllButton;
            Grid.SetColumn(clearAllButton, 2);
            var clearAllHandler = new __PaymentsControl_8e37ac529850a6c583487c8b0327683e.__UseConΞ0_GriΞ0_GriΞ0_GriΞ2_But_Cli_Click_Handler(weakThis);
            clearAllButton.Click += clearAllHandler.Invoke;
            ToolTipService.SetToolTip(clearAllButton, "Reset all amounts to zero");
            headerGrid.Children.Add(clearAllButton);

            Grid.SetRow(headerGrid, 0);
            listContainer.Children.Add(headerGrid);

            var listBody = new Grid();

            var invoicesList = new ListView
            {
                Name = "InvoicesList",
                SelectionMode = ListViewSelectionMode.None,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
                Padding = new Thickness(0d, 4d)
            };
            var groupStyle = new GroupStyle();
            this._component_1 = groupStyle;
            groupStyle.HeaderTemplate = (DataTemplate)resolver.ResolveResourceStatic("InvoiceGroupHeaderTemplate", typeof(DataTemplate), parseContext);
            invoicesList.GroupStyle.Add(groupStyle);
            this._component_2 = invoicesList;
            __nameScope.RegisterName("InvoicesList", invoicesList);
            this.InvoicesList = invoicesList;
            resolver.ApplyResource(invoicesList, ItemsControl.ItemTemplateProperty, "InvoiceRowTemplate", false, false, parseContext);
            ScrollViewer.SetVerticalScrollBarVisibility(invoicesList, ScrollBarVisibility.Auto);
            listBody.Children.Add(invoicesList);

            var emptyState = new TextBlock
            {
                Name = "EmptyState",
                Text = "No open invoices.",
                Visibility = Visibility.Collapsed,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center
            };
            this._component_3 = emptyState;
            __nameScope.RegisterName("EmptyState", emptyState);
            this.EmptyState = emptyState;
            resolver.ApplyResource(emptyState, TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", true, false, parseContext);
            listBody.Children.Add(emptyState);

            var listSpinner = new ProgressRing
            {
                Name = "ListSpinner",
                IsActive = false,
                Visibility = Visibility.Collapsed,
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Center,
                Width = 32d,
                Height = 32d
            };
            __nameScope.RegisterName("ListSpinner", listSpinner);
            this.ListSpinner = listSpinner;
            listBody.Children.Add(listSpinner);

            Grid.SetRow(listBody, 1);
            listContainer.Children.Add(listBody);

            var footerGrid = new Grid
            {
                Padding = new Thickness(8, 6, 8, 6),
                BorderThickness = new Thickness(0, 1, 0, 0)
            };
            footerGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            footerGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            footerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            footerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });

            var selectedCountText = new TextBlock
            {
                Name = "SelectedCountText",
                Text = "0 invoices selected",
                VerticalAlignment = VerticalAlignment.Center
            };
            this._component_4 = selectedCountText;
            __nameScope.RegisterName("SelectedCountText", selectedCountText);
            this.SelectedCountText = selectedCountText;
            Grid.SetRow(selectedCountText, 0);
            Grid.SetColumn(selectedCountText, 0);
            resolver.ApplyResource(selectedCountText, TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", true, false, parseContext);
            resolver.ApplyResource(selectedCountText, TextBlock.FontSizeProperty, "GaltaroFontSizeBody", false, false, parseContext);
            footerGrid.Children.Add(selectedCountText);

            var runningTotalText = new TextBlock
            {
                Name = "RunningTotalText",
                Text = "$0.00",
                VerticalAlignment = VerticalAlignment.Center,
                FontWeight = FontWeights.SemiBold
            };
            __nameScope.RegisterName("RunningTotalText", runningTotalText);
            this.RunningTotalText = runningTotalText;

            var totalPanel = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Spacing = 8d,
                Children =
                {
                    new TextBlock
                    {
                        Text = "Total to pay",
                        VerticalAlignment = VerticalAlignment.Center,
                        FontWeight = FontWeights.SemiBold
                    },
                    runningTotalText
                }
            };
            Grid.SetRow(totalPanel, 0);
            Grid.SetColumn(totalPanel, 1);
            footerGrid.Children.Add(totalPanel);

            var overBalanceWarning = new TextBlock
            {
                Name = "OverBalanceWarning",
                Text = "One or more amounts exceed the invoice balance.",
                Visibility = Visibility.Collapsed,
                Margin = new Thickness(0, 4, 0, 0),
                TextWrapping = TextWrapping.Wrap
            };
            this._component_5 = overBalanceWarning;
            __nameScope.RegisterName("OverBalanceWarning", overBalanceWarning);
            this.OverBalanceWarning = overBalanceWarning;
            Grid.SetRow(overBalanceWarning, 1);
            Grid.SetColumn(overBalanceWarning, 0);
            Grid.SetColumnSpan(overBalanceWarning, 2);
            resolver.ApplyResource(overBalanceWarning, TextBlock.ForegroundProperty, "SystemFillColorCriticalBrush", true, false, parseContext);
            resolver.ApplyResource(overBalanceWarning, TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", false, false, parseContext);
            footerGrid.Children.Add(overBalanceWarning);

            this._component_6 = footerGrid;
            Grid.SetRow(footerGrid, 2);
            resolver.ApplyResource(footerGrid, FrameworkElement.BackgroundProperty, "CardBackgroundFillColorSecondaryBrush", true, false, parseContext);
            resolver.ApplyResource(footerGrid, Grid.BorderBrushProperty, "DividerStrokeColorDefaultBrush", true, false, parseContext);
            listContainer.Children.Add(footerGrid);

            __nameScope.RegisterName("ListContainer", listContainer);
            this.ListContainer = listContainer;
            Grid.SetColumn(listContainer, 0);
            Grid.SetRow(listContainer, 0);
            rootGrid.Children.Add(listContainer);

            // Payment entry column
            var paymentPanel = new Border
            {
                Name = "PaymentPanel",
                Margin = new Thickness(8),
                BorderThickness = new Thickness(1),
                CornerRadius = new CornerRadius(6)
            };
            var paymentScroller = new ScrollViewer { Padding = new Thickness(16) };
            var paymentStack = new StackPanel { Spacing = 12d };

            var paymentTitle = new TextBlock { Text = "Payment" };
            this._component_7 = paymentTitle;
            resolver.ApplyResource(paymentTitle, FrameworkElement.StyleProperty, "SubtitleTextBlockStyle", true, false, parseContext);
            paymentStack.Children.Add(paymentTitle);

            var methodCombo = new ComboBox
            {
                Name = "MethodCombo",
                Header = "Method",
                HorizontalAlignment = HorizontalAlignment.Stretch,
                DisplayMemberPath = "Name",
                SelectedValuePath = "Id"
            };
            __nameScope.RegisterName("MethodCombo", methodCombo);
            this.MethodCombo = methodCombo;
            var methodChangedHandler = new __PaymentsControl_8e37ac529850a6c583487c8b0327683e.__UseConΞ0_GriΞ1_BorΞ0_ScrVieΞ0_StaPanΞ1_ComBox_SelCha_SelectionChanged_Handler(weakThis);
            methodCombo.SelectionChanged += methodChangedHandler.Invoke;
            paymentStack.Children.Add(methodCombo);

            var categoryCombo = new ComboBox
            {
                Name = "CategoryCombo",
                Header = "Category",
                HorizontalAlignment = HorizontalAlignment.Stretch,
                DisplayMemberPath = "Value",
                SelectedValuePath = "Key"
            };
            __nameScope.RegisterName("CategoryCombo", categoryCombo);
            this.CategoryCombo = categoryCombo;
            var categoryChangedHandler = new __PaymentsControl_8e37ac529850a6c583487c8b0327683e.__UseConΞ0_GriΞ1_BorΞ0_ScrVieΞ0_StaPanΞ2_ComBox_SelCha_SelectionChanged_Handler(weakThis);
            categoryCombo.SelectionChanged += categoryChangedHandler.Invoke;
            paymentStack.Children.Add(categoryCombo);

            var paymentDatePicker = new CalendarDatePicker
            {
                Name = "PaymentDatePicker",
                Header = "Payment date",
                HorizontalAlignment = HorizontalAlignment.Stretch
            };
            __nameScope.RegisterName("PaymentDatePicker", paymentDatePicker);
            this.PaymentDatePicker = paymentDatePicker;
            paymentStack.Children.Add(paymentDatePicker);

            var checkNumberBox = new TextBox
            {
                Name = "CheckNumberBox",
                Header = "Check number",
                HorizontalAlignment = HorizontalAlignment.Stretch
            };
            __nameScope.RegisterName("CheckNumberBox", checkNumberBox);
            this.CheckNumberBox = checkNumberBox;
            var checkNumberChangedHandler = new __PaymentsControl_8e37ac529850a6c583487c8b0327683e.__UseConΞ0_GriΞ1_BorΞ0_ScrVieΞ0_StaPanΞ4_StaPanΞ0_TexBox_TexCha_TextChanged_Handler(weakThis);
            checkNumberBox.TextChanged += checkNumberChangedHandler.Invoke;

            var checkPanel = new StackPanel
            {
                Name = "CheckPanel",
                Visibility = Visibility.Collapsed,
                Spacing = 8d,
                Children = { checkNumberBox }
            };
            __nameScope.RegisterName("CheckPanel", checkPanel);
            this.CheckPanel = checkPanel;
            paymentStack.Children.Add(checkPanel);

            var cardPanel = new StackPanel
            {
                Name = "CardPanel",
                Visibility = Visibility.Collapsed,
                Spacing = 10d
            };

            var cardEntry = new CardEntryControl { Name = "CardEntry" };
            __nameScope.RegisterName("CardEntry", cardEntry);
            this.CardEntry = cardEntry;
            cardPanel.Children.Add(cardEntry);

            var surchargePanel = new Grid
            {
                Name = "SurchargePanel",
                Visibility = Visibility.Collapsed,
                RowSpacing = 2d
            };
            surchargePanel.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            surchargePanel.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            surchargePanel.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            surchargePanel.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });

            var surchargeLabel = new TextBlock { Text = "Card surcharge" };
            this._component_8 = surchargeLabel;
            Grid.SetRow(surchargeLabel, 0);
            Grid.SetColumn(surchargeLabel, 0);
            resolver.ApplyResource(surchargeLabel, TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", true, false, parseContext);
            surchargePanel.Children.Add(surchargeLabel);

            var surchargeText = new TextBlock
            {
                Name = "SurchargeText",
                Text = "$0.00"
            };
            this._component_9 = surchargeText;
            __nameScope.RegisterName("SurchargeText", surchargeText);
            this.SurchargeText = surchargeText;
            Grid.SetRow(surchargeText, 0);
            Grid.SetColumn(surchargeText, 1);
            resolver.ApplyResource(surchargeText, TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", true, false, parseContext);
            surchargePanel.Children.Add(surchargeText);

            var totalWithSurchargeLabel = new TextBlock
            {
                Text = "Total with surcharge",
                FontWeight = FontWeights.SemiBold
            };
            Grid.SetRow(totalWithSurchargeLabel, 1);
            Grid.SetColumn(totalWithSurchargeLabel, 0);
            surchargePanel.Children.Add(totalWithSurchargeLabel);

            var totalWithSurchargeText = new TextBlock
            {
                Name = "TotalWithSurchargeText",
                Text = "$0.00",
                FontWeight = FontWeights.SemiBold
            };
            __nameScope.RegisterName("TotalWithSurchargeText", totalWithSurchargeText);
            this.TotalWithSurchargeText = totalWithSurchargeText;
            Grid.SetRow(totalWithSurchargeText, 1);
            Grid.SetColumn(totalWithSurchargeText, 1);
            surchargePanel.Children.Add(totalWithSurchargeText);

            __nameScope.RegisterName("SurchargePanel", surchargePanel);
            this.SurchargePanel = surchargePanel;
            cardPanel.Children.Add(surchargePanel);

            __nameScope.RegisterName("CardPanel", cardPanel);
            this.CardPanel = cardPanel;
            paymentStack.Children.Add(cardPanel);

            var postButton = new Button
            {
                Name = "PostButton",
                Content = "Post Payment",
                HorizontalAlignment = HorizontalAlignment.Stretch,
                IsEnabled = false
            };
            this._component_10 = postButton;
            __nameScope.RegisterName("PostButton", postButton);
            this.PostButton = postButton;
            resolver.ApplyResource(postButton, FrameworkElement.StyleProperty, "AccentButtonStyle", true, false, parseContext);
            var postClickHandler = new __PaymentsControl_8e37ac529850a6c583487c8b0327683e.__UseConΞ0_GriΞ1_BorΞ0_ScrVieΞ0_StaPanΞ6_But_Cli_Click_Handler(weakThis);
            postButton.Click += postClickHandler.Invoke;
            paymentStack.Children.Add(postButton);

            var postSpinner = new ProgressRing
            {
                Name = "PostSpinner",
                IsActive = false,
                Visibility = Visibility.Collapsed,
                HorizontalAlignment = HorizontalAlignment.Center,
                Width = 24d,
                Height = 24d
            };
            __nameScope.RegisterName("PostSpinner", postSpinner);
            this.PostSpinner = postSpinner;
            paymentStack.Children.Add(postSpinner);

            var resultSummaryText = new TextBlock
            {
                Name = "ResultSummaryText",
                TextWrapping = TextWrapping.Wrap,
                FontWeight = FontWeights.SemiBold
            };
            __nameScope.RegisterName("ResultSummaryText", resultSummaryText);
            this.ResultSummaryText = resultSummaryText;

            var resultList = new ItemsControl
            {
                Name = "ResultList",
                ItemTemplate = new DataTemplate(this, Build_UseConΞ0_GriΞ1_BorΞ0_ScrVieΞ0_StaPanΞ8_StaPanΞ1_IteCon_IteTemΞ0_DatTem)
            };
            __nameScope.RegisterName("ResultList", resultList);
            this.ResultList = resultList;

            var resultPanel = new StackPanel
            {
                Name = "ResultPanel",
                Visibility = Visibility.Collapsed,
                Spacing = 6d,
                Children = { resultSummaryText, resultList }
            };
            __nameScope.RegisterName("ResultPanel", resultPanel);
            this.ResultPanel = resultPanel;
            paymentStack.Children.Add(resultPanel);

            paymentScroller.Content = paymentStack;
            ScrollViewer.SetVerticalScrollBarVisibility(paymentScroller, ScrollBarVisibility.Auto);
            paymentPanel.Child = paymentScroller;

            this._component_11 = paymentPanel;
            __nameScope.RegisterName("PaymentPanel", paymentPanel);
            this.PaymentPanel = paymentPanel;
            Grid.SetColumn(paymentPanel, 1);
            Grid.SetRow(paymentPanel, 0);
            resolver.ApplyResource(paymentPanel, FrameworkElement.BackgroundProperty, "CardBackgroundFillColorDefaultBrush", true, false, parseContext);
            resolver.ApplyResource(paymentPanel, Border.BorderBrushProperty, "DividerStrokeColorDefaultBrush", true, false, parseContext);
            rootGrid.Children.Add(paymentPanel);

            __nameScope.RegisterName("RootGrid", rootGrid);
            this.RootGrid = rootGrid;
            var sizeChangedHandler = new __PaymentsControl_8e37ac529850a6c583487c8b0327683e.__UseConΞ0_Gri_SizCha_SizeChanged_Handler(weakThis);
            rootGrid.SizeChanged += sizeChangedHandler.Invoke;
            this.Content = rootGrid;

            this.HorizontalAlignment = HorizontalAlignment.Stretch;
            this.VerticalAlignment = VerticalAlignment.Stretch;

            Bindings = new PaymentsControl_Bindings(this);
            Loading += __UpdateBindingsAndResources;
        }
    }
}
