/*
 * Part of an editor control for events that builds two small item templates for list views and
 * exposes the control's named markup elements as typed properties. Each template builder creates
 * one TextBlock, sets its layout, binding and style while parsing is flagged, then attaches a name
 * scope and returns it as the template root. The static Build_ methods create a new builder for
 * every materialization, so no builder state is shared between items. The element properties read
 * and write through holder objects, so each getter returns whatever instance the holder has at
 * that moment.
 */
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Uno;
using Uno.Diagnostics.Bindable;
using Uno.Extensions;
using Uno.Extensions.Specialized;
using Uno.Foundation.Logging;

#pragma warning disable 105
using System;
using System.IO;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using Uno.UI;
using Uno.UI.Xaml.Core;
using Uno.UI.Extensions;
using Microsoft.UI.Xaml.Media.Animation;
using Uno.UI.Xaml.Input;
using Windows.Foundation;
using Microsoft.UI.Xaml.Automation.Peers;
using Uno.UI.Xaml.Markup;
using Uno.UI.Xaml.Internal;
using Uno.UI.DataBinding;
using Galtaro.Shell.Presentation.Events;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Shell.Presentation.CustomFields;
using Galtaro.Shell.Services.CustomControl;
using Galtaro.Shell.Presentation.Orders;
using Microsoft.UI.Xaml.Controls;
using Uno.UI.Runtime;
using Windows.UI;
using Windows.UI.Text;
using Microsoft.UI.Xaml.Media.Animation;
using Windows.UI.Core;

