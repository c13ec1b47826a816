/*
 * Builds the named parts of a list-item template, one element per Apply method. Each method passes
 * its new element to the template-member hook, stores it on the object held in __that, registers
 * its name in a shared name scope, sets grid placement, keyed brushes and bindings to the
 * templated parent, and ends with CreationComplete. The selected layer, selection indicator and
 * check icon show or hide with the parent's IsSelected, while the content presenter mirrors the
 * parent's content, templates, padding and alignment. ApplyTemplateRoot turns the root grid into
 * the focus target and attaches three visual state groups built through cached handler delegates,
 * and ApplyNormalState names the first of those states.
 */
#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
#pragma warning disable 162, 219, 414, 649

namespace Galtaro.Shell.__Resources
{
	internal partial class __GaltaroListResources_7b19b05497c4196868b0422d2f19b783
	{
		public partial class __ResDicΞ6_ConTem
		{
			internal sealed partial class ca
			{
				/// <summary>
				/// Lays out the selected-state background. With no column set it starts in column
				/// 0, and the span of 2 stretches it over columns 0 and 1, which hold the indicator
				/// and the content presenter. The fill therefore sits behind both.
				/// </summary>
				internal void ApplySelectedLayer(global::Microsoft.UI.Xaml.Controls.Border element)
				{
					// Every Apply method calls this hook first, before the element gets any field,
					// name or property, so the hook always sees a bare element.
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(element, __settings);
					// The same element goes into both _component_0 and SelectedLayer. Both
					// assignments have to stay together, or the two fields will point at different
					// objects.
					__that._component_0 = element;
					// The name goes into the template's shared name scope so that name-based
					// lookups such as GetTemplateChild can find this border. Renaming it here also
					// breaks any lookup that uses the old name.
					jck.__nameScope.RegisterName("SelectedLayer", element);
					__that.SelectedLayer = element;
					global::Microsoft.UI.Xaml.Controls.Grid.SetColumnSpan(element, 2);
					// The background is set by resource key, not by value. The brush is whatever
					// resource resolves to that key through this dictionary's parse context.
					global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(element, global::Microsoft.UI.Xaml.Controls.Border.BackgroundProperty, "ListViewItemBackgroundSelected", true, false, (object)Galtaro.Shell.GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext());

					// Visibility follows the item's own IsSelected through the
					// GaltaroListItemSelectedToVisibility converter. The selection indicator and
					// check mark use the same converter key, so all three parts appear and
					// disappear together.
					var Binding_bp_0 = new Microsoft.UI.Xaml.Data.Binding() { Path = "IsSelected", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource { Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent }, Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("GaltaroListItemSelectedToVisibility", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), (object)Galtaro.Shell.GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext())
					};
					// The binding is attached after the background is set. While IsSelected maps
					// to hidden, the brush is assigned but not drawn.
					global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(element, global::Microsoft.UI.Xaml.UIElement.VisibilityProperty, Binding_bp_0);
					// The base URI is set to this resource file's URI so that relative URIs used
					// by the element resolve against it.
					global::Uno.UI.FrameworkElementHelper.SetBaseUri(element, __baseUri_GaltaroListResources_7b19b05497c4196868b0422d2f19b783);
					// CreationComplete marks the end of setup, so it stays the last call. Any
					// property added to this method belongs above it.
					element.CreationComplete();
				}

				/// <summary>
				/// The indicator sits only in column 0, which is the column the selected layer
				/// shares with it. It uses its own indicator brush but the same IsSelected
				/// visibility binding.
				/// </summary>
				internal void ApplySelectionIndicator(global::Microsoft.UI.Xaml.Controls.Border element)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(element, __settings);
					__that._component_1 = element;
					jck.__nameScope.RegisterName("SelectionIndicator", element);
					__that.SelectionIndicator = element;
					global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(element, 0);
					// The indicator brush is resolved the same keyed way as the selected layer's
					// background, with the same parse context.
					global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(element, global::Microsoft.UI.Xaml.Controls.Border.BackgroundProperty, "ListViewItemSelectionIndicatorBrush", true, false, (object)Galtaro.Shell.GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext());

