/*
 * Builds the pointer-over-selected visual state of the segmented item's template. The state is
 * registered by name, stored on the owning object, and given an action that assembles its
 * storyboard. That storyboard holds five timelines in a fixed order: a spline animation of the
 * selection pill's horizontal scale, a spline animation of its opacity, and three discrete object
 * animations for the root background, the content foreground and the icon foreground. Each key
 * frame and animation is set up by a handler assigned with ??=, passed through XamlApply and
 * __PreserveProperties, and then added. Timings and brushes come from resource keys resolved
 * against the item's resource dictionary parse context, not from literals.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media.Animation;

namespace CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources
{
    internal partial class __SegmentedItem_138f77fb24453c986ff4f34932d57266
    {
        public partial class __ResDicΞ8_Sty_SetΞ2_Set_ValΞ0_ConTem
        {
            internal sealed partial class aa
            {
                /// <summary>
                /// Takes a VisualState that already exists and wires it up. It returns nothing; its
                /// effects are the name registration, the assignment to __that.PointerOverSelected,
                /// and the storyboard that the action sets later.
                /// </summary>
                internal void BuildPointerOverSelectedState(VisualState pointerOverSelected)
                {
                    // The state is reported with __settings before anything else is done to it.
                    // Every handler below makes the same call first, before it touches its own
                    // object.
                    global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated((DependencyObject)pointerOverSelected, __settings);
                    // Registering "PointerOverSelected" in the template's name scope lets a lookup
                    // by that string find this state. The string must match the one passed to
                    // SetXName two lines down.
                    mf.__nameScope.RegisterName("PointerOverSelected", (object)pointerOverSelected);
                    // Also keeps a direct reference on the owner, so code holding __that reaches
                    // the state without a name lookup.
                    __that.PointerOverSelected = pointerOverSelected;
                    global::Uno.UI.Helpers.MarkupHelper.SetXName((object)pointerOverSelected, "PointerOverSelected");
                    // Nothing inside this action runs at this point; the storyboard and its
                    // animations are built only when the action is invoked. Each invocation
                    // creates a fresh Storyboard, while the handlers assigned with ??= are created
                    // on the first invocation and reused afterwards.
                    global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(pointerOverSelected, new Action(() =>
                    {
                        // One storyboard holds all five timelines, so they start and stop together
                        // when the visual state is entered or left.
                        Storyboard storyboard = new Storyboard();

                        // Scale of the selection pill
                        DoubleAnimationUsingKeyFrames localDoubleAnimationUsingKeyFrames = new DoubleAnimationUsingKeyFrames();
                        // KeySpline "0,0,0,1" sets the cubic Bezier control points to (0,0) and
                        // (0,1). The value therefore moves quickly at first and eases into its
                        // target as the key time is reached.
                        SplineDoubleKeyFrame temp12_1 = new SplineDoubleKeyFrame { KeySpline = (KeySpline)"0,0,0,1" };
                        // ScaleX ends at 4.0, four times the pill's unscaled width. No earlier
                        // frame is given, so the animation starts from whatever ScaleX holds when
                        // the state begins.
                        temp12_1.Value = 4.0D;
                        // On a later run, the ??= returns the existing delegate. That delegate
                        // then stores the newest frame in __that._component_13, replacing the
                        // previous one.
                        SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler14 scaleKeyFrameHandler = ns ??= new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler14((SplineDoubleKeyFrame keyFrame) =>
                        {
                            global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated((DependencyObject)keyFrame, __settings);
                            __that._component_13 = keyFrame;
                            // Attaches the template's name scope to the frame before its resource
                            // is applied.
                            NameScope.SetNameScope((DependencyObject)__that._component_13, (INameScope)mf.__nameScope);
                            // KeyTime is not set in code; it comes from the resource
                            // "SegmentedItemScaleAnimationDuration". Changing that resource
                            // changes how long the pill takes to scale.
                            global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((DependencyObject)keyFrame, DoubleKeyFrame.KeyTimeProperty, (object)"SegmentedItemScaleAnimationDuration", true, false, (object)global::GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
                        });
                        // The frame is configured by its handler through XamlApply and wrapped by
                        // __PreserveProperties before it joins the animation's frame list. The
                        // frame must be in the list before the animation itself is added to the
                        // storyboard.
                        localDoubleAnimationUsingKeyFrames.KeyFrames.Add((DoubleKeyFrame)global::GlobalStaticResources.__PreserveProperties<SplineDoubleKeyFrame>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(temp12_1, scaleKeyFrameHandler)));
                        SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler15 scaleAnimationHandler = nt ??= new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler15((DoubleAnimationUsingKeyFrames animation) =>
                        {
                            global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated((DependencyObject)animation, __settings);
                            Storyboard.SetTargetName((Timeline)animation, "PART_Pill");
                            // SetTarget hands the animation the pill object directly, while
                            // SetTargetName still records "PART_Pill". Both must refer to the same
                            // element.
                            Storyboard.SetTarget((Timeline)animation, mf._PART_PillSubject);
                            // This path runs through RenderTransform into
                            // CompositeTransform.ScaleX. It resolves only when PART_Pill's
                            // RenderTransform is a CompositeTransform.
                            Storyboard.SetTargetProperty((Timeline)animation, "(Microsoft.UI.Xaml:UIElement.RenderTransform).(Microsoft.UI.Xaml.Media:CompositeTransform.ScaleX)");
                        });
                        // The scale animation becomes the storyboard's first child; the remaining
                        // children follow in the order of the blocks below.
                        storyboard.Children.Add((Timeline)global::GlobalStaticResources.__PreserveProperties<DoubleAnimationUsingKeyFrames>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(localDoubleAnimationUsingKeyFrames, scaleAnimationHandler)));

                        // Opacity of the selection pill
                        DoubleAnimationUsingKeyFrames localDoubleAnimationUsingKeyFrames2 = new DoubleAnimationUsingKeyFrames();
                        SplineDoubleKeyFrame temp12_2 = new SplineDoubleKeyFrame { KeySpline = (KeySpline)"0,0,0,1" };
                        // Opacity ends at 1.0, fully opaque, using the same spline shape as the
                        // scale frame.
                        temp12_2.Value = 1.0D;
                        SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler14 opacityKeyFrameHandler = nu ??= new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler14((SplineDoubleKeyFrame keyFrame) =>
                        {
                            global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated((DependencyObject)keyFrame, __settings);
                            // Keeps the opacity frame in its own field, separate from the scale
                            // frame stored in _component_13.
                            __that._component_14 = keyFrame;
                            NameScope.SetNameScope((DependencyObject)__that._component_14, (INameScope)mf.__nameScope);
                            // Uses the same "SegmentedItemScaleAnimationDuration" key as the scale
                            // frame, so the fade and the scale finish together.
                            global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((DependencyObject)keyFrame, DoubleKeyFrame.KeyTimeProperty, (object)"SegmentedItemScaleAnimationDuration", true, false, (object)global::GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
                        });
                        localDoubleAnimationUsingKeyFrames2.KeyFrames.Add((DoubleKeyFrame)global::GlobalStaticResources.__PreserveProperties<SplineDoubleKeyFrame>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(temp12_2, opacityKeyFrameHandler)));
                        SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler15 opacityAnimationHandler = nv ??= new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler15((DoubleAnimationUsingKeyFrames animation) =>
                        {
                            global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated((DependencyObject)animation, __settings);
                            Storyboard.SetTargetName((Timeline)animation, "PART_Pill");
                            Storyboard.SetTarget((Timeline)animation, mf._PART_PillSubject);
                            // Plain "Opacity" is a direct property of the pill, so unlike the
                            // ScaleX path it does not depend on the shape of the RenderTransform.
                            Storyboard.SetTargetProperty((Timeline)animation, "Opacity");
                        });
                        // The opacity animation is the second child, after the scale animation.
                        storyboard.Children.Add((Timeline)global::GlobalStaticResources.__PreserveProperties<DoubleAnimationUsingKeyFrames>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(localDoubleAnimationUsingKeyFrames2, opacityAnimationHandler)));

                        // Background of the root
                        ObjectAnimationUsingKeyFrames localObjectAnimationUsingKeyFrames = new ObjectAnimationUsingKeyFrames();
                        DiscreteObjectKeyFrame temp12_3 = new DiscreteObjectKeyFrame();
                        // A discrete frame at zero ticks applies its value the moment the state is
                        // entered, with no interpolation. Object animations such as these brush
                        // swaps step from one value to the next; they cannot blend.
                        temp12_3.KeyTime = (KeyTime)TimeSpan.FromTicks(0L);
                        // This handler type takes a DiscreteObjectKeyFrame, unlike the spline
                        // handlers above, and is used for all three object animations.
                        SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 backgroundKeyFrameHandler = nw ??= new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12((DiscreteObjectKeyFrame keyFrame) =>
                        {
                            global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated((DependencyObject)keyFrame, __settings);
                            __that._component_15 = keyFrame;
                            NameScope.SetNameScope((DependencyObject)__that._component_15, (INameScope)mf.__nameScope);
                            // The root background takes the brush found under
                            // "PivotItemBackgroundSelected", the selected background key rather
                            // than a pointer-over key.
                            global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((DependencyObject)keyFrame, ObjectKeyFrame.ValueProperty, (object)"PivotItemBackgroundSelected", true, false, (object)global::GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
                        });
                        localObjectAnimationUsingKeyFrames.KeyFrames.Add((ObjectKeyFrame)global::GlobalStaticResources.__PreserveProperties<DiscreteObjectKeyFrame>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(temp12_3, backgroundKeyFrameHandler)));
                        SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 backgroundAnimationHandler = nx ??= new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13((ObjectAnimationUsingKeyFrames animation) =>
                        {
                            global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated((DependencyObject)animation, __settings);
                            Storyboard.SetTargetName((Timeline)animation, "PART_Root");
                            Storyboard.SetTarget((Timeline)animation, mf._PART_RootSubject);
                            // "Background" is set on the PART_Root element referenced through
                            // SetTarget, not on the pill.
                            Storyboard.SetTargetProperty((Timeline)animation, "Background");
                        });
                        // The background animation is the third child.
                        storyboard.Children.Add((Timeline)global::GlobalStaticResources.__PreserveProperties<ObjectAnimationUsingKeyFrames>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(localObjectAnimationUsingKeyFrames, backgroundAnimationHandler)));

                        // Foreground of the content
                        ObjectAnimationUsingKeyFrames localObjectAnimationUsingKeyFrames2 = new ObjectAnimationUsingKeyFrames();
                        DiscreteObjectKeyFrame temp12_4 = new DiscreteObjectKeyFrame();
                        temp12_4.KeyTime = (KeyTime)TimeSpan.FromTicks(0L);
                        SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 contentKeyFrameHandler = ny ??= new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12((DiscreteObjectKeyFrame keyFrame) =>
                        {
                            global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated((DependencyObject)keyFrame, __settings);
                            __that._component_16 = keyFrame;
                            NameScope.SetNameScope((DependencyObject)__that._component_16, (INameScope)mf.__nameScope);
                            // The content foreground uses "PivotItemForegroundPointerOver", and
                            // the icon block below uses the same key, so text and icon get one
                            // brush in this state.
                            global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((DependencyObject)keyFrame, ObjectKeyFrame.ValueProperty, (object)"PivotItemForegroundPointerOver", true, false, (object)global::GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
                        });
                        localObjectAnimationUsingKeyFrames2.KeyFrames.Add((ObjectKeyFrame)global::GlobalStaticResources.__PreserveProperties<DiscreteObjectKeyFrame>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(temp12_4, contentKeyFrameHandler)));
                        SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 contentAnimationHandler = nz ??= new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13((ObjectAnimationUsingKeyFrames animation) =>
                        {
                            global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated((DependencyObject)animation, __settings);
                            Storyboard.SetTargetName((Timeline)animation, "PART_ContentPresenter");
                            Storyboard.SetTarget((Timeline)animation, mf._PART_ContentPresenterSubject);
                            // Sets Foreground on PART_ContentPresenter. The pill and root
                            // animations above do not touch the text colour.
                            Storyboard.SetTargetProperty((Timeline)animation, "Foreground");
                        });
                        // The content foreground animation is the fourth child.
                        storyboard.Children.Add((Timeline)global::GlobalStaticResources.__PreserveProperties<ObjectAnimationUsingKeyFrames>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(localObjectAnimationUsingKeyFrames2, contentAnimationHandler)));

                        // Foreground of the icon
                        ObjectAnimationUsingKeyFrames localObjectAnimationUsingKeyFrames3 = new ObjectAnimationUsingKeyFrames();
                        DiscreteObjectKeyFrame temp12_5 = new DiscreteObjectKeyFrame();
                        temp12_5.KeyTime = (KeyTime)TimeSpan.FromTicks(0L);
                        SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 iconKeyFrameHandler = oa ??= new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12((DiscreteObjectKeyFrame keyFrame) =>
                        {
                            global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated((DependencyObject)keyFrame, __settings);
                            // The icon frame goes into _component_17, the last of the five
                            // component fields written by this method's handlers.
                            __that._component_17 = keyFrame;
                            NameScope.SetNameScope((DependencyObject)__that._component_17, (INameScope)mf.__nameScope);
                            global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((DependencyObject)keyFrame, ObjectKeyFrame.ValueProperty, (object)"PivotItemForegroundPointerOver", true, false, (object)global::GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
                        });
                        localObjectAnimationUsingKeyFrames3.KeyFrames.Add((ObjectKeyFrame)global::GlobalStaticResources.__PreserveProperties<DiscreteObjectKeyFrame>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(temp12_5, iconKeyFrameHandler)));
                        SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 iconAnimationHandler = ob ??= new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13((ObjectAnimationUsingKeyFrames animation) =>
                        {
                            global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated((DependencyObject)animation, __settings);
                            // Targets PART_IconPresenter, a separate element from the content
                            // presenter, so the icon needs its own animation even though it shares
                            // the brush key.
                            Storyboard.SetTargetName((Timeline)animation, "PART_IconPresenter");
                            Storyboard.SetTarget((Timeline)animation, mf._PART_IconPresenterSubject);
                            Storyboard.SetTargetProperty((Timeline)animation, "Foreground");
                        });
                        // The icon animation is the fifth and last child.
                        storyboard.Children.Add((Timeline)global::GlobalStaticResources.__PreserveProperties<ObjectAnimationUsingKeyFrames>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(localObjectAnimationUsingKeyFrames3, iconAnimationHandler)));

                        // The storyboard is attached only after all five children are in place, so
                        // the state is never handed a partly filled storyboard.
                        pointerOverSelected.Storyboard = global::GlobalStaticResources.__PreserveProperties<Storyboard>(storyboard);
                    }));
                }
            }
        }
    }
}
