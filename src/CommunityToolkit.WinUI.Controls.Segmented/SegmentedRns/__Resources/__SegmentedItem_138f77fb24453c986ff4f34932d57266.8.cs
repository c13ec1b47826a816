/*
 * Wires named visual-state objects from the SegmentedItem control template into a shared name
 * scope and onto fields of __that, and attaches deferred storyboards to two of the selected
 * states. Each method takes an object its caller has already built and reports it to
 * MarkupHelper.OnTemplateMemberCreated with __settings. It then registers the object in
 * __nameScope under a fixed string, stores it on the matching field of __that, and sets the same
 * string as its x:Name. The PointerOverSelected and PressedSelected methods also hand
 * SetVisualStateLazy a builder. That builder creates a Storyboard of three zero-time discrete
 * animations, which set PART_Root's Background and the Foreground of PART_ContentPresenter and
 * PART_IconPresenter from theme resources.
 */
using System;
using Uno;
using Uno.Foundation.Logging;
using Uno.Extensions;
using Uno.UI.Extensions;
using Uno.UI.Converters;
using Uno.UI.DataBinding;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml;
using Uno.UI;
using System.Runtime.CompilerServices;

#pragma warning disable CS0414 // Suppress 'Field is assigned but its value is never used' warnings
#pragma warning disable CS0169 // Suppress 'Field is never used' warnings
#pragma warning disable CS0105 // Suppress 'Using directive appeared previously in this namespace' warnings

namespace CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources
{
    internal partial class __SegmentedItem_138f77fb24453c986ff4f34932d57266
    {
        public partial class __ResDicΞ9_Sty_SetΞ3_Set_ValΞ0_ConTem 
        {