					var Binding_bp_1 = new Microsoft.UI.Xaml.Data.Binding() { Path = "IsSelected", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource { Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent }, Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("GaltaroListItemSelectedToVisibility", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), (object)Galtaro.Shell.GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext())
					};
					global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(element, global::Microsoft.UI.Xaml.UIElement.VisibilityProperty, Binding_bp_1);
					global::Uno.UI.FrameworkElementHelper.SetBaseUri(element, __baseUri_GaltaroListResources_7b19b05497c4196868b0422d2f19b783);
					element.CreationComplete();
				}

				/// <summary>
				/// The check glyph gets no grid column, so it stays in the default column 0 beside
				/// the indicator and the square. Only the font family and foreground are set here,
				/// and both come from keyed resources.
				/// </summary>
				internal void ApplyMultiSelectCheck(global::Microsoft.UI.Xaml.Controls.FontIcon element)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(element, __settings);
					__that._component_2 = element;
					jck.__nameScope.RegisterName("MultiSelectCheck", element);
					__that.MultiSelectCheck = element;
					// The font family comes from the symbol theme font resource. Whatever glyph
					// the icon shows is drawn from that font.
					global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(element, global::Microsoft.UI.Xaml.Controls.FontIcon.FontFamilyProperty, "SymbolThemeFontFamily", true, false, (object)Galtaro.Shell.GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext());
					global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(element, global::Microsoft.UI.Xaml.Controls.IconElement.ForegroundProperty, "ListViewItemCheckBrush", true, false, (object)Galtaro.Shell.GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext());

