/*
 * Builds the nested item templates and event wiring for the users maintenance control, plus a
 * helper that loads the permission list. One template renders each permission group as an expanded
 * Expander whose header shows the group's Category and whose body is an ItemsControl over its
 * Permissions. A second template renders each permission in that list as a read-only CheckBox
 * showing its display name and whether it is effective. The handler classes hold only a weak
 * reference to the control and forward UI events to its methods. UsersControl_Bindings refreshes
 * resource bindings on the control's seventeen component fields when asked.
 */
#pragma warning disable CS0105 // Using directive appeared previously in this namespace
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml;
using System.Linq;
using Uno.Extensions.Reactive;
using Galtaro.Shell.Presentation.Maintenance.Security.Users;
#pragma warning restore CS0105 // Using directive appeared previously in this namespace

#pragma warning disable 1591

namespace Galtaro.Shell.Presentation.Maintenance.Security.Users;

public sealed partial class UsersControl : global::Microsoft.UI.Xaml.Controls.UserControl, global::Galtaro.Shell.Services.CustomControl.IClosableControl
{
	private partial class __UsersControl_531b5d456cf5011b53ae0bd8d8721732
	{
		public partial class __UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ1_ScrVieΞ0_GriΞ0_StaPanΞ7_StaPanΞ2_IteCon_IteTemΞ0_DatTem
		{
			/// <summary>
			/// Each instance of this template class owns its own NameScope, so names resolved
			/// inside one materialized item do not collide with another item's or the outer
			/// control's.
			/// </summary>
			private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
		}

		/// <summary>
		/// Template for one permission group. Build constructs the Expander and its inner
		/// ItemsControl, and points that list at the row template below. Each element is created
		/// with IsParsing = true and finished with CreationComplete in its apply handler, so
		/// property setting happens between those two steps.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
		public class __UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ1_ScrVieΞ0_GriΞ1_StaPanΞ1_IteCon_IteTemΞ0_DatTem
		{
			/// <summary>
			/// Base address of the application package this markup belongs to.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_prefix_UsersControl_531b5d456cf5011b53ae0bd8d8721732 = "ms-appx:///Galtaro.Shell/";
			/// <summary>
			/// Full address of the markup file; the same string is passed to SetBaseUri on each
			/// element built here, so relative resource paths resolve against this file.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_UsersControl_531b5d456cf5011b53ae0bd8d8721732 = "ms-appx:///Galtaro.Shell/Presentation/Maintenance/Security/Users/UsersControl.xaml";

			/// <summary>
			/// Resource owner passed to the most recent Build call; it is also handed to the nested
			/// DataTemplate so the row template resolves resources against the same owner.
			/// </summary>
			private object __ResourceOwner_1;
			/// <summary>
			/// Root element produced by the most recent Build call, and the value Build returns.
			/// </summary>
			private global::Microsoft.UI.Xaml.UIElement __rootInstance;

