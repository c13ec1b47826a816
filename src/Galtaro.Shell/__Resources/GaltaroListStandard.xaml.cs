#pragma warning disable 219, 1591

namespace Galtaro.Shell.__Resources
{
	using ApplyExtensions = GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions;

	internal partial class __GaltaroListResources_7b19b05497c4196868b0422d2f19b783
	{
		public partial class __ResDicΞ8_ConTem
		{
			internal sealed partial class cl
			{
				/// <summary>
				/// Sets up the presenter in place: it is registered as "ContentPresenter", stored
				/// on __that, and placed in grid column 1 (the second column, counting from zero).
				/// Its content-related properties are then bound to the templated parent.
				/// </summary>
				internal void BuildContentPresenter(global::Microsoft.UI.Xaml.Controls.ContentPresenter presenter)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(presenter, __settings);
					jet.__nameScope.RegisterName("ContentPresenter", presenter);
					__that.ContentPresenter = presenter;
					global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(presenter, 1);
					BindToTemplatedParent(presenter, global::Microsoft.UI.Xaml.Controls.ContentPresenter.ContentProperty, "Content");
					BindToTemplatedParent(presenter, global::Microsoft.UI.Xaml.Controls.ContentPresenter.ContentTemplateProperty, "ContentTemplate");
					BindToTemplatedParent(presenter, global::Microsoft.UI.Xaml.Controls.ContentPresenter.ContentTemplateSelectorProperty, "ContentTemplateSelector");
					BindToTemplatedParent(presenter, global::Microsoft.UI.Xaml.Controls.ContentPresenter.ContentTransitionsProperty, "ContentTransitions");
					// The presenter's Margin follows the parent's Padding, so the item's Padding
					// becomes space between the grid edge and the content.
					BindToTemplatedParent(presenter, global::Microsoft.UI.Xaml.FrameworkElement.MarginProperty, "Padding");
					BindToTemplatedParent(presenter, global::Microsoft.UI.Xaml.Controls.ContentPresenter.HorizontalContentAlignmentProperty, "HorizontalContentAlignment");
					BindToTemplatedParent(presenter, global::Microsoft.UI.Xaml.Controls.ContentPresenter.VerticalContentAlignmentProperty, "VerticalContentAlignment");
					global::Uno.UI.FrameworkElementHelper.SetBaseUri(presenter, __baseUri_GaltaroListResources_7b19b05497c4196868b0422d2f19b783);
					// CreationComplete runs last, after every property and binding above has been
					// set.
					presenter.CreationComplete();
				}

				/// <summary>
				/// Sets up the root grid. Its brush, border and corner values come from the
				/// templated parent, and it receives all three visual state groups.
				/// </summary>
				internal void BuildTemplateRoot(global::Microsoft.UI.Xaml.Controls.Grid templateRoot)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(templateRoot, __settings);
					jet.__nameScope.RegisterName("TemplateRoot", templateRoot);
					__that.TemplateRoot = templateRoot;
					BindToTemplatedParent(templateRoot, global::Microsoft.UI.Xaml.Controls.Panel.BackgroundProperty, "Background");
					BindToTemplatedParent(templateRoot, global::Microsoft.UI.Xaml.Controls.Grid.BorderBrushProperty, "BorderBrush");
					BindToTemplatedParent(templateRoot, global::Microsoft.UI.Xaml.Controls.Grid.BorderThicknessProperty, "BorderThickness");
					BindToTemplatedParent(templateRoot, global::Microsoft.UI.Xaml.Controls.Grid.CornerRadiusProperty, "CornerRadius");
					// Marks this grid as the element that shows focus for the templated control.
					global::Microsoft.UI.Xaml.Controls.Control.SetIsTemplateFocusTarget(templateRoot, true);

					// Holds one slot per group, filled at indexes 0, 1 and 2 below. Adding a group
					// means enlarging this array first.
					var groups = new global::Microsoft.UI.Xaml.VisualStateGroup[3];