namespace Galtaro.Shell.Presentation.Events
{
	public sealed partial class EventEditorControl : Microsoft.UI.Xaml.Controls.UserControl, Galtaro.Shell.Services.CustomControl.IClosableControl
	{
		/// <summary>
		/// Registers this control type with the routed-event proxy. The flag value 0 sets no bits,
		/// so no routed event is marked as implemented for this type.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		private static Uno.UI.Xaml.RoutedEventFlag __uno_ImplementedRoutedEvents = Uno.UI.Xaml.UIElementGeneratedProxy.RegisterImplementedRoutedEvents(typeof(global::Galtaro.Shell.Presentation.Events.EventEditorControl), (Uno.UI.Xaml.RoutedEventFlag)0L);
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
		private partial class __EventEditorControl_07062dba7b62f627229177ca7a1c6930
		{
			/// <summary>
			/// Root prefix of the package URI scheme for this assembly's content. The full markup
			/// path below extends this same prefix.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_prefix_EventEditorControl_07062dba7b62f627229177ca7a1c6930 = "ms-appx:///Galtaro.Shell/";
			/// <summary>
			/// Every element built here gets this as its base URI through SetBaseUri, so relative
			/// URIs on those elements resolve against the markup file's location.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_EventEditorControl_07062dba7b62f627229177ca7a1c6930 = "ms-appx:///Galtaro.Shell/Presentation/Events/EventEditorControl.xaml";
			/// <summary>
			/// The trimming suppressions cover reflection-based calls made during building.
			/// CreateNewOnMetadataUpdate makes a hot-reload edit produce a new type rather than
			/// patching this one, and the same holds for the second builder.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
			public class __UseConΞ0_GriΞ1_GriΞ1_ScrVieΞ0_StaPanΞ1_SecCarΞ0_StaPanΞ0_GriΞ0_StaPanΞ1_But_FlyΞ0_FlyΞ0_LisVie_GroStyΞ0_GroSty_HeaTemΞ0_DatTem
			{
				/// <summary>
				/// Keeps the owner object passed to Build, assigned once per builder at the start
				/// of Build.
				/// </summary>
				private global::System.Object __ResourceOwner_1;
				/// <summary>
				/// The constructor does no work. All setup happens in Build, so a builder is only
				/// useful after one Build call, and the static factories create a fresh builder for
				/// each call.
				/// </summary>
				public __UseConΞ0_GriΞ1_GriΞ1_ScrVieΞ0_StaPanΞ1_SecCarΞ0_StaPanΞ0_GriΞ0_StaPanΞ1_But_FlyΞ0_FlyΞ0_LisVie_GroStyΞ0_GroSty_HeaTemΞ0_DatTem()
				{
				}
				/// <summary>
				/// Each builder has its own name scope. Names inside one materialized item then
				/// stay separate from those in other items and in the hosting control.
				/// </summary>
				private Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
				/// <summary>
				/// Holds the built TextBlock so the Loading handler can reach it later, long after
				/// Build has returned.
				/// </summary>
				private Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(true);
				public Microsoft.UI.Xaml.Controls.TextBlock _component_0
				{
					// Casts whatever the holder contains. The cast yields null for an empty holder
					// and throws if the holder contains a different element type.
					get => (Microsoft.UI.Xaml.Controls.TextBlock)_component_0_Holder.Instance;
					set => _component_0_Holder.Instance = value;
				}
				/// <summary>
				/// Stays null until Build runs, then refers to the template root that Build
				/// returns.
				/// </summary>
				private Microsoft.UI.Xaml.UIElement __rootInstance = null;
				/// <summary>
				/// Builds the TextBlock root in a set order: construct it with parsing flagged,
				/// apply the binding and style, set the base URI, and end parsing. It then hooks
				/// load events and attaches a name scope, and returns the element to the template
				/// host.
				/// </summary>
				public Microsoft.UI.Xaml.UIElement Build(global::System.Object __ResourceOwner_1, Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
				{
					// The lambda below runs during XamlApply and stores the element on this
					// builder. It therefore captures the builder explicitly through this local.
					EventEditorControl.__EventEditorControl_07062dba7b62f627229177ca7a1c6930.__UseConΞ0_GriΞ1_GriΞ1_ScrVieΞ0_StaPanΞ1_SecCarΞ0_StaPanΞ0_GriΞ0_StaPanΞ1_But_FlyΞ0_FlyΞ0_LisVie_GroStyΞ0_GroSty_HeaTemΞ0_DatTem __that = this;
					this.__ResourceOwner_1 = __ResourceOwner_1;
					// XamlApply runs the setup lambda on the new TextBlock and returns the same
					// element. The margin 0,8,0,4 adds 8 above and 4 below the text, with no
					// horizontal margin.
					__rootInstance = global::Galtaro.Shell.GlobalStaticResources.__PreserveProperties(EventEditorControl_07062dba7b62f627229177ca7a1c6930XamlApplyExtensions.EventEditorControl_07062dba7b62f627229177ca7a1c6930_XamlApply(new Microsoft.UI.Xaml.Controls.TextBlock()
					{
						IsParsing = true,
						Margin = new global::Microsoft.UI.Xaml.Thickness(0.0, 8.0, 0.0, 4.0),
					}, (Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
					{
						// Storing the element here lets __UpdateBindingsAndResources refresh its
						// resource bindings each time the element loads.
						__that._component_0 = __p1;
						// Text follows the Key property of the element's data context. A data
						// context whose Key is "A" shows "A", and the text updates when Key
						// changes if the source raises change notifications.
						__p1.SetBinding(
							Microsoft.UI.Xaml.Controls.TextBlock.TextProperty,
							new global::Microsoft.UI.Xaml.Data.Binding() { Path = "Key" }
						);
						// The style is looked up by resource key as a static resource, not a theme
						// resource, and hot reload is off for it. The Loading handler re-resolves
						// it, so a resource that is only reachable once the element is in the tree
						// still applies.
						Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroListSectionHeaderTextStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::Galtaro.Shell.GlobalStaticResources.__ParseContext_);
						Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EventEditorControl_07062dba7b62f627229177ca7a1c6930);
						// Ends the parsing phase that began with IsParsing = true. It must come
						// after every property, binding and resource has been applied.
						__p1.CreationComplete();
					}));
					// TextBlock is a FrameworkElement, so this branch always runs for this root.
					// Only FrameworkElement exposes the Loading and Unloaded events hooked here.
					if (__rootInstance is global::Microsoft.UI.Xaml.FrameworkElement __fe)
					{
						// Fires on every load, including a reload after the element is unloaded
						// and reused. Each load therefore re-resolves resource bindings against
						// the element's current place in the tree.
						__fe.Loading += __UpdateBindingsAndResources;
						// The handler hooked here has an empty body, so unloading triggers no work
						// from this builder.
						__fe.Unloaded += __StopTracking;
					}
					if (__rootInstance is global::Microsoft.UI.Xaml.DependencyObject __do)
					{
						// The builder's scope is installed only when the root has none. An
						// existing scope is never replaced, and in that case this builder's scope
						// keeps no owner.
						if (Microsoft.UI.Xaml.NameScope.GetNameScope(__do) == null)
						{
							global::Microsoft.UI.Xaml.NameScope.SetNameScope(__do, __nameScope);
							__nameScope.Owner = __do;
						}
						// Links this builder to the root element it built, the same element whose
						// events now point at the builder's handlers.
						Uno.UI.FrameworkElementHelper.AddObjectReference(__do, this);
					}
					return __rootInstance;
				}
				/// <summary>
				/// Runs on Loading of the template root and refreshes resource-based values on the
				/// stored TextBlock, which carries the section header style lookup.
				/// </summary>
				private void __UpdateBindingsAndResources(Microsoft.UI.Xaml.FrameworkElement s, object e)
				{
					// Reads _component_0 through the holder. If the holder were empty, null would
					// reach this call.
					Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
				}
				private void __StopTracking(object s, Microsoft.UI.Xaml.RoutedEventArgs e)
				{
				}
			}
			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
			public class __UseConΞ0_GriΞ1_GriΞ1_ScrVieΞ0_StaPanΞ1_SecCarΞ0_StaPanΞ0_GriΞ0_StaPanΞ1_But_FlyΞ0_FlyΞ0_LisVie_IteTemΞ0_DatTem
			{
				/// <summary>
				/// Receives the owner argument from Build. This builder, like the first, uses it
				/// for nothing else shown.
				/// </summary>
				private global::System.Object __ResourceOwner_1;
				public __UseConΞ0_GriΞ1_GriΞ1_ScrVieΞ0_StaPanΞ1_SecCarΞ0_StaPanΞ0_GriΞ0_StaPanΞ1_But_FlyΞ0_FlyΞ0_LisVie_IteTemΞ0_DatTem()
				{
				}
				/// <summary>
				/// Separate name scope for each item built by this template, for the same isolation
				/// reason as in the first builder.
				/// </summary>
				private Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
				private Microsoft.UI.Xaml.UIElement __rootInstance = null;
				/// <summary>
				/// Same order of steps as the first builder, with two differences: no holder field
				/// and no Loading or Unloaded hooks. Its TextBlock uses no resource lookup that
				/// would need re-resolving on load.
				/// </summary>
				public Microsoft.UI.Xaml.UIElement Build(global::System.Object __ResourceOwner_1, Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
				{
					this.__ResourceOwner_1 = __ResourceOwner_1;
					// Padding 8,4,8,4 gives 8 on the left and right and 4 on the top and bottom.
					// That is 16 extra width and 8 extra height around the text.
					__rootInstance = global::Galtaro.Shell.GlobalStaticResources.__PreserveProperties(EventEditorControl_07062dba7b62f627229177ca7a1c6930XamlApplyExtensions.EventEditorControl_07062dba7b62f627229177ca7a1c6930_XamlApply(new Microsoft.UI.Xaml.Controls.TextBlock()
					{
						IsParsing = true,
						Padding = new global::Microsoft.UI.Xaml.Thickness(8.0, 4.0, 8.0, 4.0),
					}, (Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
					{
						// The path Type.Name first reads Type from the data context, then reads
						// Name from that object. Both steps are observed, so the text follows a
						// change to either Type or its Name.
						__p1.SetBinding(
							Microsoft.UI.Xaml.Controls.TextBlock.TextProperty,
							new global::Microsoft.UI.Xaml.Data.Binding() { Path = "Type.Name" }
						);
						// Sets the base URI while the element is still parsing, before
						// CreationComplete, matching the first builder.
						Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EventEditorControl_07062dba7b62f627229177ca7a1c6930);
						__p1.CreationComplete();
					}));
					// The name scope step is identical to the first builder: install the builder's
					// scope only when the root has none, then link the builder to the root.
					if (__rootInstance is global::Microsoft.UI.Xaml.DependencyObject __do)
					{
						if (Microsoft.UI.Xaml.NameScope.GetNameScope(__do) == null)
						{
							global::Microsoft.UI.Xaml.NameScope.SetNameScope(__do, __nameScope);
							__nameScope.Owner = __do;
						}
						Uno.UI.FrameworkElementHelper.AddObjectReference(__do, this);
					}
					return __rootInstance;
				}
			}
		}
		/// <summary>
		/// Factory with the signature a template build delegate takes: owner and materialization
		/// settings in, root element out. It calls the builder whose TextBlock is bound to Key and
		/// styled by resource.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		private static Microsoft.UI.Xaml.UIElement Build_UseConΞ0_GriΞ1_GriΞ1_ScrVieΞ0_StaPanΞ1_SecCarΞ0_StaPanΞ0_GriΞ0_StaPanΞ1_But_FlyΞ0_FlyΞ0_LisVie_GroStyΞ0_GroSty_HeaTemΞ0_DatTem(object __owner, Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
		{
			// Creates a new builder on every call, because one builder keeps one root, one holder
			// and one name scope.
			return new __EventEditorControl_07062dba7b62f627229177ca7a1c6930.__UseConΞ0_GriΞ1_GriΞ1_ScrVieΞ0_StaPanΞ1_SecCarΞ0_StaPanΞ0_GriΞ0_StaPanΞ1_But_FlyΞ0_FlyΞ0_LisVie_GroStyΞ0_GroSty_HeaTemΞ0_DatTem().Build(__owner, __settings);
		}
		/// <summary>
		/// Factory for the builder whose TextBlock is bound to Type.Name. Like the others, it
		/// creates a fresh builder on each call.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		private static Microsoft.UI.Xaml.UIElement Build_UseConΞ0_GriΞ1_GriΞ1_ScrVieΞ0_StaPanΞ1_SecCarΞ0_StaPanΞ0_GriΞ0_StaPanΞ1_But_FlyΞ0_FlyΞ0_LisVie_IteTemΞ0_DatTem(object __owner, Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
		{
			return new __EventEditorControl_07062dba7b62f627229177ca7a1c6930.__UseConΞ0_GriΞ1_GriΞ1_ScrVieΞ0_StaPanΞ1_SecCarΞ0_StaPanΞ0_GriΞ0_StaPanΞ1_But_FlyΞ0_FlyΞ0_LisVie_IteTemΞ0_DatTem().Build(__owner, __settings);
		}
		/// <summary>
		/// Factory for a third builder class named here. It follows the same pattern: a new
		/// instance, then Build with the caller's owner and settings.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		private static Microsoft.UI.Xaml.UIElement Build_UseConΞ0_GriΞ1_GriΞ1_ScrVieΞ0_StaPanΞ2_GriΞ1_SecCar_TabΞ0_SecCarTabΞ0_StaPanΞ1_IteCon_IteTemΞ0_DatTem(object __owner, Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
		{
			return new __EventEditorControl_07062dba7b62f627229177ca7a1c6930.__UseConΞ0_GriΞ1_GriΞ1_ScrVieΞ0_StaPanΞ2_GriΞ1_SecCar_TabΞ0_SecCarTabΞ0_StaPanΞ1_IteCon_IteTemΞ0_DatTem().Build(__owner, __settings);
		}
		/// <summary>
		/// Control-level counterpart of the builders' Loading handlers, with the same signature. It
		/// asks Bindings to re-resolve its resource values when the event it is attached to fires.
		/// </summary>
		private void __UpdateBindingsAndResources(Microsoft.UI.Xaml.FrameworkElement s, object e)
		{
			Bindings.UpdateResources();
		}
		/// <summary>
		/// Each named element below is stored in a subject object rather than a plain field. The
		/// getter casts the current ElementInstance, returning null when the subject is empty and
		/// throwing on a mismatched type.
		/// </summary>
		private global::Galtaro.Shell.Presentation.Shared.EditorActionBar ActionBarNarrow
		{
			// Assigning through the setter replaces the subject's instance, so later reads through
			// this property see the new element.
			get => (global::Galtaro.Shell.Presentation.Shared.EditorActionBar)_ActionBarNarrowSubject.ElementInstance;
			set => _ActionBarNarrowSubject.ElementInstance = value;
		}
		/// <summary>
		/// A second EditorActionBar of the same type as ActionBarNarrow. Code acting on an action
		/// bar must pick the property it means, since the two are distinct elements.
		/// </summary>
		private global::Galtaro.Shell.Presentation.Shared.EditorActionBar ActionBarWide
		{
			get => (global::Galtaro.Shell.Presentation.Shared.EditorActionBar)_ActionBarWideSubject.ElementInstance;
			set => _ActionBarWideSubject.ElementInstance = value;
		}
		private Microsoft.UI.Xaml.Controls.Button AddAdornmentButton
		{
			get => (Microsoft.UI.Xaml.Controls.Button)_AddAdornmentButtonSubject.ElementInstance;
			set => _AddAdornmentButtonSubject.ElementInstance = value;
		}
		private Microsoft.UI.Xaml.Controls.Button AddOrderButton
		{
			get => (Microsoft.UI.Xaml.Controls.Button)_AddOrderButtonSubject.ElementInstance;
			set => _AddOrderButtonSubject.ElementInstance = value;
		}
		private Microsoft.UI.Xaml.Controls.Button AddParticipantButton
		{
			get => (Microsoft.UI.Xaml.Controls.Button)_AddParticipantButtonSubject.ElementInstance;
			set => _AddParticipantButtonSubject.ElementInstance = value;
		}
		private global::Galtaro.Shell.Controls.SectionCard AdornmentsCard
		{
			get => (global::Galtaro.Shell.Controls.SectionCard)_AdornmentsCardSubject.ElementInstance;
			set => _AdornmentsCardSubject.ElementInstance = value;
		}
		private Microsoft.UI.Xaml.Controls.TextBlock AdornmentsEmpty
		{
			get => (Microsoft.UI.Xaml.Controls.TextBlock)_AdornmentsEmptySubject.ElementInstance;
			set => _AdornmentsEmptySubject.ElementInstance = value;
		}
		private Microsoft.UI.Xaml.Controls.StackPanel AdornmentsPanel
		{
			get => (Microsoft.UI.Xaml.Controls.StackPanel)_AdornmentsPanelSubject.ElementInstance;
			set => _AdornmentsPanelSubject.ElementInstance = value;
		}
		/// <summary>
		/// SelectorBar whose items include EventBladeItem and OrderBladeItem, both exposed below as
		/// separate properties.
		/// </summary>
		private Microsoft.UI.Xaml.Controls.SelectorBar BladeSelector
		{
			get => (Microsoft.UI.Xaml.Controls.SelectorBar)_BladeSelectorSubject.ElementInstance;
			set => _BladeSelectorSubject.ElementInstance = value;
		}
		private Microsoft.UI.Xaml.Controls.Button CloseEditorButton
		{
			get => (Microsoft.UI.Xaml.Controls.Button)_CloseEditorButtonSubject.ElementInstance;
			set => _CloseEditorButtonSubject.ElementInstance = value;
		}
		private global::Galtaro.Shell.Controls.SectionCard CustomFieldsCard
		{
			get => (global::Galtaro.Shell.Controls.SectionCard)_CustomFieldsCardSubject.ElementInstance;
			set => _CustomFieldsCardSubject.ElementInstance = value;
		}
		private Microsoft.UI.Xaml.Controls.Button EditNameButton
		{
			get => (Microsoft.UI.Xaml.Controls.Button)_EditNameButtonSubject.ElementInstance;
			set => _EditNameButtonSubject.ElementInstance = value;
		}
		/// <summary>
		/// StartField and EndField share this picker type. Each is its own element with its own
		/// subject, so a change to one never touches the other.
		/// </summary>
		private global::Galtaro.Shell.Controls.GaltaroDateTimePicker EndField
		{
			get => (global::Galtaro.Shell.Controls.GaltaroDateTimePicker)_EndFieldSubject.ElementInstance;
			set => _EndFieldSubject.ElementInstance = value;
		}
		private Microsoft.UI.Xaml.Controls.InfoBar ErrorBanner
		{
			get => (Microsoft.UI.Xaml.Controls.InfoBar)_ErrorBannerSubject.ElementInstance;
			set => _ErrorBannerSubject.ElementInstance = value;
		}
		private Microsoft.UI.Xaml.Controls.SelectorBarItem EventBladeItem
		{
			get => (Microsoft.UI.Xaml.Controls.SelectorBarItem)_EventBladeItemSubject.ElementInstance;
			set => _EventBladeItemSubject.ElementInstance = value;
		}
		private global::Galtaro.Shell.Presentation.CustomFields.CustomFieldsControl EventCustomFields
		{
			get => (global::Galtaro.Shell.Presentation.CustomFields.CustomFieldsControl)_EventCustomFieldsSubject.ElementInstance;
			set => _EventCustomFieldsSubject.ElementInstance = value;
		}
		private Microsoft.UI.Xaml.Controls.ScrollViewer EventPane
		{
			get => (Microsoft.UI.Xaml.Controls.ScrollViewer)_EventPaneSubject.ElementInstance;
			set => _EventPaneSubject.ElementInstance = value;
		}
		private Microsoft.UI.Xaml.Controls.ComboBox EventStatusCombo
		{
			get => (Microsoft.UI.Xaml.Controls.ComboBox)_EventStatusComboSubject.ElementInstance;
			set => _EventStatusComboSubject.ElementInstance = value;
		}
		private Microsoft.UI.Xaml.Controls.Button EventTypeButton
		{
			get => (Microsoft.UI.Xaml.Controls.Button)_EventTypeButtonSubject.ElementInstance;
			set => _EventTypeButtonSubject.ElementInstance = value;
		}
		private Microsoft.UI.Xaml.Controls.Flyout EventTypeFlyout
		{
			get => (Microsoft.UI.Xaml.Controls.Flyout)_EventTypeFlyoutSubject.ElementInstance;
			set => _EventTypeFlyoutSubject.ElementInstance = value;
		}
		private Microsoft.UI.Xaml.Controls.TextBlock EventTypeLabel
		{
			get => (Microsoft.UI.Xaml.Controls.TextBlock)_EventTypeLabelSubject.ElementInstance;
			set => _EventTypeLabelSubject.ElementInstance = value;
		}
		private Microsoft.UI.Xaml.Controls.ListView EventTypeList
		{
			get => (Microsoft.UI.Xaml.Controls.ListView)_EventTypeListSubject.ElementInstance;
			set => _EventTypeListSubject.ElementInstance = value;
		}
		/// <summary>
		/// Paired with FooterWide. The two are separate Border elements in separate subjects.
		/// </summary>
		private Microsoft.UI.Xaml.Controls.Border FooterNarrow
		{
			get => (Microsoft.UI.Xaml.Controls.Border)_FooterNarrowSubject.ElementInstance;
			set => _FooterNarrowSubject.ElementInstance = value;
		}
		private Microsoft.UI.Xaml.Controls.Border FooterWide
		{
			get => (Microsoft.UI.Xaml.Controls.Border)_FooterWideSubject.ElementInstance;
			set => _FooterWideSubject.ElementInstance = value;
		}
		private Microsoft.UI.Xaml.Controls.FontIcon LockIcon
		{
			get => (Microsoft.UI.Xaml.Controls.FontIcon)_LockIconSubject.ElementInstance;
			set => _LockIconSubject.ElementInstance = value;
		}
		private Microsoft.UI.Xaml.Controls.Border LockedBar
		{
			get => (Microsoft.UI.Xaml.Controls.Border)_LockedBarSubject.ElementInstance;
			set => _LockedBarSubject.ElementInstance = value;
		}
		private Microsoft.UI.Xaml.Controls.TextBox MemoBox
		{
			get => (Microsoft.UI.Xaml.Controls.TextBox)_MemoBoxSubject.ElementInstance;
			set => _MemoBoxSubject.ElementInstance = value;
		}
		private Microsoft.UI.Xaml.Controls.TextBlock NameDisplay
		{
			get => (Microsoft.UI.Xaml.Controls.TextBlock)_NameDisplaySubject.ElementInstance;
			set => _NameDisplaySubject.ElementInstance = value;
		}
		private Microsoft.UI.Xaml.Controls.StackPanel NameDisplayPanel
		{
			get => (Microsoft.UI.Xaml.Controls.StackPanel)_NameDisplayPanelSubject.ElementInstance;
			set => _NameDisplayPanelSubject.ElementInstance = value;
		}
		private Microsoft.UI.Xaml.Controls.TextBox NameEditor
		{
			get => (Microsoft.UI.Xaml.Controls.TextBox)_NameEditorSubject.ElementInstance;
			set => _NameEditorSubject.ElementInstance = value;
		}
		private Microsoft.UI.Xaml.Controls.TextBox NotesBox
		{
			get => (Microsoft.UI.Xaml.Controls.TextBox)_NotesBoxSubject.ElementInstance;
			set => _NotesBoxSubject.ElementInstance = value;
		}
		private global::Galtaro.Shell.Controls.SectionCard NotesCard
		{
			get => (global::Galtaro.Shell.Controls.SectionCard)_NotesCardSubject.ElementInstance;
			set => _NotesCardSubject.ElementInstance = value;
		}
		private Microsoft.UI.Xaml.Controls.SelectorBarItem OrderBladeItem
		{
			get => (Microsoft.UI.Xaml.Controls.SelectorBarItem)_OrderBladeItemSubject.ElementInstance;
			set => _OrderBladeItemSubject.ElementInstance = value;
		}
		private Microsoft.UI.Xaml.Controls.Grid OrderPane
		{
			get => (Microsoft.UI.Xaml.Controls.Grid)_OrderPaneSubject.ElementInstance;
			set => _OrderPaneSubject.ElementInstance = value;
		}
		private global::Galtaro.Shell.Presentation.Orders.OrdersControl OrdersBlade
		{
			get => (global::Galtaro.Shell.Presentation.Orders.OrdersControl)_OrdersBladeSubject.ElementInstance;
			set => _OrdersBladeSubject.ElementInstance = value;
		}
		private global::Galtaro.Shell.Controls.SectionCard ParticipantsCard
		{
			get => (global::Galtaro.Shell.Controls.SectionCard)_ParticipantsCardSubject.ElementInstance;
			set => _ParticipantsCardSubject.ElementInstance = value;
		}
		private Microsoft.UI.Xaml.Controls.ItemsControl ParticipantsList
		{
			get => (Microsoft.UI.Xaml.Controls.ItemsControl)_ParticipantsListSubject.ElementInstance;
			set => _ParticipantsListSubject.ElementInstance = value;
		}
		private Microsoft.UI.Xaml.Controls.ComboBox PriorityCombo
		{
			get => (Microsoft.UI.Xaml.Controls.ComboBox)_PriorityComboSubject.ElementInstance;
			set => _PriorityComboSubject.ElementInstance = value;
		}
		private global::Galtaro.Shell.Presentation.Shared.ReportActionBar ReportBar
		{
			get => (global::Galtaro.Shell.Presentation.Shared.ReportActionBar)_ReportBarSubject.ElementInstance;
			set => _ReportBarSubject.ElementInstance = value;
		}
		/// <summary>
		/// Exposes the root UserControl as a named element through its own subject, like the other
		/// named elements.
		/// </summary>
		private Microsoft.UI.Xaml.Controls.UserControl Root
		{
			get => (Microsoft.UI.Xaml.Controls.UserControl)_RootSubject.ElementInstance;
			set => _RootSubject.ElementInstance = value;
		}
		private Microsoft.UI.Xaml.Controls.Grid SectionsGrid
		{
			get => (Microsoft.UI.Xaml.Controls.Grid)_SectionsGridSubject.ElementInstance;
			set => _SectionsGridSubject.ElementInstance = value;
		}
		private global::Galtaro.Shell.Controls.GaltaroDateTimePicker StartField
		{
			get => (global::Galtaro.Shell.Controls.GaltaroDateTimePicker)_StartFieldSubject.ElementInstance;
			set => _StartFieldSubject.ElementInstance = value;
		}
		/// <summary>
		/// Unnamed elements use component holders instead of subjects. These _component_ properties
		/// belong to the control and are distinct from the _component_0 on the first template
		/// builder.
		/// </summary>
		private Microsoft.UI.Xaml.Controls.FontIcon _component_0
		{
			get => (Microsoft.UI.Xaml.Controls.FontIcon)_component_0_Holder.Instance;
			set => _component_0_Holder.Instance = value;
		}
		private Microsoft.UI.Xaml.Controls.FontIcon _component_1
		{
			get => (Microsoft.UI.Xaml.Controls.FontIcon)_component_1_Holder.Instance;
			set => _component_1_Holder.Instance = value;
		}
		/// <summary>
		/// Holders are listed in text order of their number (0, 1, 10, 11 and so on), not in
		/// numeric order. The element type varies from holder to holder, so each getter casts to
		/// its own type.
		/// </summary>
		private Microsoft.UI.Xaml.Controls.Border _component_10
		{
			get => (Microsoft.UI.Xaml.Controls.Border)_component_10_Holder.Instance;
			set => _component_10_Holder.Instance = value;
		}
		private Microsoft.UI.Xaml.Controls.FontIcon _component_11
		{
			get => (Microsoft.UI.Xaml.Controls.FontIcon)_component_11_Holder.Instance;
			set => _component_11_Holder.Instance = value;
		}
		private Microsoft.UI.Xaml.Controls.TextBlock _component_12
		{
			get => (Microsoft.UI.Xaml.Controls.TextBlock)_component_12_Holder.Instance;
			set => _component_12_Holder.Instance = value;
		}
		private Microsoft.UI.Xaml.Controls.FontIcon _component_13
		{
			get => (Microsoft.UI.Xaml.Controls.FontIcon)_component_13_Holder.Instance;
			set => _component_13_Holder.Instance = value;
		}
		private Microsoft.UI.Xaml.Controls.Border _component_14
		{
			get => (Microsoft.UI.Xaml.Controls.Border)_component_14_Holder.Instance;
			set => _component_14_Holder.Instance = value;
		}
		private Microsoft.UI.Xaml.Controls.Border _component_15
		{
			get => (Microsoft.UI.Xaml.Controls.Border)_component_15_Holder.Instance;
			set => _component_15_Holder.Instance = value;
		}
		private Microsoft.UI.Xaml.Controls.FontIcon _component_16
		{
			get => (Microsoft.UI.Xaml.Controls.FontIcon)_component_16_Holder.Instance;
			set => _component_16_Holder.Instance = value;
		}
		private Microsoft.UI.Xaml.Controls.TextBlock _component_17
		{
			get => (Microsoft.UI.Xaml.Controls.TextBlock)_component_17_Holder.Instance;
			set => _component_17_Holder.Instance = value;
		}
		/// <summary>
		/// One of the two Button holders (_component_18 and _component_2). Its getter throws if the
		/// holder contains any other element type.
		/// </summary>
		private Microsoft.UI.Xaml.Controls.Button _component_18
		{
			get => (Microsoft.UI.Xaml.Controls.Button)_component_18_Holder.Instance;
			set => _component_18_Holder.Instance = value;
		}
		private Microsoft.UI.Xaml.Controls.Border _component_19
		{
			get => (Microsoft.UI.Xaml.Controls.Border)_component_19_Holder.Instance;
			set => _component_19_Holder.Instance = value;
		}
		/// <summary>
		/// Button held outside the named-element set, read and written only through its holder.
		/// </summary>
		private Microsoft.UI.Xaml.Controls.Button _component_2
		{
			get => (Microsoft.UI.Xaml.Controls.Button)_component_2_Holder.Instance;
			set => _component_2_Holder.Instance = value;
		}
		private Microsoft.UI.Xaml.Controls.Grid _component_3
		{
			get => (Microsoft.UI.Xaml.Controls.Grid)_component_3_Holder.Instance;
			set => _component_3_Holder.Instance = value;
		}
		private Microsoft.UI.Xaml.Controls.TextBlock _component_4
		{
			get => (Microsoft.UI.Xaml.Controls.TextBlock)_component_4_Holder.Instance;
			set => _component_4_Holder.Instance = value;
		}
		/// <summary>
		/// ListView held in a holder. It is a separate property from the named EventTypeList above.
		/// </summary>
		private Microsoft.UI.Xaml.Controls.ListView _component_5
		{
			get => (Microsoft.UI.Xaml.Controls.ListView)_component_5_Holder.Instance;
			set => _component_5_Holder.Instance = value;
		}
		private Microsoft.UI.Xaml.Controls.TextBlock _component_6
		{
			get => (Microsoft.UI.Xaml.Controls.TextBlock)_component_6_Holder.Instance;
			set => _component_6_Holder.Instance = value;
		}
		private Microsoft.UI.Xaml.Controls.TextBlock _component_7
		{
			get => (Microsoft.UI.Xaml.Controls.TextBlock)_component_7_Holder.Instance;
			set => _component_7_Holder.Instance = value;
		}
		private Microsoft.UI.Xaml.Controls.TextBlock _component_8
		{
			get => (Microsoft.UI.Xaml.Controls.TextBlock)_component_8_Holder.Instance;
			set => _component_8_Holder.Instance = value;
		}
		/// <summary>
		/// The highest-numbered TextBlock holder among those listed. Like every holder property
		/// here, it returns null when nothing is held.
		/// </summary>
		private Microsoft.UI.Xaml.Controls.TextBlock _component_9
		{
			get => (Microsoft.UI.Xaml.Controls.TextBlock)_component_9_Holder.Instance;
			set => _component_9_Holder.Instance = value;
		}
	}
}
