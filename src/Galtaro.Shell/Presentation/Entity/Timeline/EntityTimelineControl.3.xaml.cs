/*
 * Builds the visual tree for one timeline entry card: a stretched root Grid holding a Border card,
 * whose inner grid of five rows and three columns shows an accent icon, a title with a coloured
 * type badge, a status and timestamp line, notes, a memo line and a row of status flag indicators.
 * Build creates each element with IsParsing set and passes it through the XamlApply extension. The
 * callback sets the element's grid position, bindings and resources, then calls CreationComplete,
 * and stores selected elements in the _component_ fields through the captured __that. The bindings
 * name only a path, so they read from the DataContext the root inherits. Once the tree is
 * assembled, the root gets responsive padding, Loading and Unloaded handlers, a name scope if it
 * has none, and a reference back to this builder, and is then returned.
 */
using Uno.UI.Xaml;
using Microsoft.UI.Xaml;


namespace Galtaro.Shell.Presentation.Entity.Timeline {
    public sealed partial class EntityTimelineControl : Microsoft.UI.Xaml.Controls.UserControl
    {
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    private partial class __EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f
    {
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026", Justification = "Generated code")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2111", Justification = "Generated code")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
        public partial class __UseCon_ResΞ8_DatTem
        {
            /// <summary>
            /// Builds the tree bottom-up and returns the root Grid, which is also kept in
            /// __rootInstance. Inner elements are finished before their parents: the content grid
            /// is complete before it becomes the card's child, and the card is complete before it
            /// joins the root. The root itself is finished last, after the card is in place.
            /// </summary>
            public Microsoft.UI.Xaml.UIElement Build(global::System.Object __ResourceOwner_1, Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
            {
                // The XamlApply callbacks are lambdas, and they assign the _component_ fields
                // through this local.
                var __that = this;
                // The parameter has the same name as the field, so the explicit this. is what
                // stores the owner on the instance; without it the parameter would just be
                // assigned to itself.
                this.__ResourceOwner_1 = __ResourceOwner_1;
                // The root stretches horizontally, so the card fills the width it is given. Its
                // padding is set last, at the end of Build, through the responsive extension.
                var
                rootGrid = new Microsoft.UI.Xaml.Controls.Grid()
                {
                    IsParsing = true,
                    HorizontalAlignment = Microsoft.UI.Xaml.HorizontalAlignment.Stretch
                };
                // The card is added to this collection only after its whole subtree has been
                // built.
                var rootChildren = rootGrid.Children;
                {
                    // A BorderThickness of (4,0,0,0) draws only a 4-pixel left edge, so the accent
                    // border brush applied later shows as a vertical strip. The padding of 14
                    // horizontal and 10 vertical insets the content grid from the rounded edges.
                    var 
                    cardBorder = new Microsoft.UI.Xaml.Controls.Border()
                    {
                        IsParsing = true,
                        HorizontalAlignment = Microsoft.UI.Xaml.HorizontalAlignment.Stretch,
                        BorderThickness = new Microsoft.UI.Xaml.Thickness(4, 0, 0, 0),
                        CornerRadius = new Microsoft.UI.Xaml.CornerRadius(4),
                        Padding = new Microsoft.UI.Xaml.Thickness(14, 10, 14, 10)
                    };
                    {
                        // The content grid positions each part of the card by row and column; no
                        // other element in the card carries layout logic.
                        var
                        contentGrid = new Microsoft.UI.Xaml.Controls.Grid()
                        {
                            IsParsing = true
                        };
                        // The first column is Auto and holds only the large icon, so its width
                        // follows the icon's measured size plus the icon's 12-pixel right margin.
                        contentGrid.ColumnDefinitions.Add(new Microsoft.UI.Xaml.Controls.ColumnDefinition()
{
Width = new Microsoft.UI.Xaml.GridLength(1, Microsoft.UI.Xaml.GridUnitType.Auto)
});
                        // The Star column takes whatever width the two Auto columns leave. For
                        // example, if the icon column needs 30 and the badge needs 80, a content
                        // width of 400 leaves 290 for the title.
                        contentGrid.ColumnDefinitions.Add(new Microsoft.UI.Xaml.Controls.ColumnDefinition()
{
Width = new Microsoft.UI.Xaml.GridLength(1, Microsoft.UI.Xaml.GridUnitType.Star)
});
                        // The third column is Auto and holds only the badge, so the badge always
                        // gets its full width and the title is the part that shrinks.
                        contentGrid.ColumnDefinitions.Add(new Microsoft.UI.Xaml.Controls.ColumnDefinition()
{
Width = new Microsoft.UI.Xaml.GridLength(1, Microsoft.UI.Xaml.GridUnitType.Auto)
});
                        // Each of the five rows is Auto, so a row is as tall as its tallest
                        // visible element. A Collapsed element takes no space, so a hidden notes,
                        // memo or flags element shrinks its row to zero.
                        contentGrid.RowDefinitions.Add(new Microsoft.UI.Xaml.Controls.RowDefinition()
{
Height = new Microsoft.UI.Xaml.GridLength(1, Microsoft.UI.Xaml.GridUnitType.Auto)
});
                        contentGrid.RowDefinitions.Add(new Microsoft.UI.Xaml.Controls.RowDefinition()
{
Height = new Microsoft.UI.Xaml.GridLength(1, Microsoft.UI.Xaml.GridUnitType.Auto)
});
                        contentGrid.RowDefinitions.Add(new Microsoft.UI.Xaml.Controls.RowDefinition()
{
Height = new Microsoft.UI.Xaml.GridLength(1, Microsoft.UI.Xaml.GridUnitType.Auto)
});
                        contentGrid.RowDefinitions.Add(new Microsoft.UI.Xaml.Controls.RowDefinition()
{
Height = new Microsoft.UI.Xaml.GridLength(1, Microsoft.UI.Xaml.GridUnitType.Auto)
});
                        contentGrid.RowDefinitions.Add(new Microsoft.UI.Xaml.Controls.RowDefinition()
{
Height = new Microsoft.UI.Xaml.GridLength(1, Microsoft.UI.Xaml.GridUnitType.Auto)
});
                        // The icon spans all five rows, so the rows together are at least as tall
                        // as the icon plus its 2-pixel top margin.
                        contentGrid.Children.Add(global::Galtaro.Shell.Presentation.Entity.Timeline.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8fXamlApplyExtensions.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(
new Microsoft.UI.Xaml.Controls.FontIcon()
{
IsParsing = true,
Glyph = "\uE787",
FontSize = 18,
VerticalAlignment = Microsoft.UI.Xaml.VerticalAlignment.Top,
Margin = new Microsoft.UI.Xaml.Thickness(0, 2, 12, 0)
},
__p1 => {
// The field is assigned inside the callback, so it refers to the element only once XamlApply has
// run.
__that._component_0 = __p1;
Microsoft.UI.Xaml.Controls.Grid.SetRow(__p1, 0);
// Top alignment combined with a RowSpan of 5 keeps the icon beside the title line rather than
// centred against the whole card.
Microsoft.UI.Xaml.Controls.Grid.SetRowSpan(__p1, 5);
Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 0);
// Flagged as a theme resource, so the brush is looked up again when the theme changes. The
// font-size resources use false and are resolved as plain static values.
Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.IconElement.ForegroundProperty, "AccentTextFillColorPrimaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
// Each element in the tree gets this same base URI, which the framework uses when it resolves
// relative resource paths for that element.
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
// CreationComplete comes last, after position, bindings and resources have been set on the
// element.
__p1.CreationComplete();
}
)
);
                        // NoWrap with CharacterEllipsis keeps the title on one line. A title
                        // longer than the Star column is cut with an ellipsis instead of pushing
                        // the badge aside.
                        contentGrid.Children.Add(global::Galtaro.Shell.Presentation.Entity.Timeline.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8fXamlApplyExtensions.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(
new Microsoft.UI.Xaml.Controls.TextBlock()
{
IsParsing = true,
FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
TextTrimming = Microsoft.UI.Xaml.TextTrimming.CharacterEllipsis,
TextWrapping = Microsoft.UI.Xaml.TextWrapping.NoWrap
},
__p1 => {
__that._component_1 = __p1;
Microsoft.UI.Xaml.Controls.Grid.SetRow(__p1, 0);
Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
// The path has no Source, so it reads Title from the inherited DataContext. If that object has no
// Title, the text stays empty.
__p1.SetBinding(Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new Microsoft.UI.Xaml.Data.Binding("Title"));
// The font size comes from a non-theme resource key shared with the badge and status text.
Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeTitle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
__p1.CreationComplete();
}
)
);
                        // The badge Border's Child argument is evaluated before the Border's own
                        // XamlApply call. The inner TextBlock's callback therefore runs first, and
                        // the Border's position and bindings are set after it.
                        contentGrid.Children.Add(global::Galtaro.Shell.Presentation.Entity.Timeline.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8fXamlApplyExtensions.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(
new Microsoft.UI.Xaml.Controls.Border()
{
IsParsing = true,
CornerRadius = new Microsoft.UI.Xaml.CornerRadius(10),
Padding = new Microsoft.UI.Xaml.Thickness(8, 2, 8, 2),
VerticalAlignment = Microsoft.UI.Xaml.VerticalAlignment.Center,
Child = 
global::Galtaro.Shell.Presentation.Entity.Timeline.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8fXamlApplyExtensions.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(
new Microsoft.UI.Xaml.Controls.TextBlock()
{
IsParsing = true,
FontWeight = Microsoft.UI.Text.FontWeights.SemiBold
},
__p1 => {
__that._component_2 = __p1;
__p1.SetBinding(Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new Microsoft.UI.Xaml.Data.Binding("EventTypeName"));
Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeBody", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
// The text colour and the badge background both come from the same EventTypeBackColor value,
// through two different converters. Changing that one property updates both.
__p1.SetBinding(Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, new Microsoft.UI.Xaml.Data.Binding("EventTypeBackColor")
{
Converter = (Microsoft.UI.Xaml.Data.IValueConverter) Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("HexToForegroundBrushConverter", typeof(Microsoft.UI.Xaml.Data.IValueConverter), GlobalStaticResources.__ParseContext_)
});
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
__p1.CreationComplete();
}
)
}
,
__p1 => {
Microsoft.UI.Xaml.Controls.Grid.SetRow(__p1, 0);
Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 2);
// The badge background is bound, not set from a resource, so every item can carry its own colour.
__p1.SetBinding(Microsoft.UI.Xaml.FrameworkElement.BackgroundProperty, new Microsoft.UI.Xaml.Data.Binding("EventTypeBackColor")
{
Converter = (Microsoft.UI.Xaml.Data.IValueConverter) Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("HexToBrushConverter", typeof(Microsoft.UI.Xaml.Data.IValueConverter), GlobalStaticResources.__ParseContext_)
});
// Visibility follows EventTypeName rather than the colour, so an item with a colour but no type
// name shows no badge. Visibility has only Visible and Collapsed, so a hidden badge frees its Auto
// column.
__p1.SetBinding(Microsoft.UI.Xaml.UIElement.VisibilityProperty, new Microsoft.UI.Xaml.Data.Binding("EventTypeName")
{
Converter = (Microsoft.UI.Xaml.Data.IValueConverter) Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("StringToVisibility", typeof(Microsoft.UI.Xaml.Data.IValueConverter), GlobalStaticResources.__ParseContext_)
});
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
__p1.CreationComplete();
}
)
);
                        // Status, separator and timestamp sit in one horizontal panel with 8-pixel
                        // gaps. The panel is placed in row 1 at the end of its callback.
                        contentGrid.Children.Add(global::Galtaro.Shell.Presentation.Entity.Timeline.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8fXamlApplyExtensions.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(
new Microsoft.UI.Xaml.Controls.StackPanel()
{
IsParsing = true,
Orientation = Microsoft.UI.Xaml.Controls.Orientation.Horizontal,
Spacing = 8,
Margin = new Microsoft.UI.Xaml.Thickness(0, 2, 0, 0),
Children = 
{
global::Galtaro.Shell.Presentation.Entity.Timeline.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8fXamlApplyExtensions.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(
new Microsoft.UI.Xaml.Controls.TextBlock()
{
IsParsing = true
},
__p1 => {
__that._component_3 = __p1;
// EventStatusName is bound with no visibility binding, so an empty name still leaves a zero-width
// entry in the panel.
__p1.SetBinding(Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new Microsoft.UI.Xaml.Data.Binding("EventStatusName"));
Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeBody", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
__p1.CreationComplete();
}
)
,
global::Galtaro.Shell.Presentation.Entity.Timeline.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8fXamlApplyExtensions.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(
new Microsoft.UI.Xaml.Controls.TextBlock()
{
IsParsing = true,
Text = "·"
},
__p1 => {
// The separator has fixed text and no visibility binding, so it shows even when the status name is
// empty. Its tertiary brush makes it lighter than the two bound values beside it.
__that._component_4 = __p1;
Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeBody", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorTertiaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
__p1.CreationComplete();
}
)
,
global::Galtaro.Shell.Presentation.Entity.Timeline.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8fXamlApplyExtensions.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(
new Microsoft.UI.Xaml.Controls.TextBlock()
{
IsParsing = true
},
__p1 => {
__that._component_5 = __p1;
// The timestamp text comes only through DateTimeToShortStringConverter; whatever string that
// converter returns is what appears.
__p1.SetBinding(Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new Microsoft.UI.Xaml.Data.Binding("Timestamp")
{
Converter = (Microsoft.UI.Xaml.Data.IValueConverter) Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("DateTimeToShortStringConverter", typeof(Microsoft.UI.Xaml.Data.IValueConverter), GlobalStaticResources.__ParseContext_)
});
Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeBody", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
__p1.CreationComplete();
}
)
}
}
,
__p1 => {
// Column 1 with a ColumnSpan of 2 lets the status line run under the badge column as well. Only
// the icon column is left to the icon.
Microsoft.UI.Xaml.Controls.Grid.SetRow(__p1, 1);
Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
Microsoft.UI.Xaml.Controls.Grid.SetColumnSpan(__p1, 2);
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
__p1.CreationComplete();
}
)
);
                        // The notes text wraps, so long notes grow row 2 downward instead of being
                        // clipped. The 6-pixel top margin separates them from the status line.
                        contentGrid.Children.Add(global::Galtaro.Shell.Presentation.Entity.Timeline.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8fXamlApplyExtensions.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(
new Microsoft.UI.Xaml.Controls.TextBlock()
{
IsParsing = true,
TextWrapping = Microsoft.UI.Xaml.TextWrapping.Wrap,
Margin = new Microsoft.UI.Xaml.Thickness(0, 6, 0, 0)
},
__p1 => {
__that._component_6 = __p1;
Microsoft.UI.Xaml.Controls.Grid.SetRow(__p1, 2);
Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
Microsoft.UI.Xaml.Controls.Grid.SetColumnSpan(__p1, 2);
// Text and visibility both bind to Notes. The same value that fills the block also decides,
// through StringToVisibility, whether it is shown.
__p1.SetBinding(Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new Microsoft.UI.Xaml.Data.Binding("Notes"));
Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeBody", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorPrimaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
__p1.SetBinding(Microsoft.UI.Xaml.UIElement.VisibilityProperty, new Microsoft.UI.Xaml.Data.Binding("Notes")
{
Converter = (Microsoft.UI.Xaml.Data.IValueConverter) Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("StringToVisibility", typeof(Microsoft.UI.Xaml.Data.IValueConverter), GlobalStaticResources.__ParseContext_)
});
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
__p1.CreationComplete();
}
)
);
                        // The memo grid is built in a local variable so its two children can be
                        // added before it is placed. Its row, span and visibility are set later,
                        // when it is added to the content grid.
                        var
                        memoGrid = new Microsoft.UI.Xaml.Controls.Grid()
                        {
                            IsParsing = true,
                            Margin = new Microsoft.UI.Xaml.Thickness(0, 4, 0, 0)
                        };
                        // The Auto column holds the small icon; the Star column gives the memo
                        // text the rest of the width so the text can wrap.
                        memoGrid.ColumnDefinitions.Add(new Microsoft.UI.Xaml.Controls.ColumnDefinition()
{
Width = new Microsoft.UI.Xaml.GridLength(1, Microsoft.UI.Xaml.GridUnitType.Auto)
});
                        memoGrid.ColumnDefinitions.Add(new Microsoft.UI.Xaml.Controls.ColumnDefinition()
{
Width = new Microsoft.UI.Xaml.GridLength(1, Microsoft.UI.Xaml.GridUnitType.Star)
});
                        // The 3-pixel top margin and Top alignment line the 12-point icon up with
                        // the first line of memo text when the memo wraps.
                        memoGrid.Children.Add(global::Galtaro.Shell.Presentation.Entity.Timeline.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8fXamlApplyExtensions.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(
new Microsoft.UI.Xaml.Controls.FontIcon()
{
IsParsing = true,
Glyph = "\uE718",
FontSize = 12,
VerticalAlignment = Microsoft.UI.Xaml.VerticalAlignment.Top,
Margin = new Microsoft.UI.Xaml.Thickness(0, 3, 6, 0)
},
__p1 => {
__that._component_7 = __p1;
Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 0);
Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.IconElement.ForegroundProperty, "TextFillColorTertiaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
__p1.CreationComplete();
}
)
);
                        // The memo is shown in italic with the tertiary brush, which sets it apart
                        // from the notes in row 2.
                        memoGrid.Children.Add(global::Galtaro.Shell.Presentation.Entity.Timeline.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8fXamlApplyExtensions.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(
new Microsoft.UI.Xaml.Controls.TextBlock()
{
IsParsing = true,
FontStyle = Windows.UI.Text.FontStyle.Italic,
TextWrapping = Microsoft.UI.Xaml.TextWrapping.Wrap
},
__p1 => {
__that._component_8 = __p1;
Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
__p1.SetBinding(Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new Microsoft.UI.Xaml.Data.Binding("EventMemo"));
Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeBody", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorTertiaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
__p1.CreationComplete();
}
)
);
                        // The grid is passed in already filled; this call only adds its position
                        // and visibility.
                        contentGrid.Children.Add(global::Galtaro.Shell.Presentation.Entity.Timeline.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8fXamlApplyExtensions.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(
memoGrid,
__p1 => {
Microsoft.UI.Xaml.Controls.Grid.SetRow(__p1, 3);
Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
Microsoft.UI.Xaml.Controls.Grid.SetColumnSpan(__p1, 2);
// Visibility is bound on the memo grid, not on the memo text. When EventMemo gives Collapsed, the
// icon disappears with the text and row 3 takes no height.
__p1.SetBinding(Microsoft.UI.Xaml.UIElement.VisibilityProperty, new Microsoft.UI.Xaml.Data.Binding("EventMemo")
{
Converter = (Microsoft.UI.Xaml.Data.IValueConverter) Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("StringToVisibility", typeof(Microsoft.UI.Xaml.Data.IValueConverter), GlobalStaticResources.__ParseContext_)
});
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
__p1.CreationComplete();
}
)
);
                        // A 1-pixel top border, an 8-pixel margin and 6 pixels of padding draw a
                        // divider line above the flag indicators, which are aligned right.
                        contentGrid.Children.Add(global::Galtaro.Shell.Presentation.Entity.Timeline.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8fXamlApplyExtensions.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(
new Microsoft.UI.Xaml.Controls.Border()
{
IsParsing = true,
Margin = new Microsoft.UI.Xaml.Thickness(0, 8, 0, 0),
Padding = new Microsoft.UI.Xaml.Thickness(0, 6, 0, 0),
BorderThickness = new Microsoft.UI.Xaml.Thickness(0, 1, 0, 0),
Child = 
global::Galtaro.Shell.Presentation.Entity.Timeline.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8fXamlApplyExtensions.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(
new Microsoft.UI.Xaml.Controls.StackPanel()
{
IsParsing = true,
Orientation = Microsoft.UI.Xaml.Controls.Orientation.Horizontal,
Spacing = 10,
HorizontalAlignment = Microsoft.UI.Xaml.HorizontalAlignment.Right,
Children = 
{
global::Galtaro.Shell.Presentation.Entity.Timeline.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8fXamlApplyExtensions.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(
new Microsoft.UI.Xaml.Controls.StackPanel()
{
IsParsing = true,
Orientation = Microsoft.UI.Xaml.Controls.Orientation.Horizontal,
Spacing = 4,
Children = 
{
global::Galtaro.Shell.Presentation.Entity.Timeline.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8fXamlApplyExtensions.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(
new Microsoft.UI.Xaml.Controls.SymbolIcon()
{
IsParsing = true,
Symbol = Microsoft.UI.Xaml.Controls.Symbol.Accept
},
__p1 => {
// Each flag indicator pairs an icon with a fixed label. The icon's colour comes from a theme
// brush, so completed, cancelled and tentative flags differ in colour.
__that._component_9 = __p1;
Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.IconElement.ForegroundProperty, "SystemFillColorSuccessBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
__p1.CreationComplete();
}
)
,
global::Galtaro.Shell.Presentation.Entity.Timeline.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8fXamlApplyExtensions.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(
new Microsoft.UI.Xaml.Controls.TextBlock()
{
IsParsing = true,
Text = "Complete",
VerticalAlignment = Microsoft.UI.Xaml.VerticalAlignment.Center
},
__p1 => {
__that._component_10 = __p1;
Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeBody", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
__p1.CreationComplete();
}
)
}
}
,
__p1 => {
// Visibility is bound on the indicator's panel, so the icon and its label appear or disappear
// together. The tooltip repeats the label.
__p1.SetBinding(Microsoft.UI.Xaml.UIElement.VisibilityProperty, new Microsoft.UI.Xaml.Data.Binding("IsComplete")
{
Converter = (Microsoft.UI.Xaml.Data.IValueConverter) Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("BoolToVisibilityConverter", typeof(Microsoft.UI.Xaml.Data.IValueConverter), GlobalStaticResources.__ParseContext_)
});
Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(__p1, "Complete");
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
__p1.CreationComplete();
}
)
,
global::Galtaro.Shell.Presentation.Entity.Timeline.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8fXamlApplyExtensions.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(
new Microsoft.UI.Xaml.Controls.StackPanel()
{
IsParsing = true,
Orientation = Microsoft.UI.Xaml.Controls.Orientation.Horizontal,
Spacing = 4,
Children = 
{
global::Galtaro.Shell.Presentation.Entity.Timeline.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8fXamlApplyExtensions.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(
new Microsoft.UI.Xaml.Controls.SymbolIcon()
{
IsParsing = true,
Symbol = Microsoft.UI.Xaml.Controls.Symbol.Cancel
},
__p1 => {
__that._component_11 = __p1;
Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.IconElement.ForegroundProperty, "SystemFillColorCriticalBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
__p1.CreationComplete();
}
)
,
global::Galtaro.Shell.Presentation.Entity.Timeline.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8fXamlApplyExtensions.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(
new Microsoft.UI.Xaml.Controls.TextBlock()
{
IsParsing = true,
Text = "Cancelled",
VerticalAlignment = Microsoft.UI.Xaml.VerticalAlignment.Center
},
__p1 => {
__that._component_12 = __p1;
Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeBody", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
__p1.CreationComplete();
}
)
}
}
,
__p1 => {
// The cancelled indicator follows IsCancelled on its own. Nothing here stops it from showing next
// to the complete indicator when both flags are true.
__p1.SetBinding(Microsoft.UI.Xaml.UIElement.VisibilityProperty, new Microsoft.UI.Xaml.Data.Binding("IsCancelled")
{
Converter = (Microsoft.UI.Xaml.Data.IValueConverter) Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("BoolToVisibilityConverter", typeof(Microsoft.UI.Xaml.Data.IValueConverter), GlobalStaticResources.__ParseContext_)
});
Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(__p1, "Cancelled");
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
__p1.CreationComplete();
}
)
,
global::Galtaro.Shell.Presentation.Entity.Timeline.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8fXamlApplyExtensions.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(
new Microsoft.UI.Xaml.Controls.StackPanel()
{
IsParsing = true,
Orientation = Microsoft.UI.Xaml.Controls.Orientation.Horizontal,
Spacing = 4,
Children = 
{
global::Galtaro.Shell.Presentation.Entity.Timeline.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8fXamlApplyExtensions.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(
new Microsoft.UI.Xaml.Controls.SymbolIcon()
{
IsParsing = true,
Symbol = Microsoft.UI.Xaml.Controls.Symbol.Important
},
__p1 => {
__that._component_13 = __p1;
Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.IconElement.ForegroundProperty, "SystemFillColorCautionBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
__p1.CreationComplete();
}
)
,
global::Galtaro.Shell.Presentation.Entity.Timeline.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8fXamlApplyExtensions.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(
new Microsoft.UI.Xaml.Controls.TextBlock()
{
IsParsing = true,
Text = "Tentative",
VerticalAlignment = Microsoft.UI.Xaml.VerticalAlignment.Center
},
__p1 => {
__that._component_14 = __p1;
Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeBody", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
__p1.CreationComplete();
}
)
}
}
,
__p1 => {
// The tentative indicator uses the same pattern: an IsTentative binding through
// BoolToVisibilityConverter on the panel.
__p1.SetBinding(Microsoft.UI.Xaml.UIElement.VisibilityProperty, new Microsoft.UI.Xaml.Data.Binding("IsTentative")
{
Converter = (Microsoft.UI.Xaml.Data.IValueConverter) Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("BoolToVisibilityConverter", typeof(Microsoft.UI.Xaml.Data.IValueConverter), GlobalStaticResources.__ParseContext_)
});
Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(__p1, "Tentative");
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
__p1.CreationComplete();
}
)
,
global::Galtaro.Shell.Presentation.Entity.Timeline.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8fXamlApplyExtensions.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(
new Microsoft.UI.Xaml.Controls.StackPanel()
{
IsParsing = true,
Orientation = Microsoft.UI.Xaml.Controls.Orientation.Horizontal,
Spacing = 4,
Children = 
{
global::Galtaro.Shell.Presentation.Entity.Timeline.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8fXamlApplyExtensions.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(
new Microsoft.UI.Xaml.Controls.FontIcon()
{
IsParsing = true,
Glyph = "\uE72E",
FontSize = 16
},
__p1 => {
// Unlike the other three indicators, the locked indicator uses a FontIcon with a literal glyph and
// a 16-point size instead of a SymbolIcon.
__that._component_15 = __p1;
Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.IconElement.ForegroundProperty, "TextFillColorSecondaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
__p1.CreationComplete();
}
)
,
global::Galtaro.Shell.Presentation.Entity.Timeline.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8fXamlApplyExtensions.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(
new Microsoft.UI.Xaml.Controls.TextBlock()
{
IsParsing = true,
Text = "Locked",
VerticalAlignment = Microsoft.UI.Xaml.VerticalAlignment.Center
},
__p1 => {
__that._component_16 = __p1;
Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeBody", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
__p1.CreationComplete();
}
)
}
}
,
__p1 => {
// IsLocked controls the locked indicator through the same converter as the other flags.
__p1.SetBinding(Microsoft.UI.Xaml.UIElement.VisibilityProperty, new Microsoft.UI.Xaml.Data.Binding("IsLocked")
{
Converter = (Microsoft.UI.Xaml.Data.IValueConverter) Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("BoolToVisibilityConverter", typeof(Microsoft.UI.Xaml.Data.IValueConverter), GlobalStaticResources.__ParseContext_)
});
Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(__p1, "Locked");
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
__p1.CreationComplete();
}
)
}
}
,
__p1 => {
// This inner panel has no bindings. Whether it shows depends only on the individual flags and on
// the Border around it.
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
__p1.CreationComplete();
}
)
}
,
__p1 => {
__that._component_17 = __p1;
// Row 4 is the last row, so the flags always appear below the notes and memo, whichever of those
// are visible.
Microsoft.UI.Xaml.Controls.Grid.SetRow(__p1, 4);
Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
Microsoft.UI.Xaml.Controls.Grid.SetColumnSpan(__p1, 2);
// The divider brush is a theme resource and is applied to the Border's top edge only, because only
// the top thickness is non-zero.
Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.Border.BorderBrushProperty, "DividerStrokeColorDefaultBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
// The whole flags row is gated by HasEventStatusFlags. If it is false while IsComplete is true,
// the complete indicator stays hidden because its parent is collapsed. A flag shows only when both
// its own property and HasEventStatusFlags are true.
__p1.SetBinding(Microsoft.UI.Xaml.UIElement.VisibilityProperty, new Microsoft.UI.Xaml.Data.Binding("HasEventStatusFlags")
{
Converter = (Microsoft.UI.Xaml.Data.IValueConverter) Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("BoolToVisibilityConverter", typeof(Microsoft.UI.Xaml.Data.IValueConverter), GlobalStaticResources.__ParseContext_)
});
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
__p1.CreationComplete();
}
)
);
                        // The content grid becomes the card's child only after all six of its
                        // children have been added.
                        cardBorder.Child = 
global::Galtaro.Shell.Presentation.Entity.Timeline.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8fXamlApplyExtensions.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(
contentGrid,
__p1 => {
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
__p1.CreationComplete();
}
);
                    }
                    // The card is added to the root only after its callback has applied the
                    // background and border brushes.
                    rootChildren.Add(
global::Galtaro.Shell.Presentation.Entity.Timeline.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8fXamlApplyExtensions.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(
cardBorder,
__p1 => {
__that._component_18 = __p1;
// A subtle fill theme brush gives the card its background, so the card stands apart from the
// surface behind it.
Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.FrameworkElement.BackgroundProperty, "SubtleFillColorSecondaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
// The accent brush is drawn only on the 4-pixel left edge set when the card was created.
Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.Border.BorderBrushProperty, "AccentFillColorDefaultBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
__p1.CreationComplete();
}
)
);
                }
                __rootInstance = 
global::Galtaro.Shell.Presentation.Entity.Timeline.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8fXamlApplyExtensions.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(
rootGrid,
__p1 => {
// The root is captured under its own name so it can be passed as the target object when the markup
// extension's parser context is created.
var 
paddingTarget = __p1;
// In Thickness strings, two numbers mean left and right, then top and bottom. "8,4" gives
// (8,4,8,4) and "40,4" gives (40,4,40,4), so only the side padding changes between Narrow and
// Wide.
Uno.Toolkit.UI.ResponsiveExtension
responsivePadding = new Uno.Toolkit.UI.ResponsiveExtension()
{
Narrow = "8,4",
Wide = "40,4"
};
// The parser context names the target Grid, the Padding property and the Thickness type. The
// resource lookup uses the dictionary from __that if it provides a non-null one, and otherwise
// uses __that itself. The (Thickness)(object) cast unboxes, so it throws if ProvideValue returns
// anything other than a boxed Thickness.
__p1.Padding = (Microsoft.UI.Xaml.Thickness)(object)
((Microsoft.UI.Xaml.Markup.IMarkupExtensionOverrides)responsivePadding).ProvideValue
(Uno.UI.Helpers.MarkupHelper.CreateParserContext
(paddingTarget, typeof(Microsoft.UI.Xaml.Controls.Grid), "Padding", typeof(Microsoft.UI.Xaml.Thickness), ((object)__that as Uno.UI.IXamlResourceDictionaryProvider)?.GetResourceDictionary() ?? (object)__that
)
);
                    Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
                    // The root is finished only after its padding is set, matching the pattern
                    // used for every element inside it.
                    __p1.CreationComplete();
                }
                );
                // The handlers are attached only if the root is a FrameworkElement. Loading and
                // Unloaded are where this builder's two methods are called.
                var __owner1 = __rootInstance as Microsoft.UI.Xaml.FrameworkElement;
                if(__owner1 != null) { __owner1.Loading += __UpdateBindingsAndResources; __owner1.Unloaded += __StopTracking; }
                if(__rootInstance is Microsoft.UI.Xaml.DependencyObject __dependencyObject1)
                {
                    // A name scope is set only if the root has none, so a scope that is already
                    // there is never replaced. When one is set, the root becomes its owner.
                    if(Microsoft.UI.Xaml.NameScope.GetNameScope(__dependencyObject1) is null)
                    {
                        Microsoft.UI.Xaml.NameScope.SetNameScope(__dependencyObject1, __nameScope);
                        __nameScope.Owner = __dependencyObject1;
                    }
                    // Records a reference from the root element to this builder instance, whose
                    // fields and handlers the root now uses.
                    Uno.UI.FrameworkElementHelper.AddObjectReference(__dependencyObject1, this);
                }
                // Returns the same instance stored in __rootInstance, so the field and the caller
                // refer to one tree.
                return __rootInstance;
            }
        }

    }
    }
}
