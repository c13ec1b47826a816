/*
 * Builds the visual pieces of a list-item style control template. The nested class `ca` holds
 * callbacks that each receive a newly created VisualState or VisualStateGroup, register it by name
 * in the name scope reached through `jck`, store it on `__that`, and for some states defer
 * creating setters until the state is first materialized. Those setters change the Background of
 * the hover or selected-tint layer, the Opacity of the template root, or the Visibility of the
 * multi-select square. `__ResDicΞ8_ConTem.Build` assembles a Grid of layered Borders, a
 * multi-select box and a ContentPresenter, hooks load and unload handlers, and attaches its name
 * scope to the root when the root has none.
 */
namespace Galtaro.Shell.__Resources
{
	internal partial class __GaltaroListResources_7b19b05497c4196868b0422d2f19b783
	{
		public partial class __ResDicΞ6_ConTem
		{
			internal sealed partial class ca
			{
				/// <summary>
				/// Sets up the PointerOver state. Naming happens right away, but the setter that
				/// recolours the hover layer is only built when the lazy callback runs. The setter
				/// handler delegate is cached in `jcm`, so running the lazy callback again reuses
				/// one delegate instead of allocating another.
				/// </summary>
				internal void jdp(global::Microsoft.UI.Xaml.VisualState __p1)
				{
					// Reports the new state to the materialization settings before it is named.
					// Every callback in this class starts with this call.
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated((global::Microsoft.UI.Xaml.DependencyObject)__p1, __settings);
					// The string here must match the one passed to SetXName and the property
					// assigned next; a lookup by name would otherwise find nothing or a different
					// object.
					jck.__nameScope.RegisterName("PointerOver", __p1);
					__that.PointerOver = __p1;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "PointerOver");
					// The lambda captures `__p1`, so the setters land on this exact state. Until
					// the lambda runs, the state's Setters collection stays empty.
					global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(__p1, () =>
					{
						global::Microsoft.UI.Xaml.SetterBaseCollection setters = __p1.Setters;
						// Targets the Background property of the element held in
						// `jck._HoverLayerSubject`. The setter is tied to the theme resource key
						// here, while its actual Value is assigned by the handler below from the
						// same key.
						global::Microsoft.UI.Xaml.Setter setter = global::Uno.UI.Helpers.Xaml.SetterExtensions.ApplyThemeResourceUpdateValues(new global::Microsoft.UI.Xaml.Setter{Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(jck._HoverLayerSubject, "Background")}, "ListViewItemBackgroundPointerOver", GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext(), true, false);
						// Reuses the cached handler when one exists, so the null check is true
						// only the first time.
						GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler0 handler = jcm;
						if(handler == null)
						{
							handler = jcm = (global::Microsoft.UI.Xaml.Setter createdSetter) =>
							{
								global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(createdSetter, __settings);
								// Keeps the created setter on `__that` as `_component_4` so it can
								// be reached after the lazy callback finishes. It then gets the
								// same name scope as the state so names inside it resolve the same
								// way.
								__that._component_4 = createdSetter;
								global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_4, jck.__nameScope);
								// Resolves the value once through the static resolver with this
								// resource dictionary's parse context. If the key is absent, the
								// result depends on the resolver, not on this code.
								createdSetter.Value = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(@"ListViewItemBackgroundPointerOver", typeof(object), GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext());
							}
							;
						}
						// The setter and its handler are passed together to the apply extension,
						// and the returned setter is what goes into the state's collection.
						setters.Add(GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply(setter, handler).__PreserveProperties());
					}
					);
				}