					var commonStates = new global::Microsoft.UI.Xaml.VisualStateGroup();
					// States join the group in call order: Normal, PointerOver, Pressed, Selected,
					// PointerOverSelected, then the state configured by jgf. Each ??= reuses the
					// delegate cached by an earlier build.
					AddState(commonStates, jeu ??= new ApplyExtensions.XamlApplyHandler8(BuildNormalState));
					AddState(commonStates, jew ??= new ApplyExtensions.XamlApplyHandler8(BuildPointerOverState));
					AddState(commonStates, jey ??= new ApplyExtensions.XamlApplyHandler8(BuildPressedState));
					AddState(commonStates, jez ??= new ApplyExtensions.XamlApplyHandler8(BuildSelectedState));
					AddState(commonStates, jfb ??= new ApplyExtensions.XamlApplyHandler8(BuildPointerOverSelectedState));
					AddState(commonStates, jfd ??= new ApplyExtensions.XamlApplyHandler8(jgf));
					// CompleteGroup runs the group-level handler on the group and returns it,
					// ready for slot 0.
					groups[0] = CompleteGroup(commonStates, jfe ??= new ApplyExtensions.XamlApplyHandler9(jgh));

					var secondStates = new global::Microsoft.UI.Xaml.VisualStateGroup();
					AddState(secondStates, jff ??= new ApplyExtensions.XamlApplyHandler8(jgi));
					AddState(secondStates, jfh ??= new ApplyExtensions.XamlApplyHandler8(jgj));
					groups[1] = CompleteGroup(secondStates, jfi ??= new ApplyExtensions.XamlApplyHandler9(jgl));

					var thirdStates = new global::Microsoft.UI.Xaml.VisualStateGroup();
					AddState(thirdStates, jfj ??= new ApplyExtensions.XamlApplyHandler8(jgm));
					AddState(thirdStates, jfl ??= new ApplyExtensions.XamlApplyHandler8(jgn));
					groups[2] = CompleteGroup(thirdStates, jfm ??= new ApplyExtensions.XamlApplyHandler9(jgp));

					// The groups are attached only after all three are complete, so the manager
					// never sees a partly built group.
					global::Microsoft.UI.Xaml.VisualStateManager.SetVisualStateGroups(templateRoot, groups);
					global::Uno.UI.FrameworkElementHelper.SetBaseUri(templateRoot, __baseUri_GaltaroListResources_7b19b05497c4196868b0422d2f19b783);
					templateRoot.CreationComplete();
				}

				/// <summary>
				/// Normal carries no setters. It only gets a name, is registered and is stored on
				/// __that.
				/// </summary>
				internal void BuildNormalState(global::Microsoft.UI.Xaml.VisualState state)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(state, __settings);
					jet.__nameScope.RegisterName("Normal", state);
					__that.Normal = state;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(state, "Normal");
				}

