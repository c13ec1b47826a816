/*
 * Builds the visual tree for a templated control: a Grid root holding a ContentPresenter, with the
 * root's Background, CornerRadius and Padding bound to the templated parent. A "CommonStates"
 * group holds Normal, PointerOver, Pressed and Disabled; the last three recolor the root
 * background, and Disabled also recolors the presenter foreground. Build creates a closure object
 * for each build and wraps each new element with an apply callback, then wires the root's Loading
 * event and name scope. Named objects are registered in one shared name scope and stored through
 * ElementNameSubject-backed properties, so setters that target a subject reach the element once it
 * has been stored.
 */
namespace Galtaro.Shell.__Resources
{
	internal partial class __GaltaroListResources_7b19b05497c4196868b0422d2f19b783
	{
		public partial class __ResDicΞ25_StyΞ9_Set_ValΞ0_ConTem
		{
			internal sealed partial class cu
			{
				/// <summary>
				/// Sets up the Grid passed in as the template root. It registers the Grid under
				/// "TemplateRoot", stores it so setters aimed at _TemplateRootSubject reach it,
				/// binds three properties to the templated parent, and builds and attaches the
				/// CommonStates group. CreationComplete comes last, after every property and the
				/// state groups are in place.
				/// </summary>
				internal void jhn(global::Microsoft.UI.Xaml.Controls.Grid __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					// Registration puts the Grid in the name scope that jhc exposes, so name
					// lookups inside this template find it.
					jhc.__nameScope.RegisterName("TemplateRoot", __p1);
					__that.TemplateRoot = __p1;
					// With a TemplatedParent relative source, the Grid takes Background from the
					// control the template is applied to. The PointerOver, Pressed and Disabled
					// setters below target this same Background on the root.
					global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.Controls.Panel.BackgroundProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = new global::Microsoft.UI.Xaml.PropertyPath("Background"), RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource() { Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent } });
					// CornerRadius follows the templated parent the same way, through
					// Grid.CornerRadiusProperty.
					global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.Controls.Grid.CornerRadiusProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = new global::Microsoft.UI.Xaml.PropertyPath("CornerRadius"), RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource() { Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent } });
					// Padding is taken from the templated parent too, so the control's Padding
					// insets the presenter inside the root Grid.
					global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.Controls.Grid.PaddingProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = new global::Microsoft.UI.Xaml.PropertyPath("Padding"), RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource() { Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent } });
					// The group is filled before it is attached. States are added in the order
					// Normal, PointerOver, Pressed, Disabled.
					global::Microsoft.UI.Xaml.VisualStateGroup commonStates = new global::Microsoft.UI.Xaml.VisualStateGroup();
					// Normal gets no setters, so while it is active only the template bindings set
					// the root's look. Each handler delegate is cached in its field with ??=, so
					// later calls reuse one delegate instead of allocating a new one.
					commonStates.States.Add
					(
						GlobalStaticResources.__PreserveProperties
						(
							GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply
							(
								new global::Microsoft.UI.Xaml.VisualState(),
								jhd ??= new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler8(ApplyNormal)
							)
						)
					);
					// PointerOver: its handler registers the state and adds a lazily built
					// background setter.
					commonStates.States.Add
					(
						GlobalStaticResources.__PreserveProperties
						(
							GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply
							(
								new global::Microsoft.UI.Xaml.VisualState(),
								jhf ??= new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler8(ApplyPointerOver)
							)
						)
					);
					// Pressed: built the same way as PointerOver but with a different brush key.
					commonStates.States.Add
					(
						GlobalStaticResources.__PreserveProperties
						(
							GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply
							(
								new global::Microsoft.UI.Xaml.VisualState(),
								jhh ??= new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler8(ApplyPressed)
							)
						)
					);
					// Disabled: its handler adds two setters, one for the root background and one
					// for the presenter foreground.
					commonStates.States.Add
					(
						GlobalStaticResources.__PreserveProperties
						(
							GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply
							(
								new global::Microsoft.UI.Xaml.VisualState(),
								jhk ??= new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler8(ApplyDisabled)
							)
						)
					);
					// The group gets its naming handler only here, after all four states have been
					// added to it.
					global::Microsoft.UI.Xaml.VisualStateGroup[] visualStateGroups = new global::Microsoft.UI.Xaml.VisualStateGroup[]
					{
						GlobalStaticResources.__PreserveProperties
						(
							GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply
							(
								commonStates,
								jhl ??= new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler9(ApplyCommonStates)
							)
						),
					};
					// Attaching the groups to the root Grid is what lets state changes on this
					// template find CommonStates and its states.
					global::Microsoft.UI.Xaml.VisualStateManager.SetVisualStateGroups(__p1, visualStateGroups);
					// Relative URIs used by this element resolve against the resources file path
					// held in the base-URI constant.
					global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_GaltaroListResources_7b19b05497c4196868b0422d2f19b783);
					// Called only after bindings, state groups and base URI are set, so creation
					// is marked complete on a fully configured Grid.
					__p1.CreationComplete();
				}
				/// <summary>
				/// Registers the Normal state in the shared name scope, stores it through the
				/// Normal property and sets its x:Name. It adds no setters.
				/// </summary>
				private void ApplyNormal(global::Microsoft.UI.Xaml.VisualState state)
				{
					// Each created member goes through OnTemplateMemberCreated first, with the
					// same __settings, so the materialization settings see every object this
					// template makes.
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(state, __settings);
					jhc.__nameScope.RegisterName("Normal", state);
					__that.Normal = state;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(state, "Normal");
				}
				/// <summary>
				/// Registers and names PointerOver, then defers creation of its single Background
				/// setter through SetVisualStateLazy.
				/// </summary>
				private void ApplyPointerOver(global::Microsoft.UI.Xaml.VisualState state)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(state, __settings);
					jhc.__nameScope.RegisterName("PointerOver", state);
					__that.PointerOver = state;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(state, "PointerOver");
					// The lambda builds the setter only when the lazy state is realized, not when
					// the template is built. A control that is never hovered never creates this
					// setter.
					global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy
					(
						state,
						() =>
						{
							global::Microsoft.UI.Xaml.Setter setter = new global::Microsoft.UI.Xaml.Setter();
							// The target is the subject, not a Grid instance, so the setter acts
							// on whatever Grid is stored as TemplateRoot when the state applies.
							setter.Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(jhc._TemplateRootSubject, new global::Microsoft.UI.Xaml.PropertyPath("Background"));
							state.Setters.Add
							(
								GlobalStaticResources.__PreserveProperties
								(
									GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply
									(
										setter,
										jhe ??= new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler0(ApplyPointerOverBackground)
									)
								)
							);
						}
					);
				}
				/// <summary>
				/// Stores the setter in _component_0 so the Loading handler can refresh its
				/// resource bindings. It also gives the setter the shared name scope and fills its
				/// value by resource key.
				/// </summary>
				private void ApplyPointerOverBackground(global::Microsoft.UI.Xaml.Setter setter)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(setter, __settings);
					__that._component_0 = setter;
					global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_0, jhc.__nameScope);
					// ResolveResourceStatic looks the key up once, here, in the context of this
					// resource dictionary. Unlike the Disabled setters, this value is not
					// registered for theme updates.
					setter.Value = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("GaltaroWarningButtonPointerOverBrush", typeof(object), GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext());
				}
				/// <summary>
				/// Same pattern as PointerOver: registers and names the Pressed state and lazily
				/// adds a root Background setter.
				/// </summary>
				private void ApplyPressed(global::Microsoft.UI.Xaml.VisualState state)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(state, __settings);
					jhc.__nameScope.RegisterName("Pressed", state);
					__that.Pressed = state;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(state, "Pressed");
					global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy
					(
						state,
						() =>
						{
							global::Microsoft.UI.Xaml.Setter setter = new global::Microsoft.UI.Xaml.Setter();
							// Targets the same TemplateRoot Background as PointerOver. Only the
							// active state's setter is in effect, so the two do not conflict.
							setter.Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(jhc._TemplateRootSubject, new global::Microsoft.UI.Xaml.PropertyPath("Background"));
							state.Setters.Add
							(
								GlobalStaticResources.__PreserveProperties
								(
									GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply
									(
										setter,
										jhg ??= new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler0(ApplyPressedBackground)
									)
								)
							);
						}
					);
				}
				/// <summary>
				/// Stores the Pressed setter in _component_1 for the Loading refresh and resolves
				/// "GaltaroWarningButtonPressedBrush" statically.
				/// </summary>
				private void ApplyPressedBackground(global::Microsoft.UI.Xaml.Setter setter)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(setter, __settings);
					__that._component_1 = setter;
					global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_1, jhc.__nameScope);
					setter.Value = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("GaltaroWarningButtonPressedBrush", typeof(object), GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext());
				}
				/// <summary>
				/// Registers and names Disabled. Its lazy body creates two setters: root
				/// Background, then ContentPresenter Foreground.
				/// </summary>
				private void ApplyDisabled(global::Microsoft.UI.Xaml.VisualState state)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(state, __settings);
					jhc.__nameScope.RegisterName("Disabled", state);
					__that.Disabled = state;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(state, "Disabled");
					global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy
					(
						state,
						() =>
						{
							// ApplyThemeResourceUpdateValues ties the setter to the
							// "ButtonBackgroundDisabled" key, so its value can follow theme
							// resource updates instead of staying fixed at one lookup.
							global::Microsoft.UI.Xaml.Setter backgroundSetter = global::Uno.UI.Helpers.Xaml.SetterExtensions.ApplyThemeResourceUpdateValues
							(
								new global::Microsoft.UI.Xaml.Setter()
								{
									Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(jhc._TemplateRootSubject, new global::Microsoft.UI.Xaml.PropertyPath("Background")),
								}
								,"ButtonBackgroundDisabled", GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext()
								,true
								,false
							);
							state.Setters.Add
							(
								GlobalStaticResources.__PreserveProperties
								(
									GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply
									(
										backgroundSetter,
										jhi ??= new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler0(ApplyDisabledBackground)
									)
								)
							);
							global::Microsoft.UI.Xaml.Setter foregroundSetter = global::Uno.UI.Helpers.Xaml.SetterExtensions.ApplyThemeResourceUpdateValues
							(
								new global::Microsoft.UI.Xaml.Setter()
								{
									// The foreground setter targets the presenter through
									// _ContentPresenterSubject, so it needs a presenter stored
									// under that subject to have an effect.
									Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(jhc._ContentPresenterSubject, new global::Microsoft.UI.Xaml.PropertyPath("Foreground")),
								}
								,"ButtonForegroundDisabled", GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext()
								,true
								,false
							);
							state.Setters.Add
							(
								GlobalStaticResources.__PreserveProperties
								(
									GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply
									(
										foregroundSetter,
										jhj ??= new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler0(ApplyDisabledForeground)
									)
								)
							);
						}
					);
				}
				/// <summary>
				/// Keeps the disabled background setter in _component_2 and also assigns a
				/// statically resolved value. The setter therefore has a value even before any
				/// theme-driven update.
				/// </summary>
				private void ApplyDisabledBackground(global::Microsoft.UI.Xaml.Setter setter)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(setter, __settings);
					__that._component_2 = setter;
					global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_2, jhc.__nameScope);
					setter.Value = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("ButtonBackgroundDisabled", typeof(object), GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext());
				}
				/// <summary>
				/// Keeps the disabled foreground setter in _component_3, shares the name scope with
				/// it and resolves "ButtonForegroundDisabled" statically.
				/// </summary>
				private void ApplyDisabledForeground(global::Microsoft.UI.Xaml.Setter setter)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(setter, __settings);
					__that._component_3 = setter;
					global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_3, jhc.__nameScope);
					setter.Value = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("ButtonForegroundDisabled", typeof(object), GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext());
				}
				/// <summary>
				/// Registers the group as "CommonStates", stores it through the CommonStates
				/// property and sets its x:Name. This runs after all four states have been added.
				/// </summary>
				private void ApplyCommonStates(global::Microsoft.UI.Xaml.VisualStateGroup group)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(group, __settings);
					jhc.__nameScope.RegisterName("CommonStates", group);
					__that.CommonStates = group;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(group, "CommonStates");
				}
			}
		}
	}
}
namespace Galtaro.Shell.__Resources
{
	internal partial class __GaltaroListResources_7b19b05497c4196868b0422d2f19b783
	{
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
		public partial class __ResDicΞ30_StyΞ9_Set_ValΞ0_ConTem
		{
			/// <summary>
			/// The prefix is the package root. The full URI below points at the themes resource
			/// file and serves as the base URI.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_prefix_GaltaroListResources_7b19b05497c4196868b0422d2f19b783 = "ms-appx:///Galtaro.Shell/";
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_GaltaroListResources_7b19b05497c4196868b0422d2f19b783 = "ms-appx:///Galtaro.Shell/Themes/GaltaroListResources.xaml";
			/// <summary>
			/// Overwritten by every Build call, so it holds the owner passed to the most recent
			/// build.
			/// </summary>
			private object __ResourceOwner_1;
			/// <summary>
			/// Set by Build to the element it returns. The Loading and name-scope wiring reads it
			/// after assignment.
			/// </summary>
			private global::Microsoft.UI.Xaml.UIElement __rootInstance;
			/// <summary>
			/// Build creates a fresh closure holding __settings and two references to this builder.
			/// It builds a Grid holding a ContentPresenter, each wrapped with an apply handler from
			/// the closure, then wires events and the name scope and returns the root.
			/// </summary>
			public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1, global::Uno.UI.TemplateMaterializationSettings __settings)
			{
				// One closure per Build call, so handlers created for this build share these
				// settings and this builder instance.
				cy __closure = new cy();
				__closure.__settings = __settings;
				__closure.jid = this;
				__closure.__that = this;
				this.__ResourceOwner_1 = __ResourceOwner_1;
				global::Microsoft.UI.Xaml.UIElement __retVal = GlobalStaticResources.__PreserveProperties
				(
					GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply
					(
						new global::Microsoft.UI.Xaml.Controls.Grid()
						{
							// Both new elements start with IsParsing set, marking them as still
							// being built while the apply handlers run.
							IsParsing = true,
							Name = "TemplateRoot",
							Children =
							{
								GlobalStaticResources.__PreserveProperties
								(
									GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply
									(
										new global::Microsoft.UI.Xaml.Controls.ContentPresenter()
										{
											IsParsing = true,
											Name = "ContentPresenter",
										},
										new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler6(__closure.jin)
									)
								),
							},
						},
						new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler7(__closure.jio)
					)
				);
				// Storing the root before the checks below lets them and later callers use the
				// same instance.
				__rootInstance = __retVal;
				if (__rootInstance is global::Microsoft.UI.Xaml.FrameworkElement __rootElement_GaltaroListResources_7b19b05497c4196868b0422d2f19b783)
				{
					// On Loading, the resource bindings of the four stored setters are refreshed,
					// so their values match the resources in effect when the tree loads.
					__rootElement_GaltaroListResources_7b19b05497c4196868b0422d2f19b783.Loading += __UpdateBindingsAndResources;
					__rootElement_GaltaroListResources_7b19b05497c4196868b0422d2f19b783.Unloaded += __StopTracking;
				}
				if (__rootInstance is global::Microsoft.UI.Xaml.DependencyObject __rootInstanceDO_GaltaroListResources_7b19b05497c4196868b0422d2f19b783)
				{
					// An existing name scope on the root is kept. Only a root without one gets
					// this builder's scope, and the scope's Owner is then pointed at the root.
					if(global::Microsoft.UI.Xaml.NameScope.GetNameScope(__rootInstanceDO_GaltaroListResources_7b19b05497c4196868b0422d2f19b783) == null)
					{
						global::Microsoft.UI.Xaml.NameScope.SetNameScope(__rootInstanceDO_GaltaroListResources_7b19b05497c4196868b0422d2f19b783, __nameScope);
						__nameScope.Owner = __rootInstanceDO_GaltaroListResources_7b19b05497c4196868b0422d2f19b783;
					}
					// Ties this builder object to the root element, so the handlers, subjects and
					// holders it owns are reachable from the tree.
					global::Uno.UI.FrameworkElementHelper.AddObjectReference(__rootInstanceDO_GaltaroListResources_7b19b05497c4196868b0422d2f19b783, this);
				}
				return __rootInstance;
			}
			/// <summary>
			/// One scope per builder instance. Every name registered by this template's handlers
			/// goes into it.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
			/// <summary>
			/// Each ComponentHolder backs one _component_N property. The holders start empty, so
			/// those properties read null until a setter is stored.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_1_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_2_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_3_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
			/// <summary>
			/// Each ElementNameSubject is created with the element name it stands for. Setting
			/// ElementInstance through the property below makes the element visible to anything
			/// that holds the subject.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _CommonStatesSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(false, "CommonStates");
			/// <summary>
			/// Typed view over the subject. The getter casts ElementInstance, so it returns null
			/// until a group has been stored.
			/// </summary>
			private global::Microsoft.UI.Xaml.VisualStateGroup CommonStates
			{
				get
				{
					return (global::Microsoft.UI.Xaml.VisualStateGroup)_CommonStatesSubject.ElementInstance;
				}
				set
				{
					_CommonStatesSubject.ElementInstance = value;
				}
			}
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _ContentPresenterSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(false, "ContentPresenter");
			/// <summary>
			/// The ContentPresenter stored here is the one the Disabled foreground setter reaches
			/// through _ContentPresenterSubject.
			/// </summary>
			private global::Microsoft.UI.Xaml.Controls.ContentPresenter ContentPresenter
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Controls.ContentPresenter)_ContentPresenterSubject.ElementInstance;
				}
				set
				{
					_ContentPresenterSubject.ElementInstance = value;
				}
			}
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _DisabledSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(false, "Disabled");
			/// <summary>
			/// Typed accessor for the Disabled state, backed by its subject.
			/// </summary>
			private global::Microsoft.UI.Xaml.VisualState Disabled
			{
				get
				{
					return (global::Microsoft.UI.Xaml.VisualState)_DisabledSubject.ElementInstance;
				}
				set
				{
					_DisabledSubject.ElementInstance = value;
				}
			}
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _NormalSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(false, "Normal");
			/// <summary>
			/// Typed accessor for the Normal state, backed by its subject.
			/// </summary>
			private global::Microsoft.UI.Xaml.VisualState Normal
			{
				get
				{
					return (global::Microsoft.UI.Xaml.VisualState)_NormalSubject.ElementInstance;
				}
				set
				{
					_NormalSubject.ElementInstance = value;
				}
			}
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _PointerOverSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(false, "PointerOver");
			/// <summary>
			/// Typed accessor for the PointerOver state, backed by its subject.
			/// </summary>
			private global::Microsoft.UI.Xaml.VisualState PointerOver
			{
				get
				{
					return (global::Microsoft.UI.Xaml.VisualState)_PointerOverSubject.ElementInstance;
				}
				set
				{
					_PointerOverSubject.ElementInstance = value;
				}
			}
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _PressedSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(false, "Pressed");
			/// <summary>
			/// Typed accessor for the Pressed state, backed by its subject.
			/// </summary>
			private global::Microsoft.UI.Xaml.VisualState Pressed
			{
				get
				{
					return (global::Microsoft.UI.Xaml.VisualState)_PressedSubject.ElementInstance;
				}
				set
				{
					_PressedSubject.ElementInstance = value;
				}
			}
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _TemplateRootSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(false, "TemplateRoot");
			/// <summary>
			/// The root Grid. All three Background setters target it through _TemplateRootSubject,
			/// so they depend on a Grid being stored here.
			/// </summary>
			private global::Microsoft.UI.Xaml.Controls.Grid TemplateRoot
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Controls.Grid)_TemplateRootSubject.ElementInstance;
				}
				set
				{
					_TemplateRootSubject.ElementInstance = value;
				}
			}
			/// <summary>
			/// Reads and writes go through _component_0_Holder. The getter's cast yields null while
			/// the holder is empty.
			/// </summary>
			private global::Microsoft.UI.Xaml.Setter _component_0
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Setter)_component_0_Holder.Instance;
				}
				set
				{
					_component_0_Holder.Instance = value;
				}
			}
			/// <summary>
			/// Backed by _component_1_Holder in the same way.
			/// </summary>
			private global::Microsoft.UI.Xaml.Setter _component_1
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Setter)_component_1_Holder.Instance;
				}
				set
				{
					_component_1_Holder.Instance = value;
				}
			}
			/// <summary>
			/// Backed by _component_2_Holder in the same way.
			/// </summary>
			private global::Microsoft.UI.Xaml.Setter _component_2
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Setter)_component_2_Holder.Instance;
				}
				set
				{
					_component_2_Holder.Instance = value;
				}
			}
			/// <summary>
			/// Backed by _component_3_Holder in the same way.
			/// </summary>
			private global::Microsoft.UI.Xaml.Setter _component_3
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Setter)_component_3_Holder.Instance;
				}
				set
				{
					_component_3_Holder.Instance = value;
				}
			}
			/// <summary>
			/// Runs on the root's Loading event and asks BindingHelper to refresh the resource
			/// bindings of setters 0 through 3, in that order.
			/// </summary>
			private void __UpdateBindingsAndResources(global::Microsoft.UI.Xaml.FrameworkElement s, object e)
			{
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_1);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_2);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_3);
			}
			private void __StopTracking(object s, global::Microsoft.UI.Xaml.RoutedEventArgs e)
			{
			}
			internal sealed partial class cy
			{
				/// <summary>
				/// Per-build state shared by the apply handlers. Build sets __settings, and sets
				/// both jid and __that to the same builder instance.
				/// </summary>
				public global::Uno.UI.TemplateMaterializationSettings __settings;
				public __GaltaroListResources_7b19b05497c4196868b0422d2f19b783.__ResDicΞ30_StyΞ9_Set_ValΞ0_ConTem jid;
				public __GaltaroListResources_7b19b05497c4196868b0422d2f19b783.__ResDicΞ30_StyΞ9_Set_ValΞ0_ConTem __that;
				/// <summary>
				/// These fields have the handler delegate types that the apply calls accept.
				/// </summary>
				public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler8 jie;
				public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler0 jif;
				public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler8 jig;
				public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler0 jih;
				public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler8 jii;
				public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler0 jij;
				public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler0 jik;
				public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler8 jil;
				public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler9 jim;
			}
		}
	}
}