				/// <summary>
				/// Sets up the Pressed state. It mirrors PointerOver but uses the pressed
				/// background key, stores its setter as `_component_5` and caches its handler in
				/// `jco`. Both states target the hover layer, so whichever state is active decides
				/// that layer's background.
				/// </summary>
				internal void jdr(global::Microsoft.UI.Xaml.VisualState __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated((global::Microsoft.UI.Xaml.DependencyObject)__p1, __settings);
					jck.__nameScope.RegisterName("Pressed", __p1);
					__that.Pressed = __p1;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "Pressed");
					global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(__p1, () =>
					{
						global::Microsoft.UI.Xaml.SetterBaseCollection setters = __p1.Setters;
						global::Microsoft.UI.Xaml.Setter setter = global::Uno.UI.Helpers.Xaml.SetterExtensions.ApplyThemeResourceUpdateValues(new global::Microsoft.UI.Xaml.Setter{Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(jck._HoverLayerSubject, "Background")}, "ListViewItemBackgroundPressed", GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext(), true, false);
						GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler0 handler = jco;
						if(handler == null)
						{
							handler = jco = (global::Microsoft.UI.Xaml.Setter createdSetter) =>
							{
								global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(createdSetter, __settings);
								__that._component_5 = createdSetter;
								global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_5, jck.__nameScope);
								createdSetter.Value = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(@"ListViewItemBackgroundPressed", typeof(object), GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext());
							}
							;
						}
						setters.Add(GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply(setter, handler).__PreserveProperties());
					}
					);
				}

				/// <summary>
				/// Selected is only named and stored. It has no lazy setters, so entering it
				/// changes no property through setters declared here.
				/// </summary>
				internal void jdt(global::Microsoft.UI.Xaml.VisualState __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated((global::Microsoft.UI.Xaml.DependencyObject)__p1, __settings);
					jck.__nameScope.RegisterName("Selected", __p1);
					__that.Selected = __p1;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "Selected");
				}

				/// <summary>
				/// Sets up PointerOverSelected. Unlike PointerOver, it targets
				/// `jck._SelectedTintLayerSubject`, so hovering a selected item tints the inner
				/// selected layer rather than the hover layer. The setter is stored as
				/// `_component_6` and the handler is cached in `jcr`.
				/// </summary>
				internal void jdu(global::Microsoft.UI.Xaml.VisualState __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated((global::Microsoft.UI.Xaml.DependencyObject)__p1, __settings);
					jck.__nameScope.RegisterName("PointerOverSelected", __p1);
					__that.PointerOverSelected = __p1;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "PointerOverSelected");
					global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(__p1, () =>
					{
						global::Microsoft.UI.Xaml.SetterBaseCollection setters = __p1.Setters;
						global::Microsoft.UI.Xaml.Setter setter = global::Uno.UI.Helpers.Xaml.SetterExtensions.ApplyThemeResourceUpdateValues(new global::Microsoft.UI.Xaml.Setter{Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(jck._SelectedTintLayerSubject, "Background")}, "ListViewItemBackgroundSelectedPointerOver", GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext(), true, false);
						GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler0 handler = jcr;
						if(handler == null)
						{
							handler = jcr = (global::Microsoft.UI.Xaml.Setter createdSetter) =>
							{
								global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(createdSetter, __settings);
								__that._component_6 = createdSetter;
								global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_6, jck.__nameScope);
								createdSetter.Value = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(@"ListViewItemBackgroundSelectedPointerOver", typeof(object), GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext());
							}
							;
						}
						setters.Add(GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply(setter, handler).__PreserveProperties());
					}
					);
				}

				/// <summary>
				/// Sets up PressedSelected. It targets the selected tint layer with the
				/// selected-pressed key, stores its setter as `_component_7` and caches its handler
				/// in `jct`.
				/// </summary>
				internal void jdw(global::Microsoft.UI.Xaml.VisualState __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated((global::Microsoft.UI.Xaml.DependencyObject)__p1, __settings);
					jck.__nameScope.RegisterName("PressedSelected", __p1);
					__that.PressedSelected = __p1;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "PressedSelected");
					global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(__p1, () =>
					{
						global::Microsoft.UI.Xaml.SetterBaseCollection setters = __p1.Setters;
						global::Microsoft.UI.Xaml.Setter setter = global::Uno.UI.Helpers.Xaml.SetterExtensions.ApplyThemeResourceUpdateValues(new global::Microsoft.UI.Xaml.Setter{Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(jck._SelectedTintLayerSubject, "Background")}, "ListViewItemBackgroundSelectedPressed", GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext(), true, false);
						GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler0 handler = jct;
						if(handler == null)
						{
							handler = jct = (global::Microsoft.UI.Xaml.Setter createdSetter) =>
							{
								global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(createdSetter, __settings);
								__that._component_7 = createdSetter;
								global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_7, jck.__nameScope);
								createdSetter.Value = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(@"ListViewItemBackgroundSelectedPressed", typeof(object), GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext());
							}
							;
						}
						setters.Add(GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply(setter, handler).__PreserveProperties());
					}
					);
				}

				/// <summary>
				/// Registers the CommonStates group in the same name scope as its states, so the
				/// group and each state can be found by name.
				/// </summary>
				internal void jdy(global::Microsoft.UI.Xaml.VisualStateGroup __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated((global::Microsoft.UI.Xaml.DependencyObject)__p1, __settings);
					jck.__nameScope.RegisterName("CommonStates", __p1);
					__that.CommonStates = __p1;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "CommonStates");
				}

				/// <summary>
				/// Enabled carries no setters. It exists so the disabled-state group has a state to
				/// move to besides Disabled.
				/// </summary>
				internal void jdz(global::Microsoft.UI.Xaml.VisualState __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated((global::Microsoft.UI.Xaml.DependencyObject)__p1, __settings);
					jck.__nameScope.RegisterName("Enabled", __p1);
					__that.Enabled = __p1;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "Enabled");
				}

				/// <summary>
				/// Sets up Disabled, whose setter changes the Opacity of the element in
				/// `jck._TemplateRootSubject` using the disabled opacity theme key. Because it
				/// targets the whole root, every layer and the content fade together. The setter is
				/// stored as `_component_8` and the handler is cached in `jcx`.
				/// </summary>
				internal void jea(global::Microsoft.UI.Xaml.VisualState __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated((global::Microsoft.UI.Xaml.DependencyObject)__p1, __settings);
					jck.__nameScope.RegisterName("Disabled", __p1);
					__that.Disabled = __p1;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "Disabled");
					global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(__p1, () =>
					{
						global::Microsoft.UI.Xaml.SetterBaseCollection setters = __p1.Setters;
						global::Microsoft.UI.Xaml.Setter setter = global::Uno.UI.Helpers.Xaml.SetterExtensions.ApplyThemeResourceUpdateValues(new global::Microsoft.UI.Xaml.Setter{Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(jck._TemplateRootSubject, "Opacity")}, "ListViewItemDisabledThemeOpacity", GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext(), true, false);
						GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler0 handler = jcx;
						if(handler == null)
						{
							handler = jcx = (global::Microsoft.UI.Xaml.Setter createdSetter) =>
							{
								global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(createdSetter, __settings);
								__that._component_8 = createdSetter;
								global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_8, jck.__nameScope);
								createdSetter.Value = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(@"ListViewItemDisabledThemeOpacity", typeof(object), GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext());
							}
							;
						}
						setters.Add(GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply(setter, handler).__PreserveProperties());
					}
					);
				}

				/// <summary>
				/// Registers the DisabledStates group under its name alongside its two states.
				/// </summary>
				internal void jec(global::Microsoft.UI.Xaml.VisualStateGroup __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated((global::Microsoft.UI.Xaml.DependencyObject)__p1, __settings);
					jck.__nameScope.RegisterName("DisabledStates", __p1);
					__that.DisabledStates = __p1;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "DisabledStates");
				}

				/// <summary>
				/// MultiSelectDisabled has no setters, so the multi-select square keeps whatever
				/// Visibility it was given when it was built.
				/// </summary>
				internal void jed(global::Microsoft.UI.Xaml.VisualState __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated((global::Microsoft.UI.Xaml.DependencyObject)__p1, __settings);
					jck.__nameScope.RegisterName("MultiSelectDisabled", __p1);
					__that.MultiSelectDisabled = __p1;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "MultiSelectDisabled");
				}

				/// <summary>
				/// Sets up MultiSelectEnabled. Its only setter makes the multi-select square
				/// visible.
				/// </summary>
				internal void jee(global::Microsoft.UI.Xaml.VisualState __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated((global::Microsoft.UI.Xaml.DependencyObject)__p1, __settings);
					jck.__nameScope.RegisterName("MultiSelectEnabled", __p1);
					__that.MultiSelectEnabled = __p1;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "MultiSelectEnabled");
					global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(__p1, () =>
					{
						global::Microsoft.UI.Xaml.SetterBaseCollection setters = __p1.Setters;
						// This setter is built directly with a fixed value and no theme key, so it
						// is not linked to theme resource updates.
						global::Microsoft.UI.Xaml.Setter setter = new global::Microsoft.UI.Xaml.Setter();
						setter.Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(jck._MultiSelectSquareSubject, "Visibility");
						setter.Value = @"Visible";
						GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler0 handler = jdb;
						if(handler == null)
						{
							// This handler only reports the setter's creation. Unlike the other
							// handlers, it stores the setter in no component property and sets no
							// name scope.
							handler = jdb = (global::Microsoft.UI.Xaml.Setter createdSetter) =>
							{
								global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(createdSetter, __settings);
							}
							;
						}
						setters.Add(GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply(setter, handler).__PreserveProperties());
					}
					);
				}

				/// <summary>
				/// Registers the MultiSelectStates group under its name so it can be found like the
				/// other groups.
				/// </summary>
				internal void jeg(global::Microsoft.UI.Xaml.VisualStateGroup __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated((global::Microsoft.UI.Xaml.DependencyObject)__p1, __settings);
					jck.__nameScope.RegisterName("MultiSelectStates", __p1);
					__that.MultiSelectStates = __p1;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "MultiSelectStates");
				}
			}
		}

		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("Trimming", "IL2026", Justification="Generated code")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("Trimming", "IL2111", Justification="Generated code")]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
		public partial class __ResDicΞ8_ConTem
		{
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_prefix_GaltaroListResources_7b19b05497c4196868b0422d2f19b783 = "ms-appx:///Galtaro.Shell/";

			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_GaltaroListResources_7b19b05497c4196868b0422d2f19b783 = "ms-appx:///Galtaro.Shell/Themes/GaltaroListResources.xaml";

			/// <summary>
			/// Set from the `Build` argument of the same name. Inside `Build`, the parameter hides
			/// this field, so the assignment there needs `this.`.
			/// </summary>
			object __ResourceOwner_1;

			/// <summary>
			/// Holds the root element produced by `Build`. Later steps in `Build` attach handlers
			/// and a name scope to it, and `Build` returns it.
			/// </summary>
			global::Microsoft.UI.Xaml.UIElement __rootInstance;

			/// <summary>
			/// Creates a fresh `cl` closure for each call and gives it the settings and two
			/// references to this instance (`jet` and `__that`) before any element is created. Each
			/// element is then created, passed through the apply extension with a bound handler
			/// from the closure, and added to the Grid in a fixed order.
			/// </summary>
			public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1, global::Uno.UI.TemplateMaterializationSettings __settings)
			{
				global::Galtaro.Shell.__Resources.__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.__ResDicΞ8_ConTem.cl closure = new global::Galtaro.Shell.__Resources.__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.__ResDicΞ8_ConTem.cl();
				// These assignments must come before the first delegate is created from a closure
				// method, so that any handler that runs already sees the settings and the owner.
				closure.__settings = __settings;
				closure.jet = this;
				closure.__that = this;
				// `this.` is required because the parameter has the same name as the field.
				// Without it, the parameter would simply be assigned to itself.
				this.__ResourceOwner_1 = __ResourceOwner_1;
				global::Galtaro.Shell.__Resources.__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.__ResDicΞ8_ConTem owner = this;
				global::Microsoft.UI.Xaml.Controls.Grid templateRoot = new global::Microsoft.UI.Xaml.Controls.Grid();
				templateRoot.IsParsing = true;
				templateRoot.Name = "TemplateRoot";
				// The first column sizes to its content and the second takes the rest. For
				// example, a 300-wide item whose first column content is 32 wide leaves 268 for
				// the star column.
				templateRoot.ColumnDefinitions.Add(GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition{Width = new global::Microsoft.UI.Xaml.GridLength(1.0, global::Microsoft.UI.Xaml.GridUnitType.Auto)}, new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler3(closure.jfn)).__PreserveProperties());
				templateRoot.ColumnDefinitions.Add(GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition{Width = new global::Microsoft.UI.Xaml.GridLength(1.0, global::Microsoft.UI.Xaml.GridUnitType.Star)}, new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler3(closure.jfo)).__PreserveProperties());
				// The Grid's children are added back to front: a Grid draws later children above
				// earlier ones, so the hover layer is at the bottom and the ContentPresenter added
				// last is on top.
				templateRoot.Children.Add(GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply(new global::Microsoft.UI.Xaml.Controls.Border{IsParsing = true, Name = "HoverLayer"}, new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler4(closure.jfp)).__PreserveProperties());
				// The inner SelectedTintLayer is built and passed through the apply extension
				// while the outer SelectedLayer's initializer is evaluated, so its handler `jfq`
				// is supplied before the outer handler `jfr`. The visual states' selected tint
				// setters recolour this inner border.
				templateRoot.Children.Add(GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply(new global::Microsoft.UI.Xaml.Controls.Border{IsParsing = true, Name = "SelectedLayer", Child = GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply(new global::Microsoft.UI.Xaml.Controls.Border{IsParsing = true, Name = "SelectedTintLayer"}, new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler4(closure.jfq)).__PreserveProperties()}, new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler4(closure.jfr)).__PreserveProperties());
				// A 4-wide strip pinned to the left edge of the Grid cell it occupies.
				templateRoot.Children.Add(GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply(new global::Microsoft.UI.Xaml.Controls.Border{IsParsing = true, Name = "SelectionIndicator", Width = 4.0, HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Left}, new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler4(closure.jfs)).__PreserveProperties());
				// The square is 20 by 20, inset 12 from the left and centred vertically. It starts
				// Collapsed, so it takes no layout space until a visual state sets it visible. The
				// check icon sits inside it as its Child.
				templateRoot.Children.Add(GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply(new global::Microsoft.UI.Xaml.Controls.Border{IsParsing = true, Name = "MultiSelectSquare", Width = 20.0, Height = 20.0, Margin = new global::Microsoft.UI.Xaml.Thickness(12.0, 0.0, 0.0, 0.0), VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center, BorderThickness = new global::Microsoft.UI.Xaml.Thickness(1.0), CornerRadius = new global::Microsoft.UI.Xaml.CornerRadius(2.0), Visibility = global::Microsoft.UI.Xaml.Visibility.Collapsed, Child = GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply(new global::Microsoft.UI.Xaml.Controls.FontIcon{IsParsing = true, Name = "MultiSelectCheck", Glyph = "\uE73E", FontSize = 14.0, }, new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler5(closure.jft)).__PreserveProperties()}, new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler4(closure.jfu)).__PreserveProperties());
				// The ContentPresenter is added last so the item's content draws above the hover,
				// selection and multi-select layers.
				templateRoot.Children.Add(GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply(new global::Microsoft.UI.Xaml.Controls.ContentPresenter{IsParsing = true, Name = "ContentPresenter"}, new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler6(closure.jfv)).__PreserveProperties());
				// The Grid goes through the apply extension only after all its columns and
				// children are in place, so its handler `jfw` is passed a fully populated root.
				owner.__rootInstance = GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply(templateRoot, new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler7(closure.jfw)).__PreserveProperties();
				// Both handlers are attached for each root that Build produces. The type test
				// skips the subscriptions if the root is not a FrameworkElement.
				if(__rootInstance is global::Microsoft.UI.Xaml.FrameworkElement __fe_loading)
				{
					__fe_loading.Loading += __UpdateBindingsAndResources;
					__fe_loading.Unloaded += __StopTracking;
				}

				if(__rootInstance is global::Microsoft.UI.Xaml.DependencyObject __dependencyObject)
				{
					// An existing name scope on the root is left in place; only a root without one
					// takes this builder's `__nameScope` and becomes its owner.
					if(global::Microsoft.UI.Xaml.NameScope.GetNameScope(__dependencyObject) is null)
					{
						global::Microsoft.UI.Xaml.NameScope.SetNameScope(__dependencyObject, __nameScope);
						__nameScope.Owner = __dependencyObject;
					}
					// Links this builder instance to the root element it produced.
					global::Uno.UI.FrameworkElementHelper.AddObjectReference(__dependencyObject, this);
				}

				return __rootInstance;
			}

			/// <summary>
			/// Each component property reads and writes the Instance of its own holder. The getter
			/// casts, so a holder containing an object of another type makes the read throw.
			/// </summary>
			global::Microsoft.UI.Xaml.Controls.Border _component_0 { get => (global::Microsoft.UI.Xaml.Controls.Border)_component_0_Holder.Instance; set => _component_0_Holder.Instance = value; }
			global::Microsoft.UI.Xaml.Controls.Border _component_1 { get => (global::Microsoft.UI.Xaml.Controls.Border)_component_1_Holder.Instance; set => _component_1_Holder.Instance = value; }
			global::Microsoft.UI.Xaml.Controls.FontIcon _component_2 { get => (global::Microsoft.UI.Xaml.Controls.FontIcon)_component_2_Holder.Instance; set => _component_2_Holder.Instance = value; }
			global::Microsoft.UI.Xaml.Controls.Border _component_3 { get => (global::Microsoft.UI.Xaml.Controls.Border)_component_3_Holder.Instance; set => _component_3_Holder.Instance = value; }
			global::Microsoft.UI.Xaml.Setter _component_4 { get => (global::Microsoft.UI.Xaml.Setter)_component_4_Holder.Instance; set => _component_4_Holder.Instance = value; }
			global::Microsoft.UI.Xaml.Setter _component_5 { get => (global::Microsoft.UI.Xaml.Setter)_component_5_Holder.Instance; set => _component_5_Holder.Instance = value; }
			global::Microsoft.UI.Xaml.Setter _component_6 { get => (global::Microsoft.UI.Xaml.Setter)_component_6_Holder.Instance; set => _component_6_Holder.Instance = value; }
			global::Microsoft.UI.Xaml.Setter _component_7 { get => (global::Microsoft.UI.Xaml.Setter)_component_7_Holder.Instance; set => _component_7_Holder.Instance = value; }
			global::Microsoft.UI.Xaml.Setter _component_8 { get => (global::Microsoft.UI.Xaml.Setter)_component_8_Holder.Instance; set => _component_8_Holder.Instance = value; }
		}
	}
}