				internal void BuildPointerOverState(global::Microsoft.UI.Xaml.VisualState state)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(state, __settings);
					jet.__nameScope.RegisterName("PointerOver", state);
					__that.PointerOver = state;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(state, "PointerOver");
					// The setter is built only when the state is first needed. It targets the
					// Background of _HoverLayerSubject and uses the resource key
					// "GridViewItemBackgroundPointerOver".
					global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(state, () =>
					{
						var setter = CreateBackgroundSetter(jet._HoverLayerSubject, "GridViewItemBackgroundPointerOver");
						// The apply step stores the setter in _component_4 and gives it the
						// template's name scope, so its target can be resolved. It then sets Value
						// from the same key. The key appears twice and both copies must stay
						// identical.
						var apply = jev ??= new ApplyExtensions.XamlApplyHandler0(component =>
						{
							global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(component, __settings);
							__that._component_4 = component;
							global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_4, jet.__nameScope);
							ResolveSetterValue(component, "GridViewItemBackgroundPointerOver");
						});
						AddSetter(state, setter, apply);
					});
				}

				internal void BuildPressedState(global::Microsoft.UI.Xaml.VisualState state)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(state, __settings);
					jet.__nameScope.RegisterName("Pressed", state);
					__that.Pressed = state;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(state, "Pressed");
					global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(state, () =>
					{
						// Pressed follows PointerOver's pattern on the same hover layer. Only the
						// key and the field _component_5 differ.
						var setter = CreateBackgroundSetter(jet._HoverLayerSubject, "GridViewItemBackgroundPressed");
						var apply = jex ??= new ApplyExtensions.XamlApplyHandler0(component =>
						{
							global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(component, __settings);
							__that._component_5 = component;
							global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_5, jet.__nameScope);
							ResolveSetterValue(component, "GridViewItemBackgroundPressed");
						});
						AddSetter(state, setter, apply);
					});
				}

				/// <summary>
				/// Like Normal, Selected only registers its name and carries no setters.
				/// </summary>
				internal void BuildSelectedState(global::Microsoft.UI.Xaml.VisualState state)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(state, __settings);
					jet.__nameScope.RegisterName("Selected", state);
					__that.Selected = state;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(state, "Selected");
				}

				internal void BuildPointerOverSelectedState(global::Microsoft.UI.Xaml.VisualState state)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(state, __settings);
					jet.__nameScope.RegisterName("PointerOverSelected", state);
					__that.PointerOverSelected = state;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(state, "PointerOverSelected");
					global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(state, () =>
					{
						// Unlike PointerOver, this setter targets _SelectedTintLayerSubject, so
						// the selected tint layer changes rather than the hover layer.
						var setter = CreateBackgroundSetter(jet._SelectedTintLayerSubject, "GridViewItemBackgroundSelectedPointerOver");
						var apply = jfa ??= new ApplyExtensions.XamlApplyHandler0(component =>
						{
							global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(component, __settings);
							__that._component_6 = component;
							global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_6, jet.__nameScope);
							ResolveSetterValue(component, "GridViewItemBackgroundSelectedPointerOver");
						});
						AddSetter(state, setter, apply);
					});
				}

				/// <summary>
				/// Binds target's property to the property named by path on the element whose
				/// template holds target. A misspelled path fails only when the binding is
				/// evaluated.
				/// </summary>
				private static void BindToTemplatedParent(global::Microsoft.UI.Xaml.DependencyObject target, global::Microsoft.UI.Xaml.DependencyProperty property, string path)
				{
					global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(target, property, new global::Microsoft.UI.Xaml.Data.Binding
					{
						Path = new global::Microsoft.UI.Xaml.PropertyPath(path),
						RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)
					});
				}

				/// <summary>
				/// Creates a new VisualState and runs the handler on it, which names and registers
				/// the state. The state is then passed through __PreserveProperties and appended,
				/// so group order matches call order.
				/// </summary>
				private static void AddState(global::Microsoft.UI.Xaml.VisualStateGroup group, ApplyExtensions.XamlApplyHandler8 apply)
				{
					group.States.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.VisualState>(
						ApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply(new global::Microsoft.UI.Xaml.VisualState(), apply)));
				}

				/// <summary>
				/// Applies the group-level handler to the already filled group and returns the same
				/// group after __PreserveProperties.
				/// </summary>
				private static global::Microsoft.UI.Xaml.VisualStateGroup CompleteGroup(global::Microsoft.UI.Xaml.VisualStateGroup group, ApplyExtensions.XamlApplyHandler9 apply)
				{
					return GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.VisualStateGroup>(
						ApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply(group, apply));
				}

				/// <summary>
				/// Builds a setter whose target is the "Background" property of target.
				/// ApplyThemeResourceUpdateValues links it to resourceKey through this dictionary's
				/// parse context, and the setter it returns is used.
				/// </summary>
				private static global::Microsoft.UI.Xaml.Setter CreateBackgroundSetter(object target, string resourceKey)
				{
					var setter = new global::Microsoft.UI.Xaml.Setter
					{
						Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(target, new global::Microsoft.UI.Xaml.PropertyPath("Background"))
					};
					return global::Uno.UI.Helpers.Xaml.SetterExtensions.ApplyThemeResourceUpdateValues(
						setter,
						resourceKey,
						GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext(),
						true,
						false);
				}

				/// <summary>
				/// Looks up resourceKey as an object in this dictionary's parse context and stores
				/// the result as the setter's current Value.
				/// </summary>
				private static void ResolveSetterValue(global::Microsoft.UI.Xaml.Setter setter, string resourceKey)
				{
					setter.Value = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(
						resourceKey,
						typeof(object),
						GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext());
				}

				/// <summary>
				/// Runs the handler on the setter first, which stores it, names its scope and
				/// resolves its value. The setter is then added, so the state never holds a setter
				/// that has not been configured.
				/// </summary>
				private static void AddSetter(global::Microsoft.UI.Xaml.VisualState state, global::Microsoft.UI.Xaml.Setter setter, ApplyExtensions.XamlApplyHandler0 apply)
				{
					state.Setters.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Setter>(
						ApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply(setter, apply)));
				}
			}
		}
	}
}
