/*
 * Builds the visual tree and declares the bindable surface of the search results grid control.
 * InitializeComponent registers ten cell templates as resources, stacks a table host, a drag hint
 * and a busy overlay in one Grid, and makes that Grid the control's content. It then creates the
 * binding set and hooks Loading so that set's resources are refreshed. Named elements are stored
 * during construction through properties backed by holder objects. Four dependency properties
 * carry sort mode, busy state, a persistence key and a frozen column count, and two of them run
 * change callbacks.
 */
namespace Galtaro.Shell.Presentation.AdvancedSearch
{
    #pragma warning disable 109 // new keyword not required for Uno-generated platform overrides
    public sealed partial class SearchResultsGrid 
        : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        /// <summary>
        /// Runs once per instance. TableHost, DragHint, DragHintText and BusyOverlay receive their
        /// values only inside the element callbacks here. The Grid's children are added in the
        /// order table host, drag hint, busy overlay, so in its single cell the overlay draws above
        /// the hint and the hint above the table. Both overlays start Collapsed. The drag hint also
        /// has hit testing off, so it does not take pointer input meant for the table. Each
        /// DataTemplate comes from a deferred lambda rather than being created at this point.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
		private void InitializeComponent()
		{
		global::Microsoft.UI.Xaml.NameScope.SetNameScope(this, __nameScope);
var __that = this;
this.IsParsing = true;
	this.Resources["Band0CellTemplate"] = new global::Uno.UI.Xaml.WeakResourceInitializer(this,
									(__ResourceOwner_1) => GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.DataTemplate>(global::Uno.UI.Helpers.MarkupHelper.CreateDataTemplate(__ResourceOwner_1, Build_UseCon_ResΞ0_DatTem)));
		this.Resources["Band1CellTemplate"] = new global::Uno.UI.Xaml.WeakResourceInitializer(this,
									(__ResourceOwner_1) => GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.DataTemplate>(global::Uno.UI.Helpers.MarkupHelper.CreateDataTemplate(__ResourceOwner_1, Build_UseCon_ResΞ1_DatTem)));
		this.Resources["Band2CellTemplate"] = new global::Uno.UI.Xaml.WeakResourceInitializer(this,
									(__ResourceOwner_1) => GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.DataTemplate>(global::Uno.UI.Helpers.MarkupHelper.CreateDataTemplate(__ResourceOwner_1, Build_UseCon_ResΞ2_DatTem)));
		this.Resources["Band3CellTemplate"] = new global::Uno.UI.Xaml.WeakResourceInitializer(this,
									(__ResourceOwner_1) => GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.DataTemplate>(global::Uno.UI.Helpers.MarkupHelper.CreateDataTemplate(__ResourceOwner_1, Build_UseCon_ResΞ3_DatTem)));
		this.Resources["Band4CellTemplate"] = new global::Uno.UI.Xaml.WeakResourceInitializer(this,
									(__ResourceOwner_1) => GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.DataTemplate>(global::Uno.UI.Helpers.MarkupHelper.CreateDataTemplate(__ResourceOwner_1, Build_UseCon_ResΞ4_DatTem)));
		this.Resources["Band5CellTemplate"] = new global::Uno.UI.Xaml.WeakResourceInitializer(this,
									(__ResourceOwner_1) => GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.DataTemplate>(global::Uno.UI.Helpers.MarkupHelper.CreateDataTemplate(__ResourceOwner_1, Build_UseCon_ResΞ5_DatTem)));
		this.Resources["GoToEntityCellTemplate"] = new global::Uno.UI.Xaml.WeakResourceInitializer(this,
									(__ResourceOwner_1) => GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.DataTemplate>(global::Uno.UI.Helpers.MarkupHelper.CreateDataTemplate(__ResourceOwner_1, Build_UseCon_ResΞ6_DatTem)));
		this.Resources["EntityJumpCellTemplate"] = new global::Uno.UI.Xaml.WeakResourceInitializer(this,
									(__ResourceOwner_1) => GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.DataTemplate>(global::Uno.UI.Helpers.MarkupHelper.CreateDataTemplate(__ResourceOwner_1, Build_UseCon_ResΞ7_DatTem)));
		this.Resources["OrderJumpCellTemplate"] = new global::Uno.UI.Xaml.WeakResourceInitializer(this,
									(__ResourceOwner_1) => GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.DataTemplate>(global::Uno.UI.Helpers.MarkupHelper.CreateDataTemplate(__ResourceOwner_1, Build_UseCon_ResΞ8_DatTem)));
		this.Resources["GoToOrderCellTemplate"] = new global::Uno.UI.Xaml.WeakResourceInitializer(this,
									(__ResourceOwner_1) => GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.DataTemplate>(global::Uno.UI.Helpers.MarkupHelper.CreateDataTemplate(__ResourceOwner_1, Build_UseCon_ResΞ9_DatTem)));
	global::Microsoft.UI.Xaml.Controls.Grid fc = new global::Microsoft.UI.Xaml.Controls.Grid();
fc.IsParsing = true;
fc.Children.Add(global::Galtaro.Shell.Presentation.AdvancedSearch.SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816XamlApplyExtensions.SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816_XamlApply(
		new global::Microsoft.UI.Xaml.Controls.Border() {	IsParsing = true,
			Name = "TableHost"}
			, (global::Microsoft.UI.Xaml.Controls.Border __p1) =>
			{
				__nameScope.RegisterName("TableHost", __p1);
				__that.TableHost = __p1;
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816);
				__p1.CreationComplete();
			}
		)	);
	fc.Children.Add(global::Galtaro.Shell.Presentation.AdvancedSearch.SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816XamlApplyExtensions.SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816_XamlApply(
		new global::Microsoft.UI.Xaml.Controls.Border() {	IsParsing = true,
			Name = "DragHint",
			Visibility = global::Microsoft.UI.Xaml.Visibility.Collapsed,
			IsHitTestVisible = false,
			HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Left,
			VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Top,
			BorderThickness = new global::Microsoft.UI.Xaml.Thickness(1.0F),
			CornerRadius = new global::Microsoft.UI.Xaml.CornerRadius(4.0F),
			Padding = new global::Microsoft.UI.Xaml.Thickness(8.0F,4.0F),
			Child = global::Galtaro.Shell.Presentation.AdvancedSearch.SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816XamlApplyExtensions.SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816_XamlApply(
			new global::Microsoft.UI.Xaml.Controls.TextBlock() {	IsParsing = true,
				Name = "DragHintText",
				Text = "Release to hide column",
				FontSize = 12.0F}
				, (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
				{
					__nameScope.RegisterName("DragHintText", __p1);
					__that.DragHintText = __p1;
					global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816);
					__p1.CreationComplete();
				}
			)		}
			, (global::Microsoft.UI.Xaml.Controls.Border __p1) =>
			{
				__that._component_0 = __p1;
				__nameScope.RegisterName("DragHint", __p1);
				__that.DragHint = __p1;
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.Border.BackgroundProperty, "SystemControlBackgroundChromeMediumBrush", true, false, GlobalStaticResources.__ParseContext_);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.Border.BorderBrushProperty, "DividerStrokeColorDefaultBrush", true, false, GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816);
				__p1.CreationComplete();
			}
		)	);
	fc.Children.Add(global::Galtaro.Shell.Presentation.AdvancedSearch.SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816XamlApplyExtensions.SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816_XamlApply(
		new global::Microsoft.UI.Xaml.Controls.Border() {	IsParsing = true,
			Name = "BusyOverlay",
			Visibility = global::Microsoft.UI.Xaml.Visibility.Collapsed,
			Opacity = 0.6,
			Child = global::Galtaro.Shell.Presentation.AdvancedSearch.SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816XamlApplyExtensions.SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816_XamlApply(
			new global::Microsoft.UI.Xaml.Controls.ProgressRing() {	IsParsing = true,
				IsActive = true,
				Width = 36.0,
				Height = 36.0,
				HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Center,
				VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center}
				, (global::Microsoft.UI.Xaml.Controls.ProgressRing __p1) =>
				{
					global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816);
					__p1.CreationComplete();
				}
			)		}
			, (global::Microsoft.UI.Xaml.Controls.Border __p1) =>
			{
				__that._component_1 = __p1;
				__nameScope.RegisterName("BusyOverlay", __p1);
				__that.BusyOverlay = __p1;
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.Border.BackgroundProperty, "LayerFillColorDefaultBrush", true, false, GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816);
				__p1.CreationComplete();
			}
		)	);
