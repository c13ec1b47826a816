/*
 * Builds the visual row for each invoice line item shown in InvoiceSendControl: a five-column Grid
 * of TextBlocks showing part number, quantity, price, line total and taxable flag, bound to the
 * row's data item through converters looked up as static resources. The static factory in the
 * first nested class creates a fresh instance of the second class and calls its Build. Build
 * creates the grid, stores each cell in a component holder, and subscribes the root to Loading and
 * Unloaded. Build must finish before the row's Loading event, because the Loading refresh reads
 * the holders that Build's cell callbacks fill. Each class keeps its own holders and name scope
 * per instance.
 */
using System;
using Windows.Foundation;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Localization;
using Uno.Extensions;
using Uno.UI.Xaml.Data;
namespace QuickBooksOnline.Presentation.InvoiceSend
{
    public sealed partial class InvoiceSendControl : global::Microsoft.UI.Xaml.Controls.UserControl, global::QuickBooksOnline.Presentation.IQboSectionGrids
    {
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
        private partial class __InvoiceSendControl_661f074bdff07daa9bd3bad15722657a
        {
        }
    }
}
namespace QuickBooksOnline.Presentation.InvoiceSend
{
    partial class InvoiceSendControl : global::Microsoft.UI.Xaml.Controls.UserControl, global::QuickBooksOnline.Presentation.IQboSectionGrids
    {
        private partial class __InvoiceSendControl_661f074bdff07daa9bd3bad15722657a
        {
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
            public partial class __UseConΞ0_GriΞ2_GriΞ0_BorΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ1_ScrVieΞ0_IteRep_IteTemΞ0_DatTem
            {
                private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
                /// <summary>
                /// Each component slot is a holder plus a typed property over it. The getter casts
                /// the held instance, so it returns null while nothing is stored and throws
                /// InvalidCastException if a different element type was stored.
                /// </summary>
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isXBound: true);
                private global::Microsoft.UI.Xaml.Controls.FontIcon _component_0
                {
                    get => (global::Microsoft.UI.Xaml.Controls.FontIcon)_component_0_Holder.Instance;
                    set => _component_0_Holder.Instance = value;
                }

