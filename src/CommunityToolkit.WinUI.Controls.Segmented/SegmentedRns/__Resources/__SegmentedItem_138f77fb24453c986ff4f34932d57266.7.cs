/*
 * Builds the visual states of a segmented item's control template. Each setup method registers its
 * state or group under a fixed name in the shared __nameScope, keeps it in the matching field and
 * sets its x:Name through MarkupHelper. IconOnly and ContentOnly hide one part through setters,
 * while PointerOver gets a storyboard that recolors the root, content and icon. These setters and
 * storyboards are built inside delegates handed to SetVisualStateLazy, not when the setup method
 * runs.
 */
namespace CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources
{
	using global::System;
	using global::Microsoft.UI.Xaml;
	using global::Microsoft.UI.Xaml.Data;
	using global::Microsoft.UI.Xaml.Media.Animation;
	using global::Uno.UI.Helpers;

	internal partial class __SegmentedItem_138f77fb24453c986ff4f34932d57266
	{
		public partial class __ResDicΞ9_Sty_SetΞ3_Set_ValΞ0_ConTem
		{
			internal void SetupIconOnlyState(VisualState state)
			{
				__nameScope.RegisterName("IconOnly", state);
				IconOnly = state;
				MarkupHelper.SetXName(state, "IconOnly");
				// Collapsing the content presenter leaves only the icon, and ColumnSpacing drops
				// to 0 so the holder adds no spacing beside the collapsed part.
				MarkupHelper.SetVisualStateLazy(state, () =>
				{
					state.Setters.Add(CreateSetter(_PART_ContentPresenterSubject, "Visibility", "Collapsed"));
					state.Setters.Add(CreateSetter(_ContentHolderSubject, "ColumnSpacing", "0"));
				});
			}

			internal void SetupContentOnlyState(VisualState state)
			{
				__nameScope.RegisterName("ContentOnly", state);
				ContentOnly = state;
				MarkupHelper.SetXName(state, "ContentOnly");
				// Mirror of IconOnly: the icon box is collapsed instead, with the same
				// ColumnSpacing reset.
				MarkupHelper.SetVisualStateLazy(state, () =>
				{
					state.Setters.Add(CreateSetter(_PART_IconBoxSubject, "Visibility", "Collapsed"));
					state.Setters.Add(CreateSetter(_ContentHolderSubject, "ColumnSpacing", "0"));
				});
			}

			/// <summary>
			/// Only registers and names the group; no setters or storyboard are attached to it
			/// here.
			/// </summary>
			internal void SetupIconPositionStates(VisualStateGroup group)
			{
				__nameScope.RegisterName("SegmentedIconPositionStates", group);
				SegmentedIconPositionStates = group;
				MarkupHelper.SetXName(group, "SegmentedIconPositionStates");
			}

			/// <summary>
			/// Normal carries no setters or storyboard, so moving to it clears what another state
			/// in its group had applied.
			/// </summary>
			internal void SetupNormalState(VisualState state)
			{
				__nameScope.RegisterName("Normal", state);
				Normal = state;
				MarkupHelper.SetXName(state, "Normal");
			}

			internal void SetupPointerOverState(VisualState state)
			{
				__nameScope.RegisterName("PointerOver", state);
				PointerOver = state;
				MarkupHelper.SetXName(state, "PointerOver");
				MarkupHelper.SetVisualStateLazy(state, () =>
				{
					var storyboard = new Storyboard();

					var rootBackground = CreateKeyFrame();
					_component_1 = rootBackground;
					// Each key frame is kept in its own field and given the template's name scope
					// before its theme resource is applied.
					NameScope.SetNameScope(_component_1, __nameScope);
					ApplyThemeResource(rootBackground, "ButtonItemBackgroundPointerOver");
					storyboard.Children.Add(CreateAnimation(rootBackground, "PART_Root", _PART_RootSubject, "Background"));

					var contentForeground = CreateKeyFrame();
					_component_2 = contentForeground;
					NameScope.SetNameScope(_component_2, __nameScope);
					ApplyThemeResource(contentForeground, "ButtonItemForegroundPointerOver");
					storyboard.Children.Add(CreateAnimation(contentForeground, "PART_ContentPresenter", _PART_ContentPresenterSubject, "Foreground"));

					var iconForeground = CreateKeyFrame();
					_component_3 = iconForeground;
					NameScope.SetNameScope(_component_3, __nameScope);
					// The icon uses the same foreground resource key as the content, so both
					// change to one color.
					ApplyThemeResource(iconForeground, "ButtonItemForegroundPointerOver");
					storyboard.Children.Add(CreateAnimation(iconForeground, "PART_IconPresenter", _PART_IconPresenterSubject, "Foreground"));

					state.Storyboard = storyboard;
				});
			}

			private static Setter CreateSetter(object target, string property, object value)
			{
				return new Setter
				{
					Target = new TargetPropertyPath(target, new PropertyPath(property)),
					Value = value,
				};
			}

			private static DiscreteObjectKeyFrame CreateKeyFrame()
			{
				// A discrete frame at time zero applies its value as soon as the storyboard
				// starts, with no interpolation.
				return new DiscreteObjectKeyFrame { KeyTime = KeyTime.FromTimeSpan(TimeSpan.Zero) };
			}

			private static void ApplyThemeResource(DiscreteObjectKeyFrame frame, string resourceKey)
			{
				// Binds the frame's Value as a theme resource, resolved through the parse context
				// of this item's resource dictionary.
				Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(frame, ObjectKeyFrame.ValueProperty, resourceKey, isThemeResourceExtension: true, isHotReloadSupported: false, context: global::CommunityToolkit.WinUI.Controls.GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
			}

			private static ObjectAnimationUsingKeyFrames CreateAnimation(DiscreteObjectKeyFrame frame, string targetName, ElementNameSubject target, string targetProperty)
			{
				var animation = new ObjectAnimationUsingKeyFrames();
				animation.KeyFrames.Add(frame);
				// The animation gets both the element name and the ElementNameSubject for that
				// element.
				Storyboard.SetTargetName(animation, targetName);
				Storyboard.SetTarget(animation, target);
				Storyboard.SetTargetProperty(animation, targetProperty);
				return animation;
			}
		}
	}
}