this.Content = global::Galtaro.Shell.Presentation.AdvancedSearch.SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816XamlApplyExtensions.SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816_XamlApply(
	fc
		, (global::Microsoft.UI.Xaml.Controls.Grid __p1) =>
		{
			global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816);
			__p1.CreationComplete();
		}
	);
global::Galtaro.Shell.Presentation.AdvancedSearch.SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816XamlApplyExtensions.SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816_XamlApply(
global::Galtaro.Shell.Presentation.AdvancedSearch.SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816XamlApplyExtensions.SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816_XamlApply(
			(global::Microsoft.UI.Xaml.Controls.UserControl)this
		, (global::Microsoft.UI.Xaml.Controls.UserControl __p1) =>
		{
		}
	)
		, (global::Microsoft.UI.Xaml.Controls.UserControl __p1) =>
		{
			global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816);
			__p1.CreationComplete();
		}
	);
			Bindings = new global::Galtaro.Shell.Presentation.AdvancedSearch.SearchResultsGrid.SearchResultsGrid_Bindings(this);
			Loading += __UpdateBindingsAndResources;
		}
		/// <summary>
		/// Backs Band0CellTemplate. Each call makes a new builder and builds its element tree for
		/// the given owner and materialization settings. The methods below follow the same pattern
		/// for Band1 to Band5, then GoToEntity, EntityJump, OrderJump and GoToOrder in that order.
		/// </summary>
		private static global::Microsoft.UI.Xaml.UIElement Build_UseCon_ResΞ0_DatTem(object __owner, global::Uno.UI.TemplateMaterializationSettings __settings)
		{
			return new global::Galtaro.Shell.Presentation.AdvancedSearch.SearchResultsGrid.__SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816.__UseCon_ResΞ0_DatTem().Build(__owner, __settings);
		}

		
		private static global::Microsoft.UI.Xaml.UIElement Build_UseCon_ResΞ1_DatTem(object __owner, global::Uno.UI.TemplateMaterializationSettings __settings)
		{
			return new global::Galtaro.Shell.Presentation.AdvancedSearch.SearchResultsGrid.__SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816.__UseCon_ResΞ1_DatTem().Build(__owner, __settings);
		}

		
		private static global::Microsoft.UI.Xaml.UIElement Build_UseCon_ResΞ2_DatTem(object __owner, global::Uno.UI.TemplateMaterializationSettings __settings)
		{
			return new global::Galtaro.Shell.Presentation.AdvancedSearch.SearchResultsGrid.__SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816.__UseCon_ResΞ2_DatTem().Build(__owner, __settings);
		}

		
		private static global::Microsoft.UI.Xaml.UIElement Build_UseCon_ResΞ3_DatTem(object __owner, global::Uno.UI.TemplateMaterializationSettings __settings)
		{
			return new global::Galtaro.Shell.Presentation.AdvancedSearch.SearchResultsGrid.__SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816.__UseCon_ResΞ3_DatTem().Build(__owner, __settings);
		}

		
		private static global::Microsoft.UI.Xaml.UIElement Build_UseCon_ResΞ4_DatTem(object __owner, global::Uno.UI.TemplateMaterializationSettings __settings)
		{
			return new global::Galtaro.Shell.Presentation.AdvancedSearch.SearchResultsGrid.__SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816.__UseCon_ResΞ4_DatTem().Build(__owner, __settings);
		}

		
		private static global::Microsoft.UI.Xaml.UIElement Build_UseCon_ResΞ5_DatTem(object __owner, global::Uno.UI.TemplateMaterializationSettings __settings)
		{
			return new global::Galtaro.Shell.Presentation.AdvancedSearch.SearchResultsGrid.__SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816.__UseCon_ResΞ5_DatTem().Build(__owner, __settings);
		}

		
		/// <summary>
		/// Backs GoToEntityCellTemplate, the seventh registered resource.
		/// </summary>
		private static global::Microsoft.UI.Xaml.UIElement Build_UseCon_ResΞ6_DatTem(object __owner, global::Uno.UI.TemplateMaterializationSettings __settings)
		{
			return new global::Galtaro.Shell.Presentation.AdvancedSearch.SearchResultsGrid.__SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816.__UseCon_ResΞ6_DatTem().Build(__owner, __settings);
		}

		
		/// <summary>
		/// Backs EntityJumpCellTemplate.
		/// </summary>
		private static global::Microsoft.UI.Xaml.UIElement Build_UseCon_ResΞ7_DatTem(object __owner, global::Uno.UI.TemplateMaterializationSettings __settings)
		{
			return new global::Galtaro.Shell.Presentation.AdvancedSearch.SearchResultsGrid.__SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816.__UseCon_ResΞ7_DatTem().Build(__owner, __settings);
		}

		
		/// <summary>
		/// Backs OrderJumpCellTemplate.
		/// </summary>
		private static global::Microsoft.UI.Xaml.UIElement Build_UseCon_ResΞ8_DatTem(object __owner, global::Uno.UI.TemplateMaterializationSettings __settings)
		{
			return new global::Galtaro.Shell.Presentation.AdvancedSearch.SearchResultsGrid.__SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816.__UseCon_ResΞ8_DatTem().Build(__owner, __settings);
		}

		
		/// <summary>
		/// Backs GoToOrderCellTemplate, the last of the ten.
		/// </summary>
		private static global::Microsoft.UI.Xaml.UIElement Build_UseCon_ResΞ9_DatTem(object __owner, global::Uno.UI.TemplateMaterializationSettings __settings)
		{
			return new global::Galtaro.Shell.Presentation.AdvancedSearch.SearchResultsGrid.__SearchResultsGrid_83cbbd4fba96b11ec7702b04834dc816.__UseCon_ResΞ9_DatTem().Build(__owner, __settings);
		}

    /// <summary>
    /// Attached to Loading, so the binding set's resources are updated whenever the control loads,
    /// not just once at construction.
    /// </summary>
    private void __UpdateBindingsAndResources(global::Microsoft.UI.Xaml.FrameworkElement s, object e) { Bindings.UpdateResources(); }
    /// <summary>
    /// Reads and writes go through a subject holder rather than a plain field, and the getter casts
    /// the stored instance back to Border. The value is assigned by the BusyOverlay creation
    /// callback in InitializeComponent.
    /// </summary>
    private global::Microsoft.UI.Xaml.Controls.Border BusyOverlay
    {
        get => (global::Microsoft.UI.Xaml.Controls.Border)_BusyOverlaySubject.ElementInstance;
        set => _BusyOverlaySubject.ElementInstance = value;
    }
    private global::Microsoft.UI.Xaml.Controls.Border DragHint
    {
        get => (global::Microsoft.UI.Xaml.Controls.Border)_DragHintSubject.ElementInstance;
        set => _DragHintSubject.ElementInstance = value;
    }
    private global::Microsoft.UI.Xaml.Controls.TextBlock DragHintText
    {
        get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_DragHintTextSubject.ElementInstance;
        set => _DragHintTextSubject.ElementInstance = value;
    }
    private global::Microsoft.UI.Xaml.Controls.Border TableHost
    {
        get => (global::Microsoft.UI.Xaml.Controls.Border)_TableHostSubject.ElementInstance;
        set => _TableHostSubject.ElementInstance = value;
    }
    /// <summary>
    /// Holds the DragHint border a second time through its own holder, set first in that border's
    /// creation callback. _component_1 does the same for BusyOverlay.
    /// </summary>
    private global::Microsoft.UI.Xaml.Controls.Border _component_0
    {
        get => (global::Microsoft.UI.Xaml.Controls.Border)_component_0_Holder.Instance;
        set => _component_0_Holder.Instance = value;
    }
    private global::Microsoft.UI.Xaml.Controls.Border _component_1
    {
        get => (global::Microsoft.UI.Xaml.Controls.Border)_component_1_Holder.Instance;
        set => _component_1_Holder.Instance = value;
    }
    /// <summary>
    /// Defaults to false, and no change callback is registered, so changes only matter where other
    /// code reads the value.
    /// </summary>
    public static readonly global::Microsoft.UI.Xaml.DependencyProperty ServerSortProperty =
        global::Microsoft.UI.Xaml.DependencyProperty.Register(
            name: "ServerSort",
            propertyType: typeof(bool),
            ownerType: typeof(global::Galtaro.Shell.Presentation.AdvancedSearch.SearchResultsGrid),
            typeMetadata: new global::Microsoft.UI.Xaml.PropertyMetadata(false)
            );
    /// <summary>
    /// Defaults to false. OnIsBusyChanged runs only when the effective value changes, so setting
    /// false while it is already false does not invoke it.
    /// </summary>
    public static readonly global::Microsoft.UI.Xaml.DependencyProperty IsBusyProperty =
        global::Microsoft.UI.Xaml.DependencyProperty.Register(
            name: "IsBusy",
            propertyType: typeof(bool),
            ownerType: typeof(global::Galtaro.Shell.Presentation.AdvancedSearch.SearchResultsGrid),
            typeMetadata: new global::Microsoft.UI.Xaml.PropertyMetadata(false, OnIsBusyChanged)
            );
    /// <summary>
    /// Defaults to null, so a grid given no key carries none.
    /// </summary>
    public static readonly global::Microsoft.UI.Xaml.DependencyProperty PersistenceKeyProperty =
        global::Microsoft.UI.Xaml.DependencyProperty.Register(
            name: "PersistenceKey",
            propertyType: typeof(string),
            ownerType: typeof(global::Galtaro.Shell.Presentation.AdvancedSearch.SearchResultsGrid),
            typeMetadata: new global::Microsoft.UI.Xaml.PropertyMetadata(null)
            );
    /// <summary>
    /// Defaults to 1 rather than 0. OnFrozenColumnCountChanged fires only on a change, so a grid
    /// left at the default never runs it for that initial 1, while setting 3 runs it once.
    /// </summary>
    public static readonly global::Microsoft.UI.Xaml.DependencyProperty FrozenColumnCountProperty =
        global::Microsoft.UI.Xaml.DependencyProperty.Register(
            name: "FrozenColumnCount",
            propertyType: typeof(int),
            ownerType: typeof(global::Galtaro.Shell.Presentation.AdvancedSearch.SearchResultsGrid),
            typeMetadata: new global::Microsoft.UI.Xaml.PropertyMetadata(1, OnFrozenColumnCountChanged)
            );
    #pragma warning disable 169 // sometimes  field '_' is never used

    /// <summary>
    /// Static initializer that registers, once per type, which routed events this control type
    /// implements.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    private static global::Uno.UI.Xaml.RoutedEventFlag __uno_ImplementedRoutedEvents =
        global::Uno.UI.Xaml.UIElementGeneratedProxy.RegisterImplementedRoutedEvents(typeof(global::Galtaro.Shell.Presentation.AdvancedSearch.SearchResultsGrid));

    #pragma warning restore 169 // sometimes  field '_' is never used

		/// <summary>
		/// Groups one table column with its search descriptor and the header parts built for it:
		/// the sort button, the filter button and the sort glyph path.
		/// </summary>
		private sealed record BuiltColumn(WinUI.TableView.TableViewColumn Column, SearchColumn Descriptor, global::Microsoft.UI.Xaml.Controls.Button SortButton, global::Microsoft.UI.Xaml.Controls.Button FilterButton, global::Microsoft.UI.Xaml.Shapes.Path SortGlyph);

    private sealed partial record ExportField(string Header, global::System.Func<object, string> Read);

	};
}
