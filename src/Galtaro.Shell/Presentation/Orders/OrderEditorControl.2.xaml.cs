/*
 * Builds the order editor's visual tree in code: an error banner, a collapsible header, a tabbed
 * body, a totals footer and a post/unpost bar, with a loading overlay above them.
 */
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Shell.Presentation.Shared;

namespace Galtaro.Shell.Presentation.Orders;

public sealed partial class OrderEditorControl : UserControl
{
    /// <summary>
    /// The local builder functions assign the named fields while Content is built, so
    /// HeaderEntitiesText exists by the time its column span is set afterwards.
    /// </summary>
    private void InitializeComponent()
    {
        Content = new Grid
        {
            Children =
            {
                new Grid
                {
                    RowDefinitions = { AutoRow(), AutoRow(), StarRow(), AutoRow(), AutoRow() },
                    Children =
                    {
                        (ErrorBanner = new InfoBar
                        {
                            Name = "ErrorBanner",
                            IsOpen = false,
                            Severity = InfoBarSeverity.Error,
                            IsClosable = true,
                            Margin = new Thickness(16, 12, 16, 0)
                        }),
                        InRow(HeaderExpander = new Expander
                        {
                            Name = "HeaderExpander",
                            IsExpanded = true,
                            HorizontalAlignment = HorizontalAlignment.Stretch,
                            HorizontalContentAlignment = HorizontalAlignment.Stretch,
                            Margin = new Thickness(16, 12, 16, 0),
                            Header = CreateHeaderSummary(),
                            Content = CreateHeaderDetails()
                        }, 1),
                        InRow(HeaderTab = new Button
                        {
                            Name = "HeaderTab",
                            HorizontalAlignment = HorizontalAlignment.Right,
                            VerticalAlignment = VerticalAlignment.Bottom,
                            Margin = new Thickness(0, 0, 44, -17),
                            BorderThickness = new Thickness(1, 0, 1, 1),
                            CornerRadius = new CornerRadius(0, 0, 8, 8),
                            Content = (HeaderTabIcon = new FontIcon
                            {
                                Name = "HeaderTabIcon",
                                FontSize = 12,
                                Glyph = "\uE70E"
                            })
                        }, 1),
                        InRow(CreateBody(), 2),
                        InRow(CreateFooter(), 3),
                        InRow(FooterTab = new Button
                        {
                            Name = "FooterTab",
                            HorizontalAlignment = HorizontalAlignment.Right,
                            VerticalAlignment = VerticalAlignment.Top,
                            Margin = new Thickness(0, -17, 28, 0),
                            BorderThickness = new Thickness(1, 1, 1, 0),
                            CornerRadius = new CornerRadius(8, 8, 0, 0),
                            Content = (FooterTabIcon = new FontIcon
                            {
                                Name = "FooterTabIcon",
                                FontSize = 12,
                                Glyph = "\uE70E"
                            })
                        }, 3),
                        InRow(ReportBar = new ReportActionBar
                        {
                            Name = "ReportBar",
                            TrailingActions = new StackPanel
                            {
                                Orientation = Orientation.Horizontal,
                                Spacing = 8,
                                Children =
                                {
                                    (UnpostButton = new Button
                                    {
                                        Name = "UnpostButton",
                                        Content = "Unpost",
                                        Visibility = Visibility.Collapsed
                                    }),
                                    (PostButton = new Button
                                    {
                                        Name = "PostButton",
                                        Content = "Post"
                                    })
                                }
                            }
                        }, 4)
                    }
                },
                (LoadingOverlay = new Grid
                {
                    Name = "LoadingOverlay",
                    Visibility = Visibility.Collapsed,
                    IsHitTestVisible = true,
                    Children =
                    {
                        new ProgressRing
                        {
                            IsActive = true,
                            Width = 48,
                            Height = 48,
                            HorizontalAlignment = HorizontalAlignment.Center,
                            VerticalAlignment = VerticalAlignment.Center
                        }
                    }
                })
            }
        };

        HorizontalAlignment = HorizontalAlignment.Stretch;
        VerticalAlignment = VerticalAlignment.Stretch;
        Grid.SetColumnSpan(HeaderEntitiesText, 3);

        Grid CreateHeaderSummary() => HeaderGrid = new Grid
        {
            Name = "HeaderGrid",
            HorizontalAlignment = HorizontalAlignment.Stretch,
            RowDefinitions = { AutoRow(), AutoRow(), AutoRow(), AutoRow() },
            ColumnDefinitions = { AutoColumn(), AutoColumn(), StarColumn() },
            Children =
            {
                (OrderNumberText = new TextBlock
                {
                    Name = "OrderNumberText",
                    FontSize = 18,
                    FontWeight = FontWeights.SemiBold,
                    VerticalAlignment = VerticalAlignment.Center
                }),
                InColumn(HeaderStatusPill = new Border
                {
                    Name = "HeaderStatusPill",
                    CornerRadius = new CornerRadius(10),
                    Padding = new Thickness(10, 2, 10, 2),
                    VerticalAlignment = VerticalAlignment.Center,
                    Margin = new Thickness(10, 0, 0, 0),
                    Child = (HeaderStatusText = new TextBlock
                    {
                        Name = "HeaderStatusText",
                        FontWeight = FontWeights.SemiBold,
                        Foreground = new SolidColorBrush(Colors.White)
                    })
                }, 1),
                InColumn(HeaderDatesPanel = new StackPanel
                {
                    Name = "HeaderDatesPanel",
                    Orientation = Orientation.Horizontal,
                    Spacing = 12,
                    VerticalAlignment = VerticalAlignment.Center,
                    Margin = new Thickness(16, 0, 0, 0),
                    Children =
                    {
                        (HeaderOrderDateText = new TextBlock { Name = "HeaderOrderDateText" }),
                        (HeaderInstallDateText = new TextBlock { Name = "HeaderInstallDateText" })
                    }
                }, 2),
                InRow(HeaderEntitiesText = new TextBlock
                {
                    Name = "HeaderEntitiesText",
                    TextTrimming = TextTrimming.CharacterEllipsis,
                    Margin = new Thickness(0, 2, 0, 0)
                }, 1)
            }
        };

        StackPanel CreateHeaderDetails() => new StackPanel
        {
            Spacing = 12,
            Children =
            {
                new Grid
                {
                    ColumnSpacing = 16,
                    ColumnDefinitions = { AutoColumn(), StarColumn(), AutoColumn() },
                    Children =
                    {
                        InColumn(new StackPanel
                        {
                            Spacing = 6,
                            MinWidth = 220,
                            Children =
                            {
                                LabeledRow("Order Type", OrderTypeLink = CreateFieldLink("OrderTypeLink", "OrderType")),
                                LabeledRow("Order Date", OrderDateLink = CreateFieldLink("OrderDateLink", "OrderDate")),
                                LabeledRow("Install Date", InstallDateLink = CreateFieldLink("InstallDateLink", "InstallDate")),
                                LabeledRow("Terms", OrderTermLink = CreateFieldLink("OrderTermLink", "Terms"))
                            }
                        }, 0),
                        InColumn(new StackPanel
                        {
                            Spacing = 6,
                            MinWidth = 220,
                            Children =
                            {
                                LabeledRow("Company", OrderCompanyText = new TextBlock
                                {
                                    Name = "OrderCompanyText",
                                    Margin = new Thickness(4, 0, 4, 0),
                                    HorizontalAlignment = HorizontalAlignment.Left,
                                    VerticalAlignment = VerticalAlignment.Center,
                                    TextWrapping = TextWrapping.Wrap
                                }),
                                LabeledRow("Class", AccountingClassLink = CreateFieldLink("AccountingClassLink", "AccountingClass")),
                                LabeledRow("Category", OrderCategoryLink = CreateFieldLink("OrderCategoryLink", "Category")),
                                LabeledRow("Inventory", InventoryLocationLink = CreateFieldLink("InventoryLocationLink", "Inventory"))
                            }
                        }, 2)
                    }
                },
                new StackPanel
                {
                    Spacing = 6,
                    Children =
                    {
                        new TextBlock
                        {
                            Text = "Order Entities",
                            FontWeight = FontWeights.SemiBold,
                            VerticalAlignment = VerticalAlignment.Center
                        },
                        new Border
                        {
                            Child = new Grid
                            {
                                ColumnSpacing = 8,
                                ColumnDefinitions =
                                {
                                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto), MinWidth = 100 },
                                    StarColumn(),
                                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto), MinWidth = 32 }
                                },
                                Children =
                                {
                                    new TextBlock { Text = "Role" },
                                    InColumn(new TextBlock { Text = "Entity" }, 1)
                                }
                            }
                        },
                        (OrderEntitiesList = new ItemsControl
                        {
                            Name = "OrderEntitiesList",
                            ItemTemplate = new DataTemplate(this, BuildOrderEntityTemplate)
                        }),
                        (AddOrderEntityButton = new Button
                        {
                            Name = "AddOrderEntityButton",
                            HorizontalAlignment = HorizontalAlignment.Left,
                            Margin = new Thickness(0, 4, 0, 0),
                            Padding = new Thickness(4),
                            MinWidth = 0,
                            Background = new SolidColorBrush(Colors.Transparent),
                            BorderThickness = new Thickness(0),
                            Content = new FontIcon { Glyph = "\uE710" }
                        })
                    }
                }
            }
        };

        Grid CreateBody() => new Grid
        {
            Margin = new Thickness(16, 12, 16, 0),
            RowDefinitions = { AutoRow(), StarRow() },
            Children =
            {
                (BodySelector = new SelectorBar
                {
                    Name = "BodySelector",
                    Items =
                    {
                        (OrderItemsItem = new SelectorBarItem
                        {
                            Name = "OrderItemsItem",
                            Text = "Order Items",
                            IsSelected = true,
                            Icon = new SymbolIcon { Symbol = Symbol.Shop }
                        }),
                        (PaymentsItem = new SelectorBarItem
                        {
                            Name = "PaymentsItem",
                            Text = "Payments",
                            Icon = new SymbolIcon { Symbol = Symbol.Calculator }
                        }),
                        (CommissionsItem = new SelectorBarItem
                        {
                            Name = "CommissionsItem",
                            Text = "Commissions",
                            Icon = new SymbolIcon { Symbol = Symbol.Tag }
                        }),
                        (NotesItem = new SelectorBarItem
                        {
                            Name = "NotesItem",
                            Text = "Notes",
                            Icon = new SymbolIcon { Symbol = Symbol.Comment }
                        }),
                        (ShippingItem = new SelectorBarItem
                        {
                            Name = "ShippingItem",
                            Text = "Addresses",
                            Icon = new SymbolIcon { Symbol = Symbol.Map }
                        })
                    }
                }),
                InRow(new Grid
                {
                    Margin = new Thickness(0, 8, 0, 0),
                    Children =
                    {
                        (ItemsGrid = new OrderItemsGridControl
                        {
                            Name = "ItemsGrid",
                            Visibility = Visibility.Visible
                        }),
                        (PaymentsTab = new OrderPaymentsTabControl
                        {
                            Name = "PaymentsTab",
                            Visibility = Visibility.Collapsed
                        }),
                        (CommissionsTab = new OrderCommissionsTabControl
                        {
                            Name = "CommissionsTab",
                            Visibility = Visibility.Collapsed
                        }),
                        (NotesPane = new StackPanel
                        {
                            Name = "NotesPane",
                            Visibility = Visibility.Collapsed,
                            Spacing = 8,
                            Children =
                            {
                                new Grid
                                {
                                    ColumnDefinitions = { StarColumn(), AutoColumn() },
                                    Children =
                                    {
                                        new TextBlock
                                        {
                                            Text = "Notes",
                                            VerticalAlignment = VerticalAlignment.Center
                                        },
                                        InColumn(NotesEditButton = new Button
                                        {
                                            Name = "NotesEditButton",
                                            Padding = new Thickness(4),
                                            MinWidth = 0,
                                            Background = new SolidColorBrush(Colors.Transparent),
                                            BorderThickness = new Thickness(0),
                                            Tag = "Notes",
                                            Content = new FontIcon { Glyph = "\uE70F" }
                                        }, 1)
                                    }
                                },
                                (NotesBox = new TextBox
                                {
                                    Name = "NotesBox",
                                    AcceptsReturn = true,
                                    TextWrapping = TextWrapping.Wrap,
                                    IsReadOnly = true,
                                    MinHeight = 120
                                }),
                                new TextBlock { Text = "Memo (internal)" },
                                (MemoBox = new TextBox
                                {
                                    Name = "MemoBox",
                                    AcceptsReturn = true,
                                    TextWrapping = TextWrapping.Wrap,
                                    IsReadOnly = true,
                                    MinHeight = 80
                                })
                            }
                        }),
                        (ShippingTab = new OrderShippingAddressTabControl
                        {
                            Name = "ShippingTab",
                            Visibility = Visibility.Collapsed
                        })
                    }
                }, 1)
            }
        };

        Border CreateFooter() => new Border
        {
            BorderThickness = new Thickness(0, 1, 0, 0),
            Padding = new Thickness(16, 10, 16, 10),
            Child = new Grid
            {
                RowSpacing = 10,
                RowDefinitions = { AutoRow(), AutoRow(), AutoRow() },
                Children =
                {
                    (FooterCompactPanel = new Grid
                    {
                        Name = "FooterCompactPanel",
                        Visibility = Visibility.Collapsed,
                        ColumnSpacing = 12,
                        ColumnDefinitions = { StarColumn(), AutoColumn() },
                        Children =
                        {
                            (FooterCompactStatusText = new TextBlock
                            {
                                Name = "FooterCompactStatusText",
                                VerticalAlignment = VerticalAlignment.Center
                            }),
                            InColumn(FooterCompactTotalsText = new TextBlock
                            {
                                Name = "FooterCompactTotalsText",
                                VerticalAlignment = VerticalAlignment.Center,
                                FontWeight = FontWeights.SemiBold
                            }, 1)
                        }
                    }),
                    (FooterTotalsGrid = new Grid
                    {
                        Name = "FooterTotalsGrid",
                        ColumnSpacing = 24,
                        ColumnDefinitions = { StarColumn(), AutoColumn(), AutoColumn(), AutoColumn() },
                        Children =
                        {
                            InColumn(new StackPanel
                            {
                                Spacing = 3,
                                VerticalAlignment = VerticalAlignment.Center,
                                Children =
                                {
                                    (FooterPaidText = new TextBlock { Name = "FooterPaidText" }),
                                    (FooterPostedText = new TextBlock { Name = "FooterPostedText" })
                                }
                            }, 0),
                            InColumn(new Grid
                            {
                                VerticalAlignment = VerticalAlignment.Center,
                                ColumnSpacing = 8,
                                RowSpacing = 3,
                                ColumnDefinitions = { AutoColumn(), AutoColumn() },
                                RowDefinitions = { AutoRow(), AutoRow(), AutoRow() },
                                Children =
                                {
                                    new TextBlock
                                    {
                                        Text = "Tax Code",
                                        VerticalAlignment = VerticalAlignment.Center
                                    },
                                    InColumn(TaxCodeLink = new HyperlinkButton
                                    {
                                        Name = "TaxCodeLink",
                                        MinWidth = 120,
                                        Padding = new Thickness(4, 0, 4, 0),
                                        VerticalAlignment = VerticalAlignment.Center,
                                        HorizontalAlignment = HorizontalAlignment.Left,
                                        Tag = "TaxCode"
                                    }, 1),
                                    InRow(new TextBlock { Text = "Tax Rate" }, 1),
                                    InRow(InColumn(TaxRateText = AmountText("TaxRateText"), 1), 1),
                                    InRow(new TextBlock { Text = "Tax total" }, 2),
                                    InRow(InColumn(TaxText = AmountText("TaxText"), 1), 2)
                                }
                            }, 1),
                            InColumn(new Grid
                            {
                                VerticalAlignment = VerticalAlignment.Center,
                                ColumnSpacing = 12,
                                RowSpacing = 3,
                                ColumnDefinitions = { AutoColumn(), AutoColumn() },
                                RowDefinitions = { AutoRow(), AutoRow(), AutoRow() },
                                Children =
                                {
                                    new TextBlock { Text = "Non-tax" },
                                    InColumn(NonTaxText = AmountText("NonTaxText"), 1),
                                    InRow(new TextBlock { Text = "Taxable" }, 1),
                                    InRow(InColumn(TaxableText = AmountText("TaxableText"), 1), 1),
                                    InRow(new TextBlock { Text = "Subtotal" }, 2),
                                    InRow(InColumn(SubtotalText = AmountText("SubtotalText"), 1), 2)
                                }
                            }, 2),
                            InColumn(new Grid
                            {
                                VerticalAlignment = VerticalAlignment.Center,
                                ColumnSpacing = 12,
                                RowSpacing = 3,
                                ColumnDefinitions = { AutoColumn(), AutoColumn() },
                                RowDefinitions = { AutoRow(), AutoRow(), AutoRow() },
                                Children =
                                {
                                    new TextBlock { Text = "Total" },
                                    InColumn(TotalText = AmountText("TotalText", semiBold: true), 1),
                                    InRow(new TextBlock { Text = "Paid" }, 1),
                                    InRow(InColumn(PaidText = AmountText("PaidText"), 1), 1),
                                    InRow(new TextBlock
                                    {
                                        Text = "Balance",
                                        FontWeight = FontWeights.SemiBold
                                    }, 2),
                                    InRow(InColumn(BalanceText = AmountText("BalanceText", semiBold: true), 1), 2)
                                }
                            }, 3)
                        }
                    })
                }
            }
        };

        static RowDefinition AutoRow() => new() { Height = new GridLength(1, GridUnitType.Auto) };

        static RowDefinition StarRow() => new() { Height = new GridLength(1, GridUnitType.Star) };

        static ColumnDefinition AutoColumn() => new() { Width = new GridLength(1, GridUnitType.Auto) };

        static ColumnDefinition StarColumn() => new() { Width = new GridLength(1, GridUnitType.Star) };

        static T InColumn<T>(T element, int column) where T : FrameworkElement
        {
            Grid.SetColumn(element, column);
            return element;
        }

        static T InRow<T>(T element, int row) where T : FrameworkElement
        {
            Grid.SetRow(element, row);
            return element;
        }

        static Grid LabeledRow(string label, UIElement value) => new Grid
        {
            ColumnSpacing = 8,
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = new GridLength(76, GridUnitType.Pixel) },
                StarColumn()
            },
            Children =
            {
                new TextBlock
                {
                    Text = label,
                    VerticalAlignment = VerticalAlignment.Center
                },
                InColumn((FrameworkElement)value, 1)
            }
        };

        static HyperlinkButton CreateFieldLink(string name, string tag) => new()
        {
            Name = name,
            Padding = new Thickness(4, 0, 4, 0),
            HorizontalAlignment = HorizontalAlignment.Left,
            Tag = tag
        };

        static TextBlock AmountText(string name, bool semiBold = false)
        {
            var text = new TextBlock
            {
                Name = name,
                HorizontalAlignment = HorizontalAlignment.Right,
                TextAlignment = TextAlignment.Right,
                MinWidth = 90
            };
            if (semiBold)
            {
                text.FontWeight = FontWeights.SemiBold;
            }
            return text;
        }
    }
}
