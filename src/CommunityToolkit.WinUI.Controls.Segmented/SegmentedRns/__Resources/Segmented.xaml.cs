/*
 * Builds the named visual states and state groups of a control template and, for some states, the
 * property setters they apply. Each method receives a freshly built VisualState or
 * VisualStateGroup and reports it through MarkupHelper.OnTemplateMemberCreated with the shared
 * __settings. It then registers the object under a fixed name in dt.__nameScope, stores it in the
 * same-named member of __that, and sets the same string as its x:Name. The states Vertical,
 * IconTop, IconOnly and ContentOnly do not fill their Setters at once; each hands a callback to
 * MarkupHelper.SetVisualStateLazy, and that callback adds the setters to the state's own
 * collection. Horizontal, IconLeft and Normal add no setters, so while one of them is active the
 * targeted elements keep the values the rest of the template gives them.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Windows.Foundation;
using Windows.Foundation.Collections;

namespace CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources
{
	internal partial class __SegmentedItem_138f77fb24453c986ff4f34932d57266
	{
		public partial class __ResDicΞ7_Sty_SetΞ14_Set_ValΞ0_ConTem
		{
			internal sealed partial class m
			{
				/// <summary>
				/// Takes the Horizontal state. The one name string is used three times, in the name
				/// scope, as the __that member and as x:Name. A state is found by that string, for
				/// example when VisualStateManager.GoToState switches to it, so all three uses must
				/// change together.
				/// </summary>
				internal void hs(global::Microsoft.UI.Xaml.VisualState __p1)
				{
					// This call comes first in every method here, and it passes the same
					// __settings that every setter callback below also passes.
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					// Registering the name in dt.__nameScope lets a lookup by "Horizontal" within
					// this template resolve to this object.
					dt.__nameScope.RegisterName("Horizontal", __p1);
					__that.Horizontal = __p1;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "Horizontal");
				}
				/// <summary>
				/// Takes the Vertical state and follows the same four steps as hs, then attaches
				/// its setters.
				/// </summary>
				internal void ht(global::Microsoft.UI.Xaml.VisualState __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					dt.__nameScope.RegisterName("Vertical", __p1);
					__that.Vertical = __p1;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "Vertical");
					// The setters are built inside a callback given to SetVisualStateLazy rather
					// than in this method, so this method creates the state without any of its
					// three setters.
					global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(__p1, () =>
					{
						// Every setter here has one shape. A Setter's Target pairs a template
						// element with a property path and its Value is a string. The setter goes
						// through XamlApply with a creation callback, then through
						// __PreserveProperties, and is added to __p1.Setters. The dv ?? (dv = ...)
						// form creates that callback the first time and reuses it on later runs.
						global::Microsoft.UI.Xaml.SetterBaseCollection pillHorizontalSetters;
						((global::Microsoft.UI.Xaml.DependencyObjectCollection<global::Microsoft.UI.Xaml.SetterBase>)(pillHorizontalSetters = __p1.Setters)).Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Setter>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(new global::Microsoft.UI.Xaml.Setter { Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(dt._PART_PillSubject, (global::Microsoft.UI.Xaml.PropertyPath)@"HorizontalAlignment"), Value = "Left" }, dv ?? (dv = setter => { global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(setter, __settings); }))));
						// Each setter has its own local variable, but every assignment reads the
						// same __p1.Setters collection, so all three setters land in one
						// collection in this order.
						global::Microsoft.UI.Xaml.SetterBaseCollection pillVerticalSetters;
						((global::Microsoft.UI.Xaml.DependencyObjectCollection<global::Microsoft.UI.Xaml.SetterBase>)(pillVerticalSetters = __p1.Setters)).Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Setter>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(new global::Microsoft.UI.Xaml.Setter { Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(dt._PART_PillSubject, (global::Microsoft.UI.Xaml.PropertyPath)@"VerticalAlignment"), Value = "Center" }, dw ?? (dw = setter => { global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(setter, __settings); }))));
						// The path walks RenderTransform and then CompositeTransform.Rotation, so
						// it only resolves if the pill's RenderTransform is a CompositeTransform.
						// "90" is a rotation in degrees, which is a quarter turn clockwise.
						// Together with Left and Center above, the pill sits at the left edge,
						// centered vertically and rotated.
						global::Microsoft.UI.Xaml.SetterBaseCollection pillRotationSetters;
						((global::Microsoft.UI.Xaml.DependencyObjectCollection<global::Microsoft.UI.Xaml.SetterBase>)(pillRotationSetters = __p1.Setters)).Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Setter>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(new global::Microsoft.UI.Xaml.Setter { Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(dt._PART_PillSubject, (global::Microsoft.UI.Xaml.PropertyPath)@"(Microsoft.UI.Xaml:UIElement.RenderTransform).(Microsoft.UI.Xaml.Media:CompositeTransform.Rotation)"), Value = "90" }, dx ?? (dx = setter => { global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(setter, __settings); }))));
					});
				}
				/// <summary>
				/// Takes the SegmentedOrientationStates group. A group gets no setters here, only
				/// the same report, registration, member assignment and x:Name steps.
				/// </summary>
				internal void hx(global::Microsoft.UI.Xaml.VisualStateGroup __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					dt.__nameScope.RegisterName("SegmentedOrientationStates", __p1);
					__that.SegmentedOrientationStates = __p1;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "SegmentedOrientationStates");
				}
				/// <summary>
				/// Takes the IconLeft state. It adds no setters, so while it is active it changes
				/// none of the elements that IconTop targets.
				/// </summary>
				internal void hy(global::Microsoft.UI.Xaml.VisualState __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					dt.__nameScope.RegisterName("IconLeft", __p1);
					__that.IconLeft = __p1;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "IconLeft");
				}
				/// <summary>
				/// Takes the IconTop state. Its setters touch four elements: the content holder,
				/// the hover element, the icon box and the content presenter.
				/// </summary>
				internal void hz(global::Microsoft.UI.Xaml.VisualState __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					dt.__nameScope.RegisterName("IconTop", __p1);
					__that.IconTop = __p1;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "IconTop");
					// Twelve setters are added, in order: four on the content holder, one on the
					// hover element, four on the icon box and three on the content presenter.
					global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(__p1, () =>
					{
						// String values are converted to the target property's type when the
						// setter applies. "Vertical" becomes an Orientation value, "1" becomes a
						// number and "7,11,7,5" becomes a Thickness.
						global::Microsoft.UI.Xaml.SetterBaseCollection contentOrientationSetters;
						((global::Microsoft.UI.Xaml.DependencyObjectCollection<global::Microsoft.UI.Xaml.SetterBase>)(contentOrientationSetters = __p1.Setters)).Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Setter>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(new global::Microsoft.UI.Xaml.Setter { Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(dt._ContentHolderSubject, (global::Microsoft.UI.Xaml.PropertyPath)@"Orientation"), Value = "Vertical" }, eb ?? (eb = setter => { global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(setter, __settings); }))));
						global::Microsoft.UI.Xaml.SetterBaseCollection contentHorizontalSetters;
						((global::Microsoft.UI.Xaml.DependencyObjectCollection<global::Microsoft.UI.Xaml.SetterBase>)(contentHorizontalSetters = __p1.Setters)).Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Setter>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(new global::Microsoft.UI.Xaml.Setter { Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(dt._ContentHolderSubject, (global::Microsoft.UI.Xaml.PropertyPath)@"HorizontalAlignment"), Value = "Stretch" }, ec ?? (ec = setter => { global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(setter, __settings); }))));
						// A Spacing of 1 puts 1 unit between the content holder's children.
						global::Microsoft.UI.Xaml.SetterBaseCollection contentSpacingSetters;
						((global::Microsoft.UI.Xaml.DependencyObjectCollection<global::Microsoft.UI.Xaml.SetterBase>)(contentSpacingSetters = __p1.Setters)).Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Setter>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(new global::Microsoft.UI.Xaml.Setter { Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(dt._ContentHolderSubject, (global::Microsoft.UI.Xaml.PropertyPath)@"Spacing"), Value = "1" }, ed ?? (ed = setter => { global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(setter, __settings); }))));
						// A Thickness reads left, top, right, bottom. "7,11,7,5" therefore gives 7
						// on both sides, 11 above and 5 below, so the content sits 6 units lower
						// than a symmetric margin would place it.
						global::Microsoft.UI.Xaml.SetterBaseCollection contentMarginSetters;
						((global::Microsoft.UI.Xaml.DependencyObjectCollection<global::Microsoft.UI.Xaml.SetterBase>)(contentMarginSetters = __p1.Setters)).Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Setter>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(new global::Microsoft.UI.Xaml.Setter { Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(dt._ContentHolderSubject, (global::Microsoft.UI.Xaml.PropertyPath)@"Margin"), Value = "7,11,7,5" }, ee ?? (ee = setter => { global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(setter, __settings); }))));
						// "1,3,1,3" gives the hover element 1 unit left and right and 3 units top
						// and bottom.
						global::Microsoft.UI.Xaml.SetterBaseCollection hoverMarginSetters;
						((global::Microsoft.UI.Xaml.DependencyObjectCollection<global::Microsoft.UI.Xaml.SetterBase>)(hoverMarginSetters = __p1.Setters)).Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Setter>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(new global::Microsoft.UI.Xaml.Setter { Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(dt._PART_HoverSubject, (global::Microsoft.UI.Xaml.PropertyPath)@"Margin"), Value = "1,3,1,3" }, ef ?? (ef = setter => { global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(setter, __settings); }))));
						// These four setters give the icon box a fixed width of 20, no margin ("0"
						// applies to all four sides) and centering on both axes.
						global::Microsoft.UI.Xaml.SetterBaseCollection iconWidthSetters;
						((global::Microsoft.UI.Xaml.DependencyObjectCollection<global::Microsoft.UI.Xaml.SetterBase>)(iconWidthSetters = __p1.Setters)).Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Setter>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(new global::Microsoft.UI.Xaml.Setter { Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(dt._PART_IconBoxSubject, (global::Microsoft.UI.Xaml.PropertyPath)@"Width"), Value = "20" }, eg ?? (eg = setter => { global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(setter, __settings); }))));
						global::Microsoft.UI.Xaml.SetterBaseCollection iconMarginSetters;
						((global::Microsoft.UI.Xaml.DependencyObjectCollection<global::Microsoft.UI.Xaml.SetterBase>)(iconMarginSetters = __p1.Setters)).Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Setter>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(new global::Microsoft.UI.Xaml.Setter { Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(dt._PART_IconBoxSubject, (global::Microsoft.UI.Xaml.PropertyPath)@"Margin"), Value = "0" }, eh ?? (eh = setter => { global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(setter, __settings); }))));
						global::Microsoft.UI.Xaml.SetterBaseCollection iconHorizontalSetters;
						((global::Microsoft.UI.Xaml.DependencyObjectCollection<global::Microsoft.UI.Xaml.SetterBase>)(iconHorizontalSetters = __p1.Setters)).Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Setter>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(new global::Microsoft.UI.Xaml.Setter { Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(dt._PART_IconBoxSubject, (global::Microsoft.UI.Xaml.PropertyPath)@"HorizontalAlignment"), Value = "Center" }, ei ?? (ei = setter => { global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(setter, __settings); }))));
						global::Microsoft.UI.Xaml.SetterBaseCollection iconVerticalSetters;
						((global::Microsoft.UI.Xaml.DependencyObjectCollection<global::Microsoft.UI.Xaml.SetterBase>)(iconVerticalSetters = __p1.Setters)).Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Setter>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(new global::Microsoft.UI.Xaml.Setter { Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(dt._PART_IconBoxSubject, (global::Microsoft.UI.Xaml.PropertyPath)@"VerticalAlignment"), Value = "Center" }, ej ?? (ej = setter => { global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(setter, __settings); }))));
						// Clearing the presenter's margin with "0" leaves the content holder's
						// margin and spacing as the only gaps around it.
						global::Microsoft.UI.Xaml.SetterBaseCollection presenterMarginSetters;
						((global::Microsoft.UI.Xaml.DependencyObjectCollection<global::Microsoft.UI.Xaml.SetterBase>)(presenterMarginSetters = __p1.Setters)).Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Setter>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(new global::Microsoft.UI.Xaml.Setter { Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(dt._PART_ContentPresenterSubject, (global::Microsoft.UI.Xaml.PropertyPath)@"Margin"), Value = "0" }, ek ?? (ek = setter => { global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(setter, __settings); }))));
						// MaxWidth 48 caps the presenter's width at 48 however much its content
						// asks for. The next setter centers the presenter in the space it is
						// given.
						global::Microsoft.UI.Xaml.SetterBaseCollection presenterMaxWidthSetters;
						((global::Microsoft.UI.Xaml.DependencyObjectCollection<global::Microsoft.UI.Xaml.SetterBase>)(presenterMaxWidthSetters = __p1.Setters)).Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Setter>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(new global::Microsoft.UI.Xaml.Setter { Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(dt._PART_ContentPresenterSubject, (global::Microsoft.UI.Xaml.PropertyPath)@"MaxWidth"), Value = "48" }, el ?? (el = setter => { global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(setter, __settings); }))));
						global::Microsoft.UI.Xaml.SetterBaseCollection presenterHorizontalSetters;
						((global::Microsoft.UI.Xaml.DependencyObjectCollection<global::Microsoft.UI.Xaml.SetterBase>)(presenterHorizontalSetters = __p1.Setters)).Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Setter>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(new global::Microsoft.UI.Xaml.Setter { Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(dt._PART_ContentPresenterSubject, (global::Microsoft.UI.Xaml.PropertyPath)@"HorizontalAlignment"), Value = "Center" }, em ?? (em = setter => { global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(setter, __settings); }))));
					});
				}
				/// <summary>
				/// Takes the IconOnly state. It has a single setter, which hides the content
				/// presenter.
				/// </summary>
				internal void io(global::Microsoft.UI.Xaml.VisualState __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					dt.__nameScope.RegisterName("IconOnly", __p1);
					__that.IconOnly = __p1;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "IconOnly");
					global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(__p1, () =>
					{
						// Collapsed, unlike a fully transparent element, takes no layout space, so
						// the item shrinks to the icon and its surrounding elements.
						global::Microsoft.UI.Xaml.SetterBaseCollection presenterVisibilitySetters;
						((global::Microsoft.UI.Xaml.DependencyObjectCollection<global::Microsoft.UI.Xaml.SetterBase>)(presenterVisibilitySetters = __p1.Setters)).Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Setter>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(new global::Microsoft.UI.Xaml.Setter { Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(dt._PART_ContentPresenterSubject, (global::Microsoft.UI.Xaml.PropertyPath)@"Visibility"), Value = "Collapsed" }, eo ?? (eo = setter => { global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(setter, __settings); }))));
					});
				}
				/// <summary>
				/// Takes the ContentOnly state, the counterpart of IconOnly, which hides the icon
				/// box instead of the presenter.
				/// </summary>
				internal void iq(global::Microsoft.UI.Xaml.VisualState __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					dt.__nameScope.RegisterName("ContentOnly", __p1);
					__that.ContentOnly = __p1;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "ContentOnly");
					global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(__p1, () =>
					{
						// No state here sets Visibility back to Visible. The icon box reappears
						// only when this state stops being active and its setter is undone.
						global::Microsoft.UI.Xaml.SetterBaseCollection iconVisibilitySetters;
						((global::Microsoft.UI.Xaml.DependencyObjectCollection<global::Microsoft.UI.Xaml.SetterBase>)(iconVisibilitySetters = __p1.Setters)).Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Setter>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(new global::Microsoft.UI.Xaml.Setter { Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(dt._PART_IconBoxSubject, (global::Microsoft.UI.Xaml.PropertyPath)@"Visibility"), Value = "Collapsed" }, eq ?? (eq = setter => { global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(setter, __settings); }))));
					});
				}
				/// <summary>
				/// Takes the SegmentedIconPositionStates group, with the same four steps as hx and
				/// no setters.
				/// </summary>
				internal void it(global::Microsoft.UI.Xaml.VisualStateGroup __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					dt.__nameScope.RegisterName("SegmentedIconPositionStates", __p1);
					__that.SegmentedIconPositionStates = __p1;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "SegmentedIconPositionStates");
				}
				/// <summary>
				/// Takes the Normal state. It adds no setters, so it leaves every targeted element
				/// at its template value.
				/// </summary>
				internal void iu(global::Microsoft.UI.Xaml.VisualState __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					dt.__nameScope.RegisterName("Normal", __p1);
					__that.Normal = __p1;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "Normal");
				}
			}
		}

	}
}