			/// <summary>
			/// Called each time the group template is materialized; __settings is accepted but not
			/// read in this body.
			/// </summary>
			public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1, global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
			{
				this.__ResourceOwner_1 = __ResourceOwner_1;
				// Inner elements are built first because they are arguments: the ItemsControl and
				// its apply handler run before the Expander's handler does. Thickness(0.0, 4.0)
				// means 0 left and right and 4 top and bottom. The ItemTemplate's factory is the
				// static Build_… method below, so each permission row is built by its own template
				// object.
				__rootInstance = global::Galtaro.Shell.Presentation.Maintenance.Security.Users.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Expander>(global::Galtaro.Shell.Presentation.Maintenance.Security.Users.UsersControl_531b5d456cf5011b53ae0bd8d8721732XamlApplyExtensions.UsersControl_531b5d456cf5011b53ae0bd8d8721732_XamlApply(new global::Microsoft.UI.Xaml.Controls.Expander(){IsParsing = true, IsExpanded = true, Margin = new global::Microsoft.UI.Xaml.Thickness(0.0, 4.0), Content = (object)global::Galtaro.Shell.Presentation.Maintenance.Security.Users.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.ItemsControl>(global::Galtaro.Shell.Presentation.Maintenance.Security.Users.UsersControl_531b5d456cf5011b53ae0bd8d8721732XamlApplyExtensions.UsersControl_531b5d456cf5011b53ae0bd8d8721732_XamlApply(new global::Microsoft.UI.Xaml.Controls.ItemsControl(){IsParsing = true, ItemTemplate = global::Galtaro.Shell.Presentation.Maintenance.Security.Users.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.DataTemplate>(new global::Microsoft.UI.Xaml.DataTemplate(__ResourceOwner_1, Build_UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ1_ScrVieΞ0_GriΞ1_StaPanΞ1_IteCon_IteTemΞ0_DatTemΞ0_ExpΞ0_IteCon_IteTemΞ0_DatTem))}, new global::Galtaro.Shell.Presentation.Maintenance.Security.Users.UsersControl_531b5d456cf5011b53ae0bd8d8721732XamlApplyExtensions.XamlApplyHandler18(__p1 => 
				{
				// The list takes its items from the Permissions property of whatever data context
				// the Expander receives, which is one group item from the outer list.
				__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ItemsControl.ItemsSourceProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path = "Permissions"});
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Maintenance/Security/Users/UsersControl.xaml");
				// Ends the parsing phase started by IsParsing = true in the initializer; this has
				// to come after the bindings and base address are set.
				__p1.CreationComplete();
				}
				)))}, new global::Galtaro.Shell.Presentation.Maintenance.Security.Users.UsersControl_531b5d456cf5011b53ae0bd8d8721732XamlApplyExtensions.XamlApplyHandler12(__p1 => 
				{
				// The group header text comes from the item's Category property.
				__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.Expander.HeaderProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path = "Category"});
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Maintenance/Security/Users/UsersControl.xaml");
				// Completes the Expander only after its content, header binding and base address
				// are in place.
				__p1.CreationComplete();
				}
				)));
				// Guard for a null result from the wrapping calls; in that case null is returned
				// unchanged.
				var instance = __rootInstance;
				if (instance != null)
				{
					// Only an element that has no name scope yet gets this template's scope; an
					// existing scope is left in place.
					if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(instance) == null)
					{
						global::Microsoft.UI.Xaml.NameScope.SetNameScope(instance, __nameScope);
						// Makes the built element the owner of the scope, so name lookups in this
						// scope are rooted at it.
						__nameScope.Owner = instance;
					}

					// Attaches a reference from the element to this builder, associating the
					// builder and its NameScope with the element it produced.
					global::Uno.UI.FrameworkElementHelper.AddObjectReference(instance, this);
				}
				return __rootInstance;
			}

			/// <summary>
			/// Factory handed to the DataTemplate above. Every materialization creates a fresh
			/// row-template object, so each permission row gets its own NameScope and its own
			/// __rootInstance.
			/// </summary>
			private static global::Microsoft.UI.Xaml.UIElement Build_UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ1_ScrVieΞ0_GriΞ1_StaPanΞ1_IteCon_IteTemΞ0_DatTemΞ0_ExpΞ0_IteCon_IteTemΞ0_DatTem(object __owner, global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
			{
				return new global::Galtaro.Shell.Presentation.Maintenance.Security.Users.UsersControl.__UsersControl_531b5d456cf5011b53ae0bd8d8721732.__UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ1_ScrVieΞ0_GriΞ1_StaPanΞ1_IteCon_IteTemΞ0_DatTemΞ0_ExpΞ0_IteCon_IteTemΞ0_DatTem().Build(__owner, __settings);
			}

			private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
		}

		/// <summary>
		/// Template for one permission row inside a group's list. Build creates a CheckBox whose
		/// text and checked state come from bindings. The box is display-only because hit testing
		/// is off.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
		public class __UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ1_ScrVieΞ0_GriΞ1_StaPanΞ1_IteCon_IteTemΞ0_DatTemΞ0_ExpΞ0_IteCon_IteTemΞ0_DatTem
		{
			/// <summary>
			/// Base address of the application package, matching the group template's value.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_prefix_UsersControl_531b5d456cf5011b53ae0bd8d8721732 = "ms-appx:///Galtaro.Shell/";
			/// <summary>
			/// Markup file address; Build below passes the same literal to SetBaseUri.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_UsersControl_531b5d456cf5011b53ae0bd8d8721732 = "ms-appx:///Galtaro.Shell/Presentation/Maintenance/Security/Users/UsersControl.xaml";

			/// <summary>
			/// Resource owner from the latest Build call.
			/// </summary>
			private object __ResourceOwner_1;
			/// <summary>
			/// The CheckBox built by the latest Build call.
			/// </summary>
			private global::Microsoft.UI.Xaml.UIElement __rootInstance;

			public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1, global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
			{
				this.__ResourceOwner_1 = __ResourceOwner_1;
				// IsHitTestVisible = false stops pointer input from reaching the box, so the user
				// cannot toggle it. The margin is 16 on the left, which indents rows under their
				// group header, with 2 above and below.
				__rootInstance = global::Galtaro.Shell.Presentation.Maintenance.Security.Users.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.CheckBox>(global::Galtaro.Shell.Presentation.Maintenance.Security.Users.UsersControl_531b5d456cf5011b53ae0bd8d8721732XamlApplyExtensions.UsersControl_531b5d456cf5011b53ae0bd8d8721732_XamlApply(new global::Microsoft.UI.Xaml.Controls.CheckBox(){IsParsing = true, IsHitTestVisible = false, Margin = new global::Microsoft.UI.Xaml.Thickness(16.0, 2.0, 0.0, 2.0)}, new global::Galtaro.Shell.Presentation.Maintenance.Security.Users.UsersControl_531b5d456cf5011b53ae0bd8d8721732XamlApplyExtensions.XamlApplyHandler24((__p1) => 
				{
				// The box's label is the nested Permission.DisplayName of the row's data item.
				__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ContentControl.ContentProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path = "Permission.DisplayName"});
				// Checked state mirrors IsEffective. A Binding with no Mode set is one-way, so
				// together with disabled hit testing the box only displays this value.
				__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path = "IsEffective"});
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Maintenance/Security/Users/UsersControl.xaml");
				__p1.CreationComplete();
				}
				)));
				// Same scope and reference wiring as the group template: a scope is attached only
				// if the element lacks one.
				var instance = __rootInstance;
				if (instance != null)
				{
					if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(instance) == null)
					{
						global::Microsoft.UI.Xaml.NameScope.SetNameScope(instance, __nameScope);
						__nameScope.Owner = instance;
					}

					// Links the CheckBox to this builder object.
					global::Uno.UI.FrameworkElementHelper.AddObjectReference(instance, this);
				}
				return __rootInstance;
			}

			private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
		}


		/// <summary>
		/// Event forwarder for the master pane's search TextBox. Each forwarder class stores a
		/// ManagedWeakReference to the control. Invoke reads Target and casts it to UsersControl.
		/// If the target is gone or is not a UsersControl, the ?. skips the call and the event is
		/// ignored.
		/// </summary>
		public class __UseConΞ0_GriΞ0_MasDetCon_MasConΞ0_GriΞ0_TexBox_TexCha_TextChanged_Handler
		{
			/// <summary>
			/// Weak link to the control that receives the event; this object never holds a strong
			/// reference to it.
			/// </summary>
			private global::Uno.UI.DataBinding.ManagedWeakReference _target;

			/// <summary>
			/// The caller supplies the weak reference; the constructor only stores it.
			/// </summary>
			public __UseConΞ0_GriΞ0_MasDetCon_MasConΞ0_GriΞ0_TexBox_TexCha_TextChanged_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
			{
				_target = target;
			}

			/// <summary>
			/// Forwards sender and event args unchanged to SearchBox_TextChanged.
			/// </summary>
			public void Invoke(object sender, global::Microsoft.UI.Xaml.Controls.TextChangedEventArgs e) => (_target.Target as UsersControl)?.SearchBox_TextChanged(sender, e);
		}

		/// <summary>
		/// Forwards the retry Button's Click to RetryButton_Click.
		/// </summary>
		public class __UseConΞ0_GriΞ0_MasDetCon_MasConΞ0_GriΞ1_StaPanΞ2_But_Cli_Click_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference _target;

			public __UseConΞ0_GriΞ0_MasDetCon_MasConΞ0_GriΞ1_StaPanΞ2_But_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
			{
				_target = target;
			}

			public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e) => (_target.Target as UsersControl)?.RetryButton_Click(sender, e);
		}

		/// <summary>
		/// Selection changes in the user ListView in the first Expander go to
		/// UserList_SelectionChanged.
		/// </summary>
		public class __UseConΞ0_GriΞ0_MasDetCon_MasConΞ0_GriΞ2_ScrVieΞ0_StaPanΞ0_ExpΞ0_LisVie_SelCha_SelectionChanged_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference _target;

			public __UseConΞ0_GriΞ0_MasDetCon_MasConΞ0_GriΞ2_ScrVieΞ0_StaPanΞ0_ExpΞ0_LisVie_SelCha_SelectionChanged_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
			{
				_target = target;
			}

			public void Invoke(object sender, global::Microsoft.UI.Xaml.Controls.SelectionChangedEventArgs e) => (_target.Target as UsersControl)?.UserList_SelectionChanged(sender, e);
		}

		/// <summary>
		/// The ListView in the second Expander forwards to the same UserList_SelectionChanged
		/// method, so one method handles selection in both lists and must tell them apart by
		/// sender.
		/// </summary>
		public class __UseConΞ0_GriΞ0_MasDetCon_MasConΞ0_GriΞ2_ScrVieΞ0_StaPanΞ1_ExpΞ0_LisVie_SelCha_SelectionChanged_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference _target;

			public __UseConΞ0_GriΞ0_MasDetCon_MasConΞ0_GriΞ2_ScrVieΞ0_StaPanΞ1_ExpΞ0_LisVie_SelCha_SelectionChanged_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
			{
				_target = target;
			}

			public void Invoke(object sender, global::Microsoft.UI.Xaml.Controls.SelectionChangedEventArgs e) => (_target.Target as UsersControl)?.UserList_SelectionChanged(sender, e);
		}

		/// <summary>
		/// Forwards the second Expander's Expanding event, with its typed sender and args, to
		/// ConsumerExpander_Expanding.
		/// </summary>
		public class __UseConΞ0_GriΞ0_MasDetCon_MasConΞ0_GriΞ2_ScrVieΞ0_StaPanΞ1_Exp_Exp_Expanding_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference _target;

			public __UseConΞ0_GriΞ0_MasDetCon_MasConΞ0_GriΞ2_ScrVieΞ0_StaPanΞ1_Exp_Exp_Expanding_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
			{
				_target = target;
			}

			public void Invoke(global::Microsoft.UI.Xaml.Controls.Expander sender, global::Microsoft.UI.Xaml.Controls.ExpanderExpandingEventArgs args) => (_target.Target as UsersControl)?.ConsumerExpander_Expanding(sender, args);
		}

		/// <summary>
		/// A Tapped event on the detail pane's Border is routed to AvatarBorder_Tapped.
		/// </summary>
		public class __UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ0_GriΞ0_Bor_Tap_Tapped_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference _target;

			public __UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ0_GriΞ0_Bor_Tap_Tapped_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
			{
				_target = target;
			}

			public void Invoke(object sender, global::Microsoft.UI.Xaml.Input.TappedRoutedEventArgs e) => (_target.Target as UsersControl)?.AvatarBorder_Tapped(sender, e);
		}

		/// <summary>
		/// Text edits in the detail pane's e-mail TextBox go to EmailBox_TextChanged.
		/// </summary>
		public class __UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ0_GriΞ1_StaPanΞ0_TexBox_TexCha_TextChanged_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference _target;

			public __UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ0_GriΞ1_StaPanΞ0_TexBox_TexCha_TextChanged_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
			{
				_target = target;
			}

			public void Invoke(object sender, global::Microsoft.UI.Xaml.Controls.TextChangedEventArgs e) => (_target.Target as UsersControl)?.EmailBox_TextChanged(sender, e);
		}

		/// <summary>
		/// The HyperlinkButton's Click goes to EntityLink_Click.
		/// </summary>
		public class __UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ0_GriΞ1_StaPanΞ1_HypBut_Cli_Click_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference _target;

			public __UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ0_GriΞ1_StaPanΞ1_HypBut_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
			{
				_target = target;
			}

			public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e) => (_target.Target as UsersControl)?.EntityLink_Click(sender, e);
		}

		/// <summary>
		/// A Button nested three StackPanels deep in the detail pane forwards its Click to
		/// SendPasswordLink_Click.
		/// </summary>
		public class __UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ0_GriΞ1_StaPanΞ2_StaPanΞ0_StaPanΞ0_But_Cli_Click_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference _target;

			public __UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ0_GriΞ1_StaPanΞ2_StaPanΞ0_StaPanΞ0_But_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
			{
				_target = target;
			}

			public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e) => (_target.Target as UsersControl)?.SendPasswordLink_Click(sender, e);
		}

		/// <summary>
		/// Typing in the AutoSuggestBox goes to AddTenantBox_TextChanged. Its args type carries the
		/// reason for the text change, which that method receives unchanged.
		/// </summary>
		public class __UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ0_GriΞ1_StaPanΞ3_StaPanΞ2_StaPanΞ0_AutSugBox_TexCha_TextChanged_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference _target;

			public __UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ0_GriΞ1_StaPanΞ3_StaPanΞ2_StaPanΞ0_AutSugBox_TexCha_TextChanged_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
			{
				_target = target;
			}

			public void Invoke(global::Microsoft.UI.Xaml.Controls.AutoSuggestBox sender, global::Microsoft.UI.Xaml.Controls.AutoSuggestBoxTextChangedEventArgs args) => (_target.Target as UsersControl)?.AddTenantBox_TextChanged(sender, args);
		}

		/// <summary>
		/// When the user picks an entry from the same AutoSuggestBox, the event goes to
		/// AddTenantBox_SuggestionChosen.
		/// </summary>
		public class __UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ0_GriΞ1_StaPanΞ3_StaPanΞ2_StaPanΞ0_AutSugBox_SugCho_SuggestionChosen_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference _target;

			public __UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ0_GriΞ1_StaPanΞ3_StaPanΞ2_StaPanΞ0_AutSugBox_SugCho_SuggestionChosen_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
			{
				_target = target;
			}

			public void Invoke(global::Microsoft.UI.Xaml.Controls.AutoSuggestBox sender, global::Microsoft.UI.Xaml.Controls.AutoSuggestBoxSuggestionChosenEventArgs args) => (_target.Target as UsersControl)?.AddTenantBox_SuggestionChosen(sender, args);
		}

		/// <summary>
		/// The Button next to that AutoSuggestBox forwards its Click to AddTenant_Click.
		/// </summary>
		public class __UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ0_GriΞ1_StaPanΞ3_StaPanΞ2_StaPanΞ1_But_Cli_Click_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference _target;

			public __UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ0_GriΞ1_StaPanΞ3_StaPanΞ2_StaPanΞ1_But_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
			{
				_target = target;
			}

			public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e) => (_target.Target as UsersControl)?.AddTenant_Click(sender, e);
		}

		/// <summary>
		/// The edit action bar's SaveRequested event, which carries plain EventArgs, is routed to
		/// OnSaveRequested.
		/// </summary>
		public class __UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ2_EdiActBar_SavReq_SaveRequested_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference _target;

			public __UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ2_EdiActBar_SavReq_SaveRequested_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
			{
				_target = target;
			}

			public void Invoke(object sender, global::System.EventArgs e) => (_target.Target as UsersControl)?.OnSaveRequested(sender, e);
		}

		/// <summary>
		/// The action bar's CancelRequested goes to OnCancelRequested.
		/// </summary>
		public class __UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ2_EdiActBar_CanReq_CancelRequested_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference _target;

			public __UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ2_EdiActBar_CanReq_CancelRequested_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
			{
				_target = target;
			}

			public void Invoke(object sender, global::System.EventArgs e) => (_target.Target as UsersControl)?.OnCancelRequested(sender, e);
		}

		/// <summary>
		/// The action bar's DeleteRequested goes to OnDeleteRequested.
		/// </summary>
		public class __UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ2_EdiActBar_DelReq_DeleteRequested_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference _target;

			public __UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ2_EdiActBar_DelReq_DeleteRequested_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
			{
				_target = target;
			}

			public void Invoke(object sender, global::System.EventArgs e) => (_target.Target as UsersControl)?.OnDeleteRequested(sender, e);
		}
	}
	/// <summary>
	/// Binding coordinator for the control, reached through IUsersControl_Bindings. Only
	/// UpdateResources does work here; the other interface members have empty bodies or only read
	/// Owner.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
	[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
	[global::System.Diagnostics.DebuggerNonUserCode]
	private class UsersControl_Bindings : global::Galtaro.Shell.Presentation.Maintenance.Security.Users.UsersControl.IUsersControl_Bindings
	{
		/// <summary>
		/// The control whose component fields UpdateResources refreshes; it is set once in the
		/// constructor.
		/// </summary>
		private global::Galtaro.Shell.Presentation.Maintenance.Security.Users.UsersControl Owner { get; set; }

		public UsersControl_Bindings(global::Galtaro.Shell.Presentation.Maintenance.Security.Users.UsersControl owner)
		{
			Owner = owner;
		}

		/// <summary>
		/// No deferred-load elements are tracked, so load notifications are accepted and ignored.
		/// </summary>
		void global::Galtaro.Shell.Presentation.Maintenance.Security.Users.UsersControl.IUsersControl_Bindings.NotifyXLoad(string name)
		{
		}

		/// <summary>
		/// No setup is required before Update or UpdateResources.
		/// </summary>
		void global::Galtaro.Shell.Presentation.Maintenance.Security.Users.UsersControl.IUsersControl_Bindings.Initialize()
		{
		}

		/// <summary>
		/// No per-element bindings are refreshed here.
		/// </summary>
		void global::Galtaro.Shell.Presentation.Maintenance.Security.Users.UsersControl.IUsersControl_Bindings.Update()
		{
			var owner = Owner;
		}

		void global::Galtaro.Shell.Presentation.Maintenance.Security.Users.UsersControl.IUsersControl_Bindings.UpdateResources()
		{
			var owner = Owner;
			#pragma warning disable 618
			global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_0);
			global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_1);
			global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_2);
			global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_3);
			global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_4);
			global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_5);
			global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_6);
			global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_7);
			global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_8);
			global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_9);
			global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_10);
			global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_11);
			global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_12);
			global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_13);
			global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_14);
			global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_15);
			global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_16);
			#pragma warning restore 618
		}

		/// <summary>
		/// Nothing is tracked, so stopping tracking has no effect.
		/// </summary>
		void global::Galtaro.Shell.Presentation.Maintenance.Security.Users.UsersControl.IUsersControl_Bindings.StopTracking()
		{
			var owner = Owner;
		}
	}
	/// <summary>
	/// Awaits the model's AllPermissions and returns the result as a new List, so the caller can
	/// change the list without touching the snapshot.
	/// </summary>
	private async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Security.PermissionDto>> GetPermissionsAsync()
	{
		var snapshot = await _model.AllPermissions;
		// ToList copies the elements in order; a null snapshot would make ToList throw
		// ArgumentNullException.
		return snapshot.ToList();
	}
}