					var Binding_bp_2 = new Microsoft.UI.Xaml.Data.Binding() { Path = "IsSelected", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource { Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent }, Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("GaltaroListItemSelectedToVisibility", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), (object)Galtaro.Shell.GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext())
					};
					global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(element, global::Microsoft.UI.Xaml.UIElement.VisibilityProperty, Binding_bp_2);
					global::Uno.UI.FrameworkElementHelper.SetBaseUri(element, __baseUri_GaltaroListResources_7b19b05497c4196868b0422d2f19b783);
					element.CreationComplete();
				}

				/// <summary>
				/// The check box outline sits in column 0 and only its border brush is set. Unlike
				/// the check glyph, it gets no IsSelected visibility binding here, so nothing in
				/// this method hides it when the item is not selected.
				/// </summary>
				internal void ApplyMultiSelectSquare(global::Microsoft.UI.Xaml.Controls.Border element)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(element, __settings);
					__that._component_3 = element;
					jck.__nameScope.RegisterName("MultiSelectSquare", element);
					__that.MultiSelectSquare = element;
					global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(element, 0);
					global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(element, global::Microsoft.UI.Xaml.Controls.Border.BorderBrushProperty, "ListViewItemCheckBoxBrush", true, false, (object)Galtaro.Shell.GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext());
					global::Uno.UI.FrameworkElementHelper.SetBaseUri(element, __baseUri_GaltaroListResources_7b19b05497c4196868b0422d2f19b783);
					element.CreationComplete();
				}

				/// <summary>
				/// The content host goes in column 1, to the right of the selection visuals. Unlike
				/// the first four elements, it is stored only in its named field and not in a
				/// _component_ field.
				/// </summary>
				internal void ApplyContentPresenter(global::Microsoft.UI.Xaml.Controls.ContentPresenter element)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(element, __settings);
					jck.__nameScope.RegisterName("ContentPresenter", element);
					__that.ContentPresenter = element;
					global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(element, 1);

					// Each TemplatedParent binding tracks the item's own property, so later
					// changes to the item's Content, templates or alignment reach the presenter
					// without rebuilding the template.
					var Binding_bp_4 = new Microsoft.UI.Xaml.Data.Binding() { Path = "Content", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource { Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent }};
					Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(element, global::Microsoft.UI.Xaml.Controls.ContentPresenter.ContentProperty, Binding_bp_4);

					var Binding_bp_5 = new Microsoft.UI.Xaml.Data.Binding() { Path = "ContentTemplate", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource { Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent }};
					Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(element, global::Microsoft.UI.Xaml.Controls.ContentPresenter.ContentTemplateProperty, Binding_bp_5);

					var Binding_bp_6 = new Microsoft.UI.Xaml.Data.Binding() { Path = "ContentTemplateSelector", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource { Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent }};
					Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(element, global::Microsoft.UI.Xaml.Controls.ContentPresenter.ContentTemplateSelectorProperty, Binding_bp_6);

					var Binding_bp_7 = new Microsoft.UI.Xaml.Data.Binding() { Path = "ContentTransitions", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource { Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent }};
					Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(element, global::Microsoft.UI.Xaml.Controls.ContentPresenter.ContentTransitionsProperty, Binding_bp_7);

					// The item's Padding becomes the presenter's Margin. For example, a padding of
					// 12,0,12,0 insets the content 12 units from the left and right edges of
					// column 1.
					var Binding_bp_8 = new Microsoft.UI.Xaml.Data.Binding() { Path = "Padding", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource { Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent }};
					Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(element, global::Microsoft.UI.Xaml.FrameworkElement.MarginProperty, Binding_bp_8);

					var Binding_bp_9 = new Microsoft.UI.Xaml.Data.Binding() { Path = "HorizontalContentAlignment", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource { Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent }};
					Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(element, global::Microsoft.UI.Xaml.Controls.ContentPresenter.HorizontalContentAlignmentProperty, Binding_bp_9);

					var Binding_bp_10 = new Microsoft.UI.Xaml.Data.Binding() { Path = "VerticalContentAlignment", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource { Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent }};
					Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(element, global::Microsoft.UI.Xaml.Controls.ContentPresenter.VerticalContentAlignmentProperty, Binding_bp_10);
					global::Uno.UI.FrameworkElementHelper.SetBaseUri(element, __baseUri_GaltaroListResources_7b19b05497c4196868b0422d2f19b783);
					element.CreationComplete();
				}

				/// <summary>
				/// Sets up the root grid that hosts all the parts above. The grid takes the item's
				/// background, border and corner radius, becomes the focus target and owns the
				/// visual state groups.
				/// </summary>
				internal void ApplyTemplateRoot(global::Microsoft.UI.Xaml.Controls.Grid element)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(element, __settings);
					jck.__nameScope.RegisterName("TemplateRoot", element);
					__that.TemplateRoot = element;

					var Binding_bp_11 = new Microsoft.UI.Xaml.Data.Binding() { Path = "Background", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource { Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent }};
					Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(element, global::Microsoft.UI.Xaml.Controls.Panel.BackgroundProperty, Binding_bp_11);

					var Binding_bp_12 = new Microsoft.UI.Xaml.Data.Binding() { Path = "BorderBrush", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource { Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent }};
					Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(element, global::Microsoft.UI.Xaml.Controls.Grid.BorderBrushProperty, Binding_bp_12);

					var Binding_bp_13 = new Microsoft.UI.Xaml.Data.Binding() { Path = "BorderThickness", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource { Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent }};
					Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(element, global::Microsoft.UI.Xaml.Controls.Grid.BorderThicknessProperty, Binding_bp_13);

					var Binding_bp_14 = new Microsoft.UI.Xaml.Data.Binding() { Path = "CornerRadius", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource { Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent }};
					Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(element, global::Microsoft.UI.Xaml.Controls.Grid.CornerRadiusProperty, Binding_bp_14);
					// Marking the root as the template focus target means the focus visual is
					// drawn around this grid rather than around one of its children.
					global::Microsoft.UI.Xaml.Controls.Control.SetIsTemplateFocusTarget(element, true);

					// Each handler delegate is created only once and cached in a field by the ??=
					// operator. Later template instantiations on the same instance reuse that
					// delegate instead of allocating a new one.
					var commonStates = new global::Microsoft.UI.Xaml.VisualStateGroup();
					commonStates.States.Add(CreateState(jcl ??= new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler8(ApplyNormalState)));
					commonStates.States.Add(CreateState(jcn ??= new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler8(ApplyCommonState2)));
					commonStates.States.Add(CreateState(jcp ??= new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler8(ApplyCommonState3)));
					commonStates.States.Add(CreateState(jcq ??= new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler8(ApplyCommonState4)));
					commonStates.States.Add(CreateState(jcs ??= new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler8(ApplyCommonState5)));
					commonStates.States.Add(CreateState(jcu ??= new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler8(ApplyCommonState6)));
					// The group's own handler runs only after its six states have been added, so
					// the group is configured with its full state list in place.
					var commonStatesGroup = CreateGroup(commonStates, jcv ??= new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler9(ApplyCommonStatesGroup));

					var selectionStates = new global::Microsoft.UI.Xaml.VisualStateGroup();
					selectionStates.States.Add(CreateState(jcw ??= new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler8(ApplySelectionState1)));
					selectionStates.States.Add(CreateState(jcy ??= new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler8(ApplySelectionState2)));
					// The selection group holds two states. Within a group only one state is
					// current at a time, so an item is always in exactly one of them.
					var selectionStatesGroup = CreateGroup(selectionStates, jcz ??= new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler9(ApplySelectionStatesGroup));

					var selectionModeStates = new global::Microsoft.UI.Xaml.VisualStateGroup();
					selectionModeStates.States.Add(CreateState(jda ??= new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler8(ApplySelectionModeState1)));
					selectionModeStates.States.Add(CreateState(jdc ??= new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler8(ApplySelectionModeState2)));
					// The selection-mode group is built in the same pattern as the other two: it
					// adds its states first and then runs its group handler.
					var selectionModeStatesGroup = CreateGroup(selectionModeStates, jdd ??= new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler9(ApplySelectionModeStatesGroup));

					// The groups are attached in a fixed order: common, then selection, then
					// selection mode. Each group keeps its own current state, so an item can
					// combine one state from each group.
					Microsoft.UI.Xaml.VisualStateManager.SetVisualStateGroups(
						element
						, new global::Microsoft.UI.Xaml.VisualStateGroup[] { commonStatesGroup, selectionStatesGroup, selectionModeStatesGroup }
					);
					// The root gets the same base URI as its children, which keeps relative URIs
					// consistent across the whole template.
					global::Uno.UI.FrameworkElementHelper.SetBaseUri(element, __baseUri_GaltaroListResources_7b19b05497c4196868b0422d2f19b783);
					element.CreationComplete();

					// Builds a new VisualState, runs the given handler on it through XamlApply and
					// returns the result of __PreserveProperties. It is static, so all
					// per-instance state reaches it only through the handler.
					static global::Microsoft.UI.Xaml.VisualState CreateState(GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler8 handler)
						=> GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.VisualState>(GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply(new global::Microsoft.UI.Xaml.VisualState(), handler));

					// Runs the group handler on an already populated group and returns the result
					// of __PreserveProperties. The states added above are therefore part of the
					// group before the handler runs.
					static global::Microsoft.UI.Xaml.VisualStateGroup CreateGroup(global::Microsoft.UI.Xaml.VisualStateGroup group, GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler9 handler)
						=> GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.VisualStateGroup>(GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply(group, handler));
				}

				/// <summary>
				/// Sets up the first state of the common group. The name is both registered in the
				/// name scope and set as the element's x:Name. VisualStateManager.GoToState finds
				/// states by name, so this string has to match what the control asks for.
				/// </summary>
				internal void ApplyNormalState(global::Microsoft.UI.Xaml.VisualState element)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(element, __settings);
					jck.__nameScope.RegisterName("Normal", element);
					__that.Normal = element;
					// CreationComplete is not called here, unlike in the element methods above.
					// Setting the x:Name is the last step for this state.
					Uno.UI.Helpers.MarkupHelper.SetXName(element, "Normal");
				}
			}
		}
	}
}