            /// <summary>
            /// Handles the CommonStates group object. Every method here uses the same four steps,
            /// so renaming one means changing the RegisterName string, the field on __that and the
            /// SetXName string together.
            /// </summary>
            void ApplyVisualStateGroup0x1(global::Microsoft.UI.Xaml.VisualStateGroup __p1)
            {
                // Runs first in each method, before the object is named or stored. The same call
                // with the same __settings is made for every group, state, animation and key frame
                // built in this file.
                global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
                // Lets lookups by the string "CommonStates" within this template's name scope find
                // this group.
                this.__nameScope.RegisterName("CommonStates", __p1);
                // Keeps a typed reference on __that, so code holding __that can reach the group
                // without a name lookup.
                __that.CommonStates = __p1;
                // Writes the name onto the object itself, separate from the scope registration
                // above. Both use the identical string, and they should stay in step.
                global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "CommonStates");
            }
            /// <summary>
            /// Applies the same four-step pattern to the VisualState named Enabled. Unlike the two
            /// selected states below, this method attaches no storyboard.
            /// </summary>
            void ApplyVisualStateGroup0xb(global::Microsoft.UI.Xaml.VisualState __p1)
            {
                global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
                this.__nameScope.RegisterName("Enabled", __p1);
                __that.Enabled = __p1;
                global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "Enabled");
            }
            /// <summary>
            /// Names the PointerOverSelected state and attaches a storyboard builder. This method
            /// never assigns Storyboard directly; that assignment happens only inside the lambda
            /// given to SetVisualStateLazy.
            /// </summary>
            void IsVisualStateGroup0x1(global::Microsoft.UI.Xaml.VisualState __p1)
            {
                global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
                this.__nameScope.RegisterName("PointerOverSelected", __p1);
                __that.PointerOverSelected = __p1;
                global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "PointerOverSelected");
                // The lambda is passed to SetVisualStateLazy instead of being run here. The
                // Storyboard, its animations and their resource lookups are only created when the
                // lambda is invoked. It captures __p1 and this, so the subject members are read at
                // that later time, not when this method runs.
                global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(__p1, () =>
                {
                    // Assigns a new Storyboard to __p1 each time the builder runs. Every object in
                    // the tree is passed through __PreserveProperties, and its return value is
                    // what gets used as the child.
                    __p1.Storyboard = GlobalStaticResources.__PreserveProperties(
                        new global::Microsoft.UI.Xaml.Media.Animation.Storyboard
                        {
                            // Holds three animations, one per template part: PART_Root Background,
                            // then PART_ContentPresenter Foreground, then PART_IconPresenter
                            // Foreground. All their key frames sit at time zero, so the three
                            // changes take effect together when the storyboard begins.
                            Children =
                            {
                                GlobalStaticResources.__PreserveProperties(
                                    new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames
                                    {
                                        // Each animation has a single key frame, so there are no
                                        // intermediate values and the target property jumps
                                        // straight to the resolved resource.
                                        KeyFrames =
                                        {
                                            GlobalStaticResources.__PreserveProperties(
                                                new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame
                                                {
                                                    // A KeyTime of 0 ticks places the frame at the very
                                                    // start of the storyboard. The Background therefore
                                                    // switches the moment the state begins, with no
                                                    // delay.
                                                    KeyTime = global::System.TimeSpan.FromTicks(0),
                                                }
                                                .SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply((global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame up_ctrl) =>
                                                {
                                                    // The object initializer has already set KeyTime by
                                                    // the time this key frame reaches XamlApply, so the
                                                    // steps here only add naming, storage and the
                                                    // resource value.
                                                    global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(up_ctrl, __settings);
                                                    // Stores this key frame on __that as _component_10.
                                                    // Each of the six key frames in this file gets its
                                                    // own field, numbered from _component_10 to
                                                    // _component_15 in the order they are written.
                                                    __that._component_10 = up_ctrl;
                                                    // Gives the key frame the same __nameScope the
                                                    // states were registered in.
                                                    global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_10, this.__nameScope);
                                                    // Resolves the resource key below into the frame's
                                                    // Value as a ThemeResource reference, with hot
                                                    // reload off, using the parse context of this
                                                    // dictionary's singleton. The key is a plain string,
                                                    // so the C# compiler does not check that it exists.
                                                    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(up_ctrl, Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame.ValueProperty, 
                                                        "ButtonItemBackgroundSelectedPointerOver",
                                                        isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
                                                }))
                                        }
                                    }
                                    .SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply((global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames animation) =>
                                    {
                                        // Each animation is reported to MarkupHelper, then given
                                        // its target name, target object and target property.
                                        global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(animation, __settings);
                                        // Records the target by name here, and by direct reference
                                        // on the next line through _PART_RootSubject, whose value
                                        // is read when this lambda runs.
                                        global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(animation, "PART_Root");
                                        global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(animation, this._PART_RootSubject);
                                        // The frame's Value replaces Background on PART_Root, so
                                        // the resolved resource must be a value that this property
                                        // accepts, such as a brush.
                                        global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(animation, "Background");
                                    })),
                                GlobalStaticResources.__PreserveProperties(
                                    new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames
                                    {
                                        KeyFrames =
                                        {
                                            GlobalStaticResources.__PreserveProperties(
                                                new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame
                                                {
                                                    KeyTime = global::System.TimeSpan.FromTicks(0),
                                                }
                                                .SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply((global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame up_ctrl) =>
                                                {
                                                    // Same reporting step as the first key frame; this
                                                    // frame feeds the content presenter's foreground.
                                                    global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(up_ctrl, __settings);
                                                    // _component_11 holds the foreground frame for the
                                                    // content presenter in the pointer-over state.
                                                    __that._component_11 = up_ctrl;
                                                    global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_11, this.__nameScope);
                                                    // ButtonItemForegroundSelectedPointerOver is also
                                                    // used by the third animation. Text and icon
                                                    // therefore get their foreground from the same
                                                    // resource key in this state.
                                                    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(up_ctrl, Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame.ValueProperty, 
                                                        "ButtonItemForegroundSelectedPointerOver",
                                                        isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
                                                }))
                                        }
                                    }
                                    .SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply((global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames animation) =>
                                    {
                                        global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(animation, __settings);
                                        // Targets the content presenter by name, with the direct
                                        // reference on the next line.
                                        global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(animation, "PART_ContentPresenter");
                                        global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(animation, this._PART_ContentPresenterSubject);
                                        // Foreground here is the content presenter's own property,
                                        // distinct from PART_Root's Background changed by the
                                        // first animation.
                                        global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(animation, "Foreground");
                                    })),
                                GlobalStaticResources.__PreserveProperties(
                                    new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames
                                    {
                                        KeyFrames =
                                        {
                                            GlobalStaticResources.__PreserveProperties(
                                                new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame
                                                {
                                                    KeyTime = global::System.TimeSpan.FromTicks(0),
                                                }
                                                .SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply((global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame up_ctrl) =>
                                                {
                                                    // Third key frame in this storyboard; it is built
                                                    // and configured the same way as the two above.
                                                    global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(up_ctrl, __settings);
                                                    // _component_12 holds the icon foreground frame.
                                                    __that._component_12 = up_ctrl;
                                                    global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_12, this.__nameScope);
                                                    // Uses the same key as the content presenter frame,
                                                    // but the lookup is made again and the result goes
                                                    // into this separate key frame.
                                                    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(up_ctrl, Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame.ValueProperty, 
                                                        "ButtonItemForegroundSelectedPointerOver",
                                                        isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
                                                }))
                                        }
                                    }
                                    .SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply((global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames animation) =>
                                    {
                                        global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(animation, __settings);
                                        global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(animation, "PART_IconPresenter");
                                        // Targets the icon presenter through its own subject
                                        // member, read when the builder runs.
                                        global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(animation, this._PART_IconPresenterSubject);
                                        // The icon's Foreground takes the resolved value, matching
                                        // the content presenter's text.
                                        global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(animation, "Foreground");
                                    }))
                            }
                        });
                });
            }
            /// <summary>
            /// Mirrors the PointerOverSelected method: the state name is PressedSelected, the
            /// resource keys end in Pressed, and the three animations keep the same targets and
            /// order.
            /// </summary>
            void IsVisualStateGroup0x19(global::Microsoft.UI.Xaml.VisualState __p1)
            {
                global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
                // Registers PressedSelected in the same __nameScope as the other states, under its
                // own distinct string.
                this.__nameScope.RegisterName("PressedSelected", __p1);
                __that.PressedSelected = __p1;
                global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "PressedSelected");
                // Also deferred. Defining this state creates no storyboard until
                // SetVisualStateLazy invokes the lambda.
                global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(__p1, () =>
                {
                    // Each run of the builder assigns a fresh Storyboard to the PressedSelected
                    // state.
                    __p1.Storyboard = GlobalStaticResources.__PreserveProperties(
                        new global::Microsoft.UI.Xaml.Media.Animation.Storyboard
                        {
                            Children =
                            {
                                GlobalStaticResources.__PreserveProperties(
                                    new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames
                                    {
                                        KeyFrames =
                                        {
                                            GlobalStaticResources.__PreserveProperties(
                                                new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame
                                                {
                                                    // Also a zero-time frame, so the pressed colours are
                                                    // applied immediately rather than animated in.
                                                    KeyTime = global::System.TimeSpan.FromTicks(0),
                                                }
                                                .SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply((global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame up_ctrl) =>
                                                {
                                                    global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(up_ctrl, __settings);
                                                    // _component_13 through _component_15 continue the
                                                    // numbering from the pointer-over state, one field
                                                    // per key frame.
                                                    __that._component_13 = up_ctrl;
                                                    global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_13, this.__nameScope);
                                                    // ButtonItemBackgroundSelectedPressed supplies
                                                    // PART_Root's Background while the item is pressed
                                                    // and selected.
                                                    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(up_ctrl, Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame.ValueProperty, 
                                                        "ButtonItemBackgroundSelectedPressed",
                                                        isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
                                                }))
                                        }
                                    }
                                    .SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply((global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames animation) =>
                                    {
                                        global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(animation, __settings);
                                        global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(animation, "PART_Root");
                                        global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(animation, this._PART_RootSubject);
                                        // Same target part and property as the pointer-over
                                        // background animation; only the resource key differs.
                                        global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(animation, "Background");
                                    })),
                                GlobalStaticResources.__PreserveProperties(
                                    new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames
                                    {
                                        KeyFrames =
                                        {
                                            GlobalStaticResources.__PreserveProperties(
                                                new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame
                                                {
                                                    KeyTime = global::System.TimeSpan.FromTicks(0),
                                                }
                                                .SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply((global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame up_ctrl) =>
                                                {
                                                    global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(up_ctrl, __settings);
                                                    __that._component_14 = up_ctrl;
                                                    global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_14, this.__nameScope);
                                                    // ButtonItemForegroundSelectedPressed is shared with
                                                    // the icon animation below, as in the pointer-over
                                                    // state.
                                                    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(up_ctrl, Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame.ValueProperty, 
                                                        "ButtonItemForegroundSelectedPressed",
                                                        isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
                                                }))
                                        }
                                    }
                                    .SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply((global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames animation) =>
                                    {
                                        global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(animation, __settings);
                                        global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(animation, "PART_ContentPresenter");
                                        global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(animation, this._PART_ContentPresenterSubject);
                                        // The content presenter's Foreground receives the pressed
                                        // foreground value.
                                        global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(animation, "Foreground");
                                    })),
                                GlobalStaticResources.__PreserveProperties(
                                    new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames
                                    {
                                        KeyFrames =
                                        {
                                            GlobalStaticResources.__PreserveProperties(
                                                new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame
                                                {
                                                    KeyTime = global::System.TimeSpan.FromTicks(0),
                                                }
                                                .SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply((global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame up_ctrl) =>
                                                {
                                                    global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(up_ctrl, __settings);
                                                    // _component_15 is the last key frame field assigned
                                                    // in this file.
                                                    __that._component_15 = up_ctrl;
                                                    global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_15, this.__nameScope);
                                                    // The same pressed foreground key is resolved again
                                                    // into its own frame for the icon presenter.
                                                    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(up_ctrl, Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame.ValueProperty, 
                                                        "ButtonItemForegroundSelectedPressed",
                                                        isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
                                                }))
                                        }
                                    }
                                    .SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply((global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames animation) =>
                                    {
                                        global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(animation, __settings);
                                        global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(animation, "PART_IconPresenter");
                                        global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(animation, this._PART_IconPresenterSubject);
                                        // The icon presenter's Foreground completes the three
                                        // changes made by the PressedSelected storyboard.
                                        global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(animation, "Foreground");
                                    }))
                            }
                        });
                });
            }
        }

    }
}
