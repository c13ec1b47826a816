namespace Galtaro.Shell.Presentation.Maintenance.Scheduling
{
    public sealed partial class AdornmentsControl : global::Microsoft.UI.Xaml.Controls.UserControl, global::Galtaro.Shell.Services.CustomControl.IClosableControl
    {
        #pragma warning disable CS0649, CS8618
        public global::Galtaro.Shell.Presentation.Shared.MasterDetailControl MasterDetail;
        #pragma warning restore CS0649, CS8618
        #pragma warning disable CS0649, CS8618
        public global::Microsoft.UI.Xaml.Controls.Button NewButton;
        #pragma warning restore CS0649, CS8618
        #pragma warning disable CS0649, CS8618
        public global::Microsoft.UI.Xaml.Controls.InfoBar ErrorBar;
        #pragma warning restore CS0649, CS8618
        #pragma warning disable CS0649, CS8618
        public global::Microsoft.UI.Xaml.Controls.ListView AdornmentList;
        #pragma warning restore CS0649, CS8618
        #pragma warning disable CS0649, CS8618
        public global::Microsoft.UI.Xaml.Controls.ProgressRing ListSpinner;
        #pragma warning restore CS0649, CS8618
        #pragma warning disable CS0649, CS8618
        public global::Microsoft.UI.Xaml.Controls.TextBox NameBox;
        #pragma warning restore CS0649, CS8618
        #pragma warning disable CS0649, CS8618
        public global::Microsoft.UI.Xaml.Controls.TextBox TextBox;
        #pragma warning restore CS0649, CS8618
        #pragma warning disable CS0649, CS8618
        public global::Microsoft.UI.Xaml.Controls.ComboBox LocationCombo;
        #pragma warning restore CS0649, CS8618
        #pragma warning disable CS0649, CS8618
        public global::Microsoft.UI.Xaml.Controls.ComboBox AlignmentCombo;
        #pragma warning restore CS0649, CS8618
        #pragma warning disable CS0649, CS8618
        public global::Microsoft.UI.Xaml.Controls.NumberBox XOffsetBox;
        #pragma warning restore CS0649, CS8618
        #pragma warning disable CS0649, CS8618
        public global::Microsoft.UI.Xaml.Controls.NumberBox YOffsetBox;
        #pragma warning restore CS0649, CS8618
        #pragma warning disable CS0649, CS8618
        public global::Microsoft.UI.Xaml.Controls.Button BackColorButton;
        #pragma warning restore CS0649, CS8618
        #pragma warning disable CS0649, CS8618
        public global::Microsoft.UI.Xaml.Controls.ColorPicker BackColorPicker;
        #pragma warning restore CS0649, CS8618
        #pragma warning disable CS0649, CS8618
        public global::Microsoft.UI.Xaml.Controls.Border BackSwatch;
        #pragma warning restore CS0649, CS8618
        #pragma warning disable CS0649, CS8618
        public global::Microsoft.UI.Xaml.Controls.Button ForeColorButton;
        #pragma warning restore CS0649, CS8618
        #pragma warning disable CS0649, CS8618
        public global::Microsoft.UI.Xaml.Controls.ColorPicker ForeColorPicker;
        #pragma warning restore CS0649, CS8618
        #pragma warning disable CS0649, CS8618
        public global::Microsoft.UI.Xaml.Controls.Border ForeSwatch;
        #pragma warning restore CS0649, CS8618
        #pragma warning disable CS0649, CS8618
        public global::Microsoft.UI.Xaml.Controls.ComboBox ImageCombo;
        #pragma warning restore CS0649, CS8618
        #pragma warning disable CS0649, CS8618
        public global::Microsoft.UI.Xaml.Controls.Button AddImageButton;
        #pragma warning restore CS0649, CS8618
        #pragma warning disable CS0649, CS8618
        public global::Microsoft.UI.Xaml.Controls.Border PreviewBorder;
        #pragma warning restore CS0649, CS8618
        #pragma warning disable CS0649, CS8618
        public global::Microsoft.UI.Xaml.Controls.Image PreviewImage;
        #pragma warning restore CS0649, CS8618
        #pragma warning disable CS0649, CS8618
        public global::Microsoft.UI.Xaml.Controls.TextBlock PreviewText;
        #pragma warning restore CS0649, CS8618
        #pragma warning disable CS0649, CS8618
        public global::Galtaro.Components.Primitives.EditorActionBar ActionBar;
        #pragma warning restore CS0649, CS8618

        private void InitializeComponent()
        {
            var resources = global::Microsoft.UI.Xaml.Application.Current.Resources;

            var detailScroller = new global::Microsoft.UI.Xaml.Controls.ScrollViewer
            {
                Padding = new global::Microsoft.UI.Xaml.Thickness(4, 8, 16, 8),
                VerticalScrollBarVisibility = global::Microsoft.UI.Xaml.Controls.ScrollBarVisibility.Auto,
                Content = new global::Microsoft.UI.Xaml.Controls.StackPanel
                {
                    Spacing = 12.0,
                    MaxWidth = 560.0,
                    HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Left,
                    Children =
                    {
                        (NameBox = new global::Microsoft.UI.Xaml.Controls.TextBox
                        {
                            Name = @"NameBox",
                            Header = @"Name",
                            PlaceholderText = @"e.g., VIP",
                            MaxLength = 100,
                        }),
                        (TextBox = new global::Microsoft.UI.Xaml.Controls.TextBox
                        {
                            Name = @"TextBox",
                            Header = @"Text",
                            PlaceholderText = @"Badge text (shown when there's no image)",
                            MaxLength = 100,
                        }),
                        new global::Microsoft.UI.Xaml.Controls.Grid
                        {
                            ColumnSpacing = 12.0,
                            ColumnDefinitions =
                            {
                                new global::Microsoft.UI.Xaml.Controls.ColumnDefinition
                                {
                                    Width = new global::Microsoft.UI.Xaml.GridLength(1.0, global::Microsoft.UI.Xaml.GridUnitType.Star),
                                },
                                new global::Microsoft.UI.Xaml.Controls.ColumnDefinition
                                {
                                    Width = new global::Microsoft.UI.Xaml.GridLength(1.0, global::Microsoft.UI.Xaml.GridUnitType.Star),
                                },
                            },
                            Children =
                            {
                                (LocationCombo = new global::Microsoft.UI.Xaml.Controls.ComboBox
                                {
                                    Name = @"LocationCombo",
                                    Header = @"Edge",
                                    HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Stretch,
                                    Items =
                                    {
                                        new global::Microsoft.UI.Xaml.Controls.ComboBoxItem { Content = @"Left", Tag = @"L" },
                                        new global::Microsoft.UI.Xaml.Controls.ComboBoxItem { Content = @"Center", Tag = @"C" },
                                        new global::Microsoft.UI.Xaml.Controls.ComboBoxItem { Content = @"Right", Tag = @"R" },
                                    },
                                }),
                                (AlignmentCombo = new global::Microsoft.UI.Xaml.Controls.ComboBox
                                {
                                    Name = @"AlignmentCombo",
                                    Header = @"Align",
                                    HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Stretch,
                                    Items =
                                    {
                                        new global::Microsoft.UI.Xaml.Controls.ComboBoxItem { Content = @"Near", Tag = @"N" },
                                        new global::Microsoft.UI.Xaml.Controls.ComboBoxItem { Content = @"Middle", Tag = @"M" },
                                        new global::Microsoft.UI.Xaml.Controls.ComboBoxItem { Content = @"Far", Tag = @"F" },
                                    },
                                }),
                            },
                        },
                        new global::Microsoft.UI.Xaml.Controls.Grid
                        {
                            ColumnSpacing = 12.0,
                            ColumnDefinitions =
                            {
                                new global::Microsoft.UI.Xaml.Controls.ColumnDefinition
                                {
                                    Width = new global::Microsoft.UI.Xaml.GridLength(1.0, global::Microsoft.UI.Xaml.GridUnitType.Star),
                                },
                                new global::Microsoft.UI.Xaml.Controls.ColumnDefinition
                                {
                                    Width = new global::Microsoft.UI.Xaml.GridLength(1.0, global::Microsoft.UI.Xaml.GridUnitType.Star),
                                },
                            },
                            Children =
                            {
                                (XOffsetBox = new global::Microsoft.UI.Xaml.Controls.NumberBox
                                {
                                    Name = @"XOffsetBox",
                                    Header = @"X offset",
                                    SpinButtonPlacementMode = global::Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode.Inline,
                                    SmallChange = 1.0,
                                    Value = 0.0,
                                }),
                                (YOffsetBox = new global::Microsoft.UI.Xaml.Controls.NumberBox
                                {
                                    Name = @"YOffsetBox",
                                    Header = @"Y offset",
                                    SpinButtonPlacementMode = global::Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode.Inline,
                                    SmallChange = 1.0,
                                    Value = 0.0,
                                }),
                            },
                        },
                        new global::Microsoft.UI.Xaml.Controls.TextBlock
                        {
                            Text = @"Colors",
                            FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold,
                            Margin = new global::Microsoft.UI.Xaml.Thickness(0, 4, 0, 0),
                        },
                        new global::Microsoft.UI.Xaml.Controls.StackPanel
                        {
                            Orientation = global::Microsoft.UI.Xaml.Controls.Orientation.Horizontal,
                            Spacing = 16.0,
                            Children =
                            {
                                new global::Microsoft.UI.Xaml.Controls.StackPanel
                                {
                                    Spacing = 4.0,
                                    Children =
                                    {
                                        new global::Microsoft.UI.Xaml.Controls.TextBlock
                                        {
                                            Text = @"Background",
                                            FontSize = (double)resources["GaltaroFontSizeBody"],
                                        },
                                        (BackColorButton = new global::Microsoft.UI.Xaml.Controls.Button
                                        {
                                            Name = @"BackColorButton",
                                            Padding = new global::Microsoft.UI.Xaml.Thickness(4),
                                            Flyout = new global::Microsoft.UI.Xaml.Controls.Flyout
                                            {
                                                Content = (BackColorPicker = new global::Microsoft.UI.Xaml.Controls.ColorPicker
                                                {
                                                    Name = @"BackColorPicker",
                                                    ColorSpectrumShape = global::Microsoft.UI.Xaml.Controls.ColorSpectrumShape.Ring,
                                                    IsAlphaEnabled = false,
                                                    IsMoreButtonVisible = false,
                                                    IsColorSliderVisible = true,
                                                    IsColorChannelTextInputVisible = false,
                                                    IsHexInputVisible = true,
                                                    MinWidth = 240.0,
                                                }),
                                            },
                                            Content = (BackSwatch = new global::Microsoft.UI.Xaml.Controls.Border
                                            {
                                                Name = @"BackSwatch",
                                                Width = 56.0,
                                                Height = 22.0,
                                                CornerRadius = new global::Microsoft.UI.Xaml.CornerRadius(3),
                                                BorderThickness = new global::Microsoft.UI.Xaml.Thickness(1),
                                                BorderBrush = (global::Microsoft.UI.Xaml.Media.Brush)resources["DividerStrokeColorDefaultBrush"],
                                            }),
                                        }),
                                    },
                                },
                                new global::Microsoft.UI.Xaml.Controls.StackPanel
                                {
                                    Spacing = 4.0,
                                    Children =
                                    {
                                        new global::Microsoft.UI.Xaml.Controls.TextBlock
                                        {
                                            Text = @"Text",
                                            FontSize = (double)resources["GaltaroFontSizeBody"],
                                        },
                                        (ForeColorButton = new global::Microsoft.UI.Xaml.Controls.Button
                                        {
                                            Name = @"ForeColorButton",
                                            Padding = new global::Microsoft.UI.Xaml.Thickness(4),
                                            Flyout = new global::Microsoft.UI.Xaml.Controls.Flyout
                                            {
                                                Content = (ForeColorPicker = new global::Microsoft.UI.Xaml.Controls.ColorPicker
                                                {
                                                    Name = @"ForeColorPicker",
                                                    ColorSpectrumShape = global::Microsoft.UI.Xaml.Controls.ColorSpectrumShape.Ring,
                                                    IsAlphaEnabled = false,
                                                    IsMoreButtonVisible = false,
                                                    IsColorSliderVisible = true,
                                                    IsColorChannelTextInputVisible = false,
                                                    IsHexInputVisible = true,
                                                    MinWidth = 240.0,
                                                }),
                                            },
                                            Content = (ForeSwatch = new global::Microsoft.UI.Xaml.Controls.Border
                                            {
                                                Name = @"ForeSwatch",
                                                Width = 56.0,
                                                Height = 22.0,
                                                CornerRadius = new global::Microsoft.UI.Xaml.CornerRadius(3),
                                                BorderThickness = new global::Microsoft.UI.Xaml.Thickness(1),
                                                BorderBrush = (global::Microsoft.UI.Xaml.Media.Brush)resources["DividerStrokeColorDefaultBrush"],
                                            }),
                                        }),
                                    },
                                },
                            },
                        },
                        new global::Microsoft.UI.Xaml.Controls.Grid
                        {
                            ColumnSpacing = 8.0,
                            ColumnDefinitions =
                            {
                                new global::Microsoft.UI.Xaml.Controls.ColumnDefinition
                                {
                                    Width = new global::Microsoft.UI.Xaml.GridLength(1.0, global::Microsoft.UI.Xaml.GridUnitType.Star),
                                },
                                new global::Microsoft.UI.Xaml.Controls.ColumnDefinition
                                {
                                    Width = new global::Microsoft.UI.Xaml.GridLength(1.0, global::Microsoft.UI.Xaml.GridUnitType.Auto),
                                },
                            },
                            Children =
                            {
                                (ImageCombo = new global::Microsoft.UI.Xaml.Controls.ComboBox
                                {
                                    Name = @"ImageCombo",
                                    Header = @"Image (optional)",
                                    HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Stretch,
                                    SelectedValuePath = @"Id",
                                    ItemTemplate = new global::Microsoft.UI.Xaml.DataTemplate(this, BuildImageItemTemplate),
                                }),
                                (AddImageButton = new global::Microsoft.UI.Xaml.Controls.Button
                                {
                                    Name = @"AddImageButton",
                                    VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Bottom,
                                    Content = new global::Microsoft.UI.Xaml.Controls.FontIcon
                                    {
                                        Glyph = "\uE710",
                                        FontSize = 14.0,
                                        FontFamily = (global::Microsoft.UI.Xaml.Media.FontFamily)resources["SymbolThemeFontFamily"],
                                    },
                                }),
                            },
                        },
                        new global::Microsoft.UI.Xaml.Controls.TextBlock
                        {
                            Text = @"Preview",
                            FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold,
                            Margin = new global::Microsoft.UI.Xaml.Thickness(0, 4, 0, 0),
                        },
                        (PreviewBorder = new global::Microsoft.UI.Xaml.Controls.Border
                        {
                            Name = @"PreviewBorder",
                            CornerRadius = new global::Microsoft.UI.Xaml.CornerRadius(4),
                            Padding = new global::Microsoft.UI.Xaml.Thickness(8, 4, 8, 4),
                            HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Left,
                            Child = new global::Microsoft.UI.Xaml.Controls.StackPanel
                            {
                                Orientation = global::Microsoft.UI.Xaml.Controls.Orientation.Horizontal,
                                Spacing = 6.0,
                                Children =
                                {
                                    (PreviewImage = new global::Microsoft.UI.Xaml.Controls.Image
                                    {
                                        Name = @"PreviewImage",
                                        Width = 16.0,
                                        Height = 16.0,
                                        Stretch = global::Microsoft.UI.Xaml.Media.Stretch.Uniform,
                                        Visibility = global::Microsoft.UI.Xaml.Visibility.Collapsed,
                                    }),
                                    (PreviewText = new global::Microsoft.UI.Xaml.Controls.TextBlock
                                    {
                                        Name = @"PreviewText",
                                        FontSize = 13.0,
                                    }),
                                },
                            },
                        }),
                    },
                },
            };

            MasterDetail = new global::Galtaro.Shell.Presentation.Shared.MasterDetailControl
            {
                Name = @"MasterDetail",
                Title = @"Adornments",
                IsClosable = true,
                LayoutMode = global::Galtaro.Shell.Presentation.Shared.MasterDetailLayoutMode.AlwaysSplit,
                PaneWidth = 300.0,
                PaneTitle = @"Adornments",
                PersistenceKey = @"SchedulerAdornmentsMaintenance",
                Placeholder = @"Select an adornment to edit, or add a new one.",
                FilterContent = new global::Microsoft.UI.Xaml.Controls.StackPanel
                {
                    Spacing = 8.0,
                    Children =
                    {
                        (NewButton = new global::Microsoft.UI.Xaml.Controls.Button
                        {
                            Name = @"NewButton",
                            Content = @"New adornment",
                            HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Stretch,
                        }),
                        (ErrorBar = new global::Microsoft.UI.Xaml.Controls.InfoBar
                        {
                            Name = @"ErrorBar",
                            Severity = global::Microsoft.UI.Xaml.Controls.InfoBarSeverity.Error,
                            IsClosable = true,
                            IsOpen = false,
                        }),
                    },
                },
                MasterContent = new global::Microsoft.UI.Xaml.Controls.Grid
                {
                    Children =
                    {
                        (AdornmentList = new global::Microsoft.UI.Xaml.Controls.ListView
                        {
                            Name = @"AdornmentList",
                            SelectionMode = global::Microsoft.UI.Xaml.Controls.ListViewSelectionMode.Single,
                            ItemTemplate = new global::Microsoft.UI.Xaml.DataTemplate(this, BuildAdornmentItemTemplate),
                            ItemContainerStyle = (global::Microsoft.UI.Xaml.Style)resources["GaltaroListViewItemStyle"],
                        }),
                        (ListSpinner = new global::Microsoft.UI.Xaml.Controls.ProgressRing
                        {
                            Name = @"ListSpinner",
                            HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Center,
                            VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center,
                            Width = 40.0,
                            Height = 40.0,
                            IsActive = false,
                        }),
                    },
                },
                DetailContent = new global::Microsoft.UI.Xaml.Controls.Grid
                {
                    RowDefinitions =
                    {
                        new global::Microsoft.UI.Xaml.Controls.RowDefinition
                        {
                            Height = new global::Microsoft.UI.Xaml.GridLength(1.0, global::Microsoft.UI.Xaml.GridUnitType.Star),
                        },
                        new global::Microsoft.UI.Xaml.Controls.RowDefinition
                        {
                            Height = new global::Microsoft.UI.Xaml.GridLength(1.0, global::Microsoft.UI.Xaml.GridUnitType.Auto),
                        },
                    },
                    Children =
                    {
                        detailScroller,
                        (ActionBar = new global::Galtaro.Components.Primitives.EditorActionBar
                        {
                            Name = @"ActionBar",
                            DeleteConfirmTitle = @"Delete adornment",
                            Margin = new global::Microsoft.UI.Xaml.Thickness(0, 8, 0, 0),
                        }),
                    },
                },
            };

            global::Microsoft.UI.Xaml.Controls.Grid.SetRow(detailScroller, 0);
            global::Microsoft.UI.Xaml.Controls.Grid.SetRow(ActionBar, 1);
            global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(LocationCombo, 0);
            global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(AlignmentCombo, 1);
            global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(XOffsetBox, 0);
            global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(YOffsetBox, 1);
            global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(ImageCombo, 0);
            global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(AddImageButton, 1);

            global::Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(BackColorButton, "Pick the background color");
            global::Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(ForeColorButton, "Pick the text color");
            global::Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(AddImageButton, "Upload a new image");

            NewButton.Click += (sender, args) => NewButton_Click(sender, args);
            AdornmentList.SelectionChanged += (sender, args) => AdornmentList_SelectionChanged(sender, args);
            NameBox.TextChanged += (sender, args) => OnTextInputChanged(sender, args);
            TextBox.TextChanged += (sender, args) => OnTextInputChanged(sender, args);
            LocationCombo.SelectionChanged += (sender, args) => SelectionChanged(sender, args);
            AlignmentCombo.SelectionChanged += (sender, args) => SelectionChanged(sender, args);
            XOffsetBox.ValueChanged += (sender, args) => OnNumberInputChanged(sender, args);
            YOffsetBox.ValueChanged += (sender, args) => OnNumberInputChanged(sender, args);
            BackColorPicker.ColorChanged += (sender, args) => OnColorPickerChanged(sender, args);
            ForeColorPicker.ColorChanged += (sender, args) => OnColorPickerChanged(sender, args);
            ImageCombo.SelectionChanged += (sender, args) => SelectionChanged(sender, args);
            AddImageButton.Click += (sender, args) => NewImageButton_Click(sender, args);
            ActionBar.SaveRequested += (sender, args) => OnSaveRequested(sender, args);
            ActionBar.CancelRequested += (sender, args) => OnCancelRequested(sender, args);
            ActionBar.DeleteRequested += (sender, args) => OnDeleteRequested(sender, args);

            Content = new global::Microsoft.UI.Xaml.Controls.Grid
            {
                Children =
                {
                    MasterDetail,
                },
            };

            HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Stretch;
            VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Stretch;
        }
    }
}