                /// <summary>
                /// The first five slots are typed as FontIcon, the next seven as TextBlock and the
                /// last as Border. The refresh method below reads all thirteen in index order.
                /// </summary>
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_1_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isXBound: true);
                private global::Microsoft.UI.Xaml.Controls.FontIcon _component_1
                {
                    get => (global::Microsoft.UI.Xaml.Controls.FontIcon)_component_1_Holder.Instance;
                    set => _component_1_Holder.Instance = value;
                }

                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_2_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isXBound: true);
                private global::Microsoft.UI.Xaml.Controls.FontIcon _component_2
                {
                    get => (global::Microsoft.UI.Xaml.Controls.FontIcon)_component_2_Holder.Instance;
                    set => _component_2_Holder.Instance = value;
                }

                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_3_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isXBound: true);
                private global::Microsoft.UI.Xaml.Controls.FontIcon _component_3
                {
                    get => (global::Microsoft.UI.Xaml.Controls.FontIcon)_component_3_Holder.Instance;
                    set => _component_3_Holder.Instance = value;
                }

                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_4_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isXBound: true);
                private global::Microsoft.UI.Xaml.Controls.FontIcon _component_4
                {
                    get => (global::Microsoft.UI.Xaml.Controls.FontIcon)_component_4_Holder.Instance;
                    set => _component_4_Holder.Instance = value;
                }

                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_5_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isXBound: true);
                private global::Microsoft.UI.Xaml.Controls.TextBlock _component_5
                {
                    get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_component_5_Holder.Instance;
                    set => _component_5_Holder.Instance = value;
                }

                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_6_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isXBound: true);
                private global::Microsoft.UI.Xaml.Controls.TextBlock _component_6
                {
                    get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_component_6_Holder.Instance;
                    set => _component_6_Holder.Instance = value;
                }

                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_7_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isXBound: true);
                private global::Microsoft.UI.Xaml.Controls.TextBlock _component_7
                {
                    get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_component_7_Holder.Instance;
                    set => _component_7_Holder.Instance = value;
                }

                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_8_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isXBound: true);
                private global::Microsoft.UI.Xaml.Controls.TextBlock _component_8
                {
                    get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_component_8_Holder.Instance;
                    set => _component_8_Holder.Instance = value;
                }

                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_9_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isXBound: true);
                private global::Microsoft.UI.Xaml.Controls.TextBlock _component_9
                {
                    get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_component_9_Holder.Instance;
                    set => _component_9_Holder.Instance = value;
                }

                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_10_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isXBound: true);
                private global::Microsoft.UI.Xaml.Controls.TextBlock _component_10
                {
                    get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_component_10_Holder.Instance;
                    set => _component_10_Holder.Instance = value;
                }

                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_11_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isXBound: true);
                private global::Microsoft.UI.Xaml.Controls.TextBlock _component_11
                {
                    get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_component_11_Holder.Instance;
                    set => _component_11_Holder.Instance = value;
                }

                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_12_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isXBound: true);
                /// <summary>
                /// This is the only Border slot. Its holder and property follow the same cast rule
                /// as the icon and text slots.
                /// </summary>
                private global::Microsoft.UI.Xaml.Controls.Border _component_12
                {
                    get => (global::Microsoft.UI.Xaml.Controls.Border)_component_12_Holder.Instance;
                    set => _component_12_Holder.Instance = value;
                }

                /// <summary>
                /// Every call creates a new builder object before calling Build. Each materialized
                /// row therefore gets its own component holders, name scope and root field, and no
                /// state is shared between rows.
                /// </summary>
                private static global::Microsoft.UI.Xaml.UIElement Build_UseConΞ0_GriΞ2_GriΞ0_BorΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ1_ScrVieΞ0_IteRep_IteTemΞ0_DatTemΞ0_BorΞ0_StaPanΞ1_BorΞ0_StaPanΞ1_IteRep_IteTemΞ0_DatTem(object __owner, global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
                    => new global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendControl.__InvoiceSendControl_661f074bdff07daa9bd3bad15722657a.__UseConΞ0_GriΞ2_GriΞ0_BorΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ1_ScrVieΞ0_IteRep_IteTemΞ0_DatTemΞ0_BorΞ0_StaPanΞ1_BorΞ0_StaPanΞ1_IteRep_IteTemΞ0_DatTem().Build(__owner, __settings);
                /// <summary>
                /// Re-applies resource bindings on each of the thirteen slots, one call per slot in
                /// a fixed order. A slot that still holds nothing is passed as null.
                /// </summary>
                private void __UpdateBindingsAndResources(global::Microsoft.UI.Xaml.FrameworkElement s, object e)
                {
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_1);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_2);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_3);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_4);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_5);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_6);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_7);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_8);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_9);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_10);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_11);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_12);
                }
                /// <summary>
                /// The method body is empty, so when it is attached to an element's Unloaded event,
                /// unloading runs no cleanup here.
                /// </summary>
                private void __StopTracking(object s, global::Microsoft.UI.Xaml.RoutedEventArgs e)
                {
                }

            }
        }
    }

    partial class InvoiceSendControl : global::Microsoft.UI.Xaml.Controls.UserControl, global::QuickBooksOnline.Presentation.IQboSectionGrids
    {
        private partial class __InvoiceSendControl_661f074bdff07daa9bd3bad15722657a
        {
            /// <summary>
            /// The IL2026 and IL2111 trimming warnings are suppressed for the whole class. Its
            /// bindings name source properties only as strings such as "PartNumber", which the
            /// binding system looks up at run time. CreateNewOnMetadataUpdate makes a metadata
            /// update create a new type instead of editing this one in place.
            /// </summary>
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
            public class __UseConΞ0_GriΞ2_GriΞ0_BorΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ1_ScrVieΞ0_IteRep_IteTemΞ0_DatTemΞ0_BorΞ0_StaPanΞ1_BorΞ0_StaPanΞ1_IteRep_IteTemΞ0_DatTem
            {
                /// <summary>
                /// The ms-appx scheme addresses files inside the app package. This prefix is the
                /// project root inside the package, and the full URI below adds the markup file's
                /// own path.
                /// </summary>
                [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
                private const string __baseUri_prefix_InvoiceSendControl_661f074bdff07daa9bd3bad15722657a = "ms-appx:///QuickBooksOnline/";

                /// <summary>
                /// Build passes this URI to SetBaseUri on every element it creates, so relative
                /// URIs used by those elements resolve against this markup file's folder.
                /// </summary>
                [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
                private const string __baseUri_InvoiceSendControl_661f074bdff07daa9bd3bad15722657a = "ms-appx:///QuickBooksOnline/Presentation/InvoiceSend/InvoiceSendControl.xaml";

                /// <summary>
                /// Build sets this field from its first argument and does not use it again within
                /// the shown methods.
                /// </summary>
                private object __ResourceOwner_1;
                /// <summary>
                /// Build sets this field once and returns it. The same value is tested below to
                /// attach the Loading and Unloaded handlers and the name scope.
                /// </summary>
                private global::Microsoft.UI.Xaml.UIElement __rootInstance;
                /// <summary>
                /// This name scope is attached to the root only when the root has none of its own.
                /// In that case this builder also becomes the scope's owner.
                /// </summary>
                private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
                /// <summary>
                /// The cell callbacks inside Build fill the five holders, indexed 0 to 4 by grid
                /// column. The Loading refresh reads them in the same order.
                /// </summary>
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isXBound: true);
                private global::Microsoft.UI.Xaml.Controls.TextBlock _component_0
                {
                    get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_component_0_Holder.Instance;
                    set => _component_0_Holder.Instance = value;
                }

                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_1_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isXBound: true);
                private global::Microsoft.UI.Xaml.Controls.TextBlock _component_1
                {
                    get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_component_1_Holder.Instance;
                    set => _component_1_Holder.Instance = value;
                }

                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_2_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isXBound: true);
                private global::Microsoft.UI.Xaml.Controls.TextBlock _component_2
                {
                    get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_component_2_Holder.Instance;
                    set => _component_2_Holder.Instance = value;
                }

                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_3_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isXBound: true);
                private global::Microsoft.UI.Xaml.Controls.TextBlock _component_3
                {
                    get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_component_3_Holder.Instance;
                    set => _component_3_Holder.Instance = value;
                }

                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_4_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isXBound: true);
                private global::Microsoft.UI.Xaml.Controls.TextBlock _component_4
                {
                    get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_component_4_Holder.Instance;
                    set => _component_4_Holder.Instance = value;
                }

                /// <summary>
                /// Builds the grid top-down. Each cell is created with IsParsing set and then
                /// passed to an apply helper with a callback. The callback stores the cell in its
                /// holder, sets its column, binds it, applies the font size and base URI, and calls
                /// CreationComplete. The grid itself is completed last, then its lifetime events
                /// and name scope are wired, and the root is returned.
                /// </summary>
                public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1, global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
                {
                    // The cell callbacks are lambdas run during construction. They reach the
                    // component properties through this captured alias of the builder.
                    var __that = this;
                    // The parameter has the same name as the field, so "this." is needed. Without
                    // it the assignment would write the parameter back to itself and leave the
                    // field unset.
                    this.__ResourceOwner_1 = __ResourceOwner_1;

                    var d = this;
                    global::Microsoft.UI.Xaml.Controls.Grid e;
                    // Columns are one star column followed by fixed columns of 60, 80, 80 and 40
                    // pixels, with 8 pixels between columns and 2 pixels above and below. For a
                    // 500-pixel row: the fixed columns take 260, the four gaps take 32, so the
                    // star column for the part number gets 500 - 260 - 32 = 208 pixels.
                    e = new global::Microsoft.UI.Xaml.Controls.Grid() {
                        // Every element here starts with IsParsing set. Its apply callback ends
                        // with CreationComplete, so any new element added to this tree needs the
                        // same closing call.
                        IsParsing = true, 
                        ColumnSpacing = (double)8.0, 
                        Padding = new global::Microsoft.UI.Xaml.Thickness(left: 0.0, top: 2.0, right: 0.0, bottom: 2.0), 
                        ColumnDefinitions = 
                        {new global::Microsoft.UI.Xaml.Controls.ColumnDefinition() {
                            // The one star column absorbs all width left after the fixed columns
                            // and spacing. If the row is narrower than 292 pixels, nothing is left
                            // for the part number.
                            Width = new global::Microsoft.UI.Xaml.GridLength(1.0, global::Microsoft.UI.Xaml.GridUnitType.Star)
                        }, new global::Microsoft.UI.Xaml.Controls.ColumnDefinition() {
                            Width = new global::Microsoft.UI.Xaml.GridLength(60.0, global::Microsoft.UI.Xaml.GridUnitType.Pixel)
                        }, new global::Microsoft.UI.Xaml.Controls.ColumnDefinition() {
                            Width = new global::Microsoft.UI.Xaml.GridLength(80.0, global::Microsoft.UI.Xaml.GridUnitType.Pixel)
                        }, new global::Microsoft.UI.Xaml.Controls.ColumnDefinition() {
                            Width = new global::Microsoft.UI.Xaml.GridLength(80.0, global::Microsoft.UI.Xaml.GridUnitType.Pixel)
                        }, new global::Microsoft.UI.Xaml.Controls.ColumnDefinition() {
                            Width = new global::Microsoft.UI.Xaml.GridLength(40.0, global::Microsoft.UI.Xaml.GridUnitType.Pixel)
                        }}, 
                        Children = 
                        {(global::Microsoft.UI.Xaml.Controls.TextBlock)InvoiceSendControl_661f074bdff07daa9bd3bad15722657aXamlApplyExtensions.InvoiceSendControl_661f074bdff07daa9bd3bad15722657a_XamlApply(
                            new global::Microsoft.UI.Xaml.Controls.TextBlock() {
                                IsParsing = true
                            }
                        , __owner =>
                        {
                            // The cell must be stored before the Loading event fires. Otherwise
                            // the refresh would receive an empty slot for this column.
                            __that._component_0 = __owner;
                            // Column indexes 0 to 4 must match the five column definitions above.
                            // An index past the last column places the cell in the last column.
                            global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__owner, 0);
                            // The binding has no source of its own, so it reads "PartNumber" from
                            // the row's DataContext, which is the item being shown. No converter
                            // is set, so the value goes to Text as is.
                            __owner.SetBinding(
                                global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, 
                                new global::Microsoft.UI.Xaml.Data.Binding() {
                                    Path = "PartNumber"
                                }
                            );
                            // The caption font size is read from the "GaltaroFontSizeCaption"
                            // resource rather than given as a number, so all five cells follow
                            // that one resource. It is applied as a static resource, not a theme
                            // resource, so a theme change alone does not update it; the Loading
                            // refresh above does.
                            global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__owner, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_);
                            // Only the part-number cell binds its Foreground. The
                            // "LineLinkedBrush" resource is cast to IValueConverter and turns
                            // "IsUnlinked" into a brush. If that key held some other type, the
                            // cast would throw while the row is being built.
                            __owner.SetBinding(
                                global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, 
                                new global::Microsoft.UI.Xaml.Data.Binding() {
                                    Path = "IsUnlinked", 
                                    Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(
                                        "LineLinkedBrush", 
                                        typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), 
                                        context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_
                                    )
                                }
                            );
                            // Each cell's base URI is set before CreationComplete, so it is
                            // already in place when the element finishes construction.
                            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_InvoiceSendControl_661f074bdff07daa9bd3bad15722657a);
                            __owner.CreationComplete();
                        })}, 
                        {(global::Microsoft.UI.Xaml.Controls.TextBlock)InvoiceSendControl_661f074bdff07daa9bd3bad15722657aXamlApplyExtensions.InvoiceSendControl_661f074bdff07daa9bd3bad15722657a_XamlApply(
                            new global::Microsoft.UI.Xaml.Controls.TextBlock() {
                                // The three numeric columns are right-aligned, so values of
                                // different lengths line up on their right edge within the 60- and
                                // 80-pixel columns.
                                IsParsing = true, 
                                TextAlignment = global::Microsoft.UI.Xaml.TextAlignment.Right
                            }
                        , __owner =>
                        {
                            __that._component_1 = __owner;
                            global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__owner, 1);
                            __owner.SetBinding(
                                global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, 
                                new global::Microsoft.UI.Xaml.Data.Binding() {
                                    // "Quantity" goes through the "QuantityConverter" resource
                                    // before display. That resource is looked up once, here, when
                                    // the binding is created.
                                    Path = "Quantity", 
                                    Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(
                                        "QuantityConverter", 
                                        typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), 
                                        context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_
                                    )
                                }
                            );
                            // The same caption-size resource key is applied in all five cells. The
                            // Loading refresh re-applies it for each holder.
                            global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__owner, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_);
                            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_InvoiceSendControl_661f074bdff07daa9bd3bad15722657a);
                            __owner.CreationComplete();
                        })}, 
                        {(global::Microsoft.UI.Xaml.Controls.TextBlock)InvoiceSendControl_661f074bdff07daa9bd3bad15722657aXamlApplyExtensions.InvoiceSendControl_661f074bdff07daa9bd3bad15722657a_XamlApply(
                            new global::Microsoft.UI.Xaml.Controls.TextBlock() {
                                IsParsing = true, 
                                TextAlignment = global::Microsoft.UI.Xaml.TextAlignment.Right
                            }
                        , __owner =>
                        {
                            __that._component_2 = __owner;
                            global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__owner, 2);
                            __owner.SetBinding(
                                global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, 
                                new global::Microsoft.UI.Xaml.Data.Binding() {
                                    // "Price" and "LineTotal" both use the "CurrencyConverter"
                                    // resource, so the two money columns share one text format.
                                    Path = "Price", 
                                    Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(
                                        "CurrencyConverter", 
                                        typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), 
                                        context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_
                                    )
                                }
                            );
                            global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__owner, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_);
                            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_InvoiceSendControl_661f074bdff07daa9bd3bad15722657a);
                            __owner.CreationComplete();
                        })}, 
                        {(global::Microsoft.UI.Xaml.Controls.TextBlock)InvoiceSendControl_661f074bdff07daa9bd3bad15722657aXamlApplyExtensions.InvoiceSendControl_661f074bdff07daa9bd3bad15722657a_XamlApply(
                            new global::Microsoft.UI.Xaml.Controls.TextBlock() {
                                IsParsing = true, 
                                TextAlignment = global::Microsoft.UI.Xaml.TextAlignment.Right
                            }
                        , __owner =>
                        {
                            __that._component_3 = __owner;
                            global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__owner, 3);
                            // In this cell and the next, the font size is applied before the text
                            // binding, while the first three cells bind first. The two set
                            // different properties, so the order does not change what is shown.
                            global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__owner, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_);
                            __owner.SetBinding(
                                global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, 
                                new global::Microsoft.UI.Xaml.Data.Binding() {
                                    Path = "LineTotal", 
                                    Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(
                                        "CurrencyConverter", 
                                        typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), 
                                        context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_
                                    )
                                }
                            );
                            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_InvoiceSendControl_661f074bdff07daa9bd3bad15722657a);
                            __owner.CreationComplete();
                        })}, 
                        {(global::Microsoft.UI.Xaml.Controls.TextBlock)InvoiceSendControl_661f074bdff07daa9bd3bad15722657aXamlApplyExtensions.InvoiceSendControl_661f074bdff07daa9bd3bad15722657a_XamlApply(
                            new global::Microsoft.UI.Xaml.Controls.TextBlock() {
                                // The 40-pixel taxable column is centered rather than
                                // right-aligned. Its short value sits mid-column under its own
                                // heading.
                                IsParsing = true, 
                                TextAlignment = global::Microsoft.UI.Xaml.TextAlignment.Center
                            }
                        , __owner =>
                        {
                            __that._component_4 = __owner;
                            global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__owner, 4);
                            global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__owner, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_);
                            __owner.SetBinding(
                                global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, 
                                new global::Microsoft.UI.Xaml.Data.Binding() {
                                    // "IsTaxable" has no converter, so the bound value is handed
                                    // directly to the Text property without any formatting.
                                    Path = "IsTaxable"
                                }
                            );
                            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_InvoiceSendControl_661f074bdff07daa9bd3bad15722657a);
                            __owner.CreationComplete();
                        })}
                    };
                    // The children are created and completed inside the grid's initializer, so all
                    // five cells are finished before the grid's own callback sets its base URI and
                    // completes it.
                    d.__rootInstance = (global::Microsoft.UI.Xaml.UIElement)InvoiceSendControl_661f074bdff07daa9bd3bad15722657aXamlApplyExtensions.InvoiceSendControl_661f074bdff07daa9bd3bad15722657a_XamlApply(
                        e
                    , __owner =>
                    {
                        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_InvoiceSendControl_661f074bdff07daa9bd3bad15722657a);
                        __owner.CreationComplete();
                    });
                    // The Loading handler re-runs the resource refresh for all five cells each
                    // time the row loads. That refresh is what updates the statically applied
                    // resources after construction.
                    if (__rootInstance is global::Microsoft.UI.Xaml.FrameworkElement __fe_cs1)
                    {
                        __fe_cs1.Loading += __UpdateBindingsAndResources;

                        // Unloaded is paired with an empty handler, so rows leaving the tree undo
                        // nothing here.
                        __fe_cs1.Unloaded += __StopTracking;

                    }
                    if (__rootInstance is global::Microsoft.UI.Xaml.DependencyObject __ns_cs1)
                    {
                        // If the root already carries a name scope, this builder's scope is never
                        // attached and is left without an owner.
                        if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(__ns_cs1) is null)
                        {
                            global::Microsoft.UI.Xaml.NameScope.SetNameScope(__ns_cs1, __nameScope);
                            __nameScope.Owner = __ns_cs1;
                        }
                        // Links this builder to the root element, so the builder and its five
                        // holders stay tied to the row they built.
                        global::Uno.UI.FrameworkElementHelper.AddObjectReference(__ns_cs1, this);
                    }
                    // The caller receives the Grid typed only as UIElement. It already has its
                    // cells, bindings, lifetime handlers and name scope in place.
                    return __rootInstance;
                }
                /// <summary>
                /// The refresh covers exactly the five cells this class builds. A sixth cell would
                /// need its own holder and a matching call here.
                /// </summary>
                private void __UpdateBindingsAndResources(global::Microsoft.UI.Xaml.FrameworkElement s, object e)
                {
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_1);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_2);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_3);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_4);
                }
                /// <summary>
                /// Build attaches this handler to the root's Unloaded event. Its body is empty, so
                /// unloading the row releases no handlers or holders here.
                /// </summary>
                private void __StopTracking(object s, global::Microsoft.UI.Xaml.RoutedEventArgs e)
                {
                }

            }
        }
    }
}
