/*
 * Each method here finishes setting up one element of the email channel editing form after that
 * element has been built. A method stores the element on the editor (__that) in a named field, a
 * numbered _component_ field, or both, and registers it by name in aspt's name scope when it has a
 * name. It also applies its style, font size or brush from shared resources and subscribes a
 * handler to its click, text, password or selection event. Handlers are built from
 * aspt.WeakReference rather than from the editor itself. Each method touches only the element it
 * receives and ends by setting the common base URI and calling CreationComplete, which must stay
 * last.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.UI;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Uno;
using Uno.UI;
using Uno.UI.Xaml.Core;
using Uno.UI.Xaml;
using Uno.UI.Extensions;

#pragma warning disable CS0067

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels
{
	/// <summary>
	/// Editing form for an email channel.
	/// </summary>
	public sealed partial class EmailChannelEditor : Microsoft.UI.Xaml.Controls.UserControl
	{
		private sealed partial class dwv
		{
			/// <summary>
			/// Sets up the send-only check box: registers its name, keeps it in the SendOnlyBox
			/// field, tags it for UI automation and hooks its Click event. Unlike most check boxes
			/// in this class, it is not styled from resources, so it keeps the default CheckBox
			/// look.
			/// </summary>
			internal void ConfigureSendOnlyBox(global::Microsoft.UI.Xaml.Controls.CheckBox __p1)
			{
				// The registered string matches the field name. This keeps FindName("SendOnlyBox")
				// and the SendOnlyBox field on the same object; renaming one without the other
				// splits them.
				aspt.__nameScope.RegisterName("SendOnlyBox", __p1);
				__that.SendOnlyBox = __p1;
				// The automation id "EmailChannelSendOnly" differs from the element name. UI
				// automation and tests find the box by this id, so changing it breaks lookups that
				// use it even though the form looks the same.
				global::Microsoft.UI.Xaml.Automation.AutomationProperties.SetAutomationId(__p1, "EmailChannelSendOnly");
				// A new handler object is created on every call, and it gets aspt.WeakReference
				// rather than the editor instance. Calling this method twice on the same box would
				// add a second Click subscription.
				global::Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels.EmailChannelEditor.__EmailChannelEditor_eac07709344457ae6f189bec593df7aa.__UseConΞ0_GriΞ1_ScrVieΞ0_StaPanΞ6_StaPanΞ0_CheBox_Cli_Click_Handler __handler = new global::Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels.EmailChannelEditor.__EmailChannelEditor_eac07709344457ae6f189bec593df7aa.__UseConΞ0_GriΞ1_ScrVieΞ0_StaPanΞ6_StaPanΞ0_CheBox_Cli_Click_Handler(aspt.WeakReference);
				// Click is used rather than Checked or Unchecked, so the handler runs on user
				// clicks. Setting IsChecked from code does not raise Click and so does not reach
				// it.
				__p1.Click += new global::Microsoft.UI.Xaml.RoutedEventHandler(__handler.Invoke);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EmailChannelEditor_eac07709344457ae6f189bec593df7aa);
				// CreationComplete comes after every property, resource and handler above, so the
				// element is marked complete only once it is fully set up. Moving it earlier would
				// mark it complete with part of its setup still missing.
				__p1.CreationComplete();
			}
			/// <summary>
			/// Sets up the caption under the send-only box. It has no name, so it is reachable only
			/// through _component_13 and not through the name scope.
			/// </summary>
			internal void ConfigureSendOnlyCaption(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
			{
				__that._component_13 = __p1;
				// The font size is resolved once as a static resource. A later change to
				// "GaltaroFontSizeCaption" at runtime does not reach this caption.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", isThemeResourceExtension: false, isDelayed: false, context: GlobalStaticResources.__ParseContext_);
				// The foreground is marked as a theme resource, so the brush is resolved again
				// when the app theme changes. That keeps the secondary text colour right in light
				// and dark themes.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", isThemeResourceExtension: true, isDelayed: false, context: GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EmailChannelEditor_eac07709344457ae6f189bec593df7aa);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Registers and stores the panel that holds the send-only controls. The panel gets no
			/// style and no events here; it is kept so it can be reached as a whole by name or
			/// through SendOnlyPanel.
			/// </summary>
			internal void ConfigureSendOnlyPanel(global::Microsoft.UI.Xaml.Controls.StackPanel __p1)
			{
				aspt.__nameScope.RegisterName("SendOnlyPanel", __p1);
				__that.SendOnlyPanel = __p1;
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EmailChannelEditor_eac07709344457ae6f189bec593df7aa);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Sets up the label above the preset selector. It is stored only in _component_14 and
			/// is styled with the shared field label style.
			/// </summary>
			internal void ConfigurePresetLabel(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
			{
				__that._component_14 = __p1;
				// Setting Style from a resource means any value later set directly on the element
				// overrides the matching setter in "GaltaroFieldLabelStyle".
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldLabelStyle", isThemeResourceExtension: false, isDelayed: false, context: GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EmailChannelEditor_eac07709344457ae6f189bec593df7aa);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Sets up the preset combo box, which is stored in both _component_15 and PresetBox.
			/// Either field gives the same instance.
			/// </summary>
			internal void ConfigurePresetBox(global::Microsoft.UI.Xaml.Controls.ComboBox __p1)
			{
				__that._component_15 = __p1;
				aspt.__nameScope.RegisterName("PresetBox", __p1);
				__that.PresetBox = __p1;
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldComboBoxStyle", isThemeResourceExtension: false, isDelayed: false, context: GlobalStaticResources.__ParseContext_);
				global::Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels.EmailChannelEditor.__EmailChannelEditor_eac07709344457ae6f189bec593df7aa.__UseConΞ0_GriΞ1_ScrVieΞ0_StaPanΞ7_StaPanΞ0_ComBox_SelCha_SelectionChanged_Handler __handler = new global::Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels.EmailChannelEditor.__EmailChannelEditor_eac07709344457ae6f189bec593df7aa.__UseConΞ0_GriΞ1_ScrVieΞ0_StaPanΞ7_StaPanΞ0_ComBox_SelCha_SelectionChanged_Handler(aspt.WeakReference);
				// SelectionChanged also fires when SelectedItem or SelectedIndex is set from code.
				// Code that loads a channel into the form by setting the selection will therefore
				// run this handler too.
				__p1.SelectionChanged += new global::Microsoft.UI.Xaml.Controls.SelectionChangedEventHandler(__handler.Invoke);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EmailChannelEditor_eac07709344457ae6f189bec593df7aa);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Sets up the label for the SMTP host field; it is unnamed and kept only in
			/// _component_16.
			/// </summary>
			internal void ConfigureSmtpHostLabel(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
			{
				__that._component_16 = __p1;
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldLabelStyle", isThemeResourceExtension: false, isDelayed: false, context: GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EmailChannelEditor_eac07709344457ae6f189bec593df7aa);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Sets up the SMTP host text box, stored in _component_17 and SmtpHostBox, with a
			/// TextChanged handler.
			/// </summary>
			internal void ConfigureSmtpHostBox(global::Microsoft.UI.Xaml.Controls.TextBox __p1)
			{
				__that._component_17 = __p1;
				aspt.__nameScope.RegisterName("SmtpHostBox", __p1);
				__that.SmtpHostBox = __p1;
				// Column 0 puts the host on the left, and the SMTP port box is set to column 1 so
				// the two share one row. Grid.Column has an effect only when the parent is a Grid.
				global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 0);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldTextBoxStyle", isThemeResourceExtension: false, isDelayed: false, context: GlobalStaticResources.__ParseContext_);
				global::Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels.EmailChannelEditor.__EmailChannelEditor_eac07709344457ae6f189bec593df7aa.__UseConΞ0_GriΞ1_ScrVieΞ0_StaPanΞ7_StaPanΞ1_GriΞ0_TexBox_TexCha_TextChanged_Handler __handler = new global::Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels.EmailChannelEditor.__EmailChannelEditor_eac07709344457ae6f189bec593df7aa.__UseConΞ0_GriΞ1_ScrVieΞ0_StaPanΞ7_StaPanΞ1_GriΞ0_TexBox_TexCha_TextChanged_Handler(aspt.WeakReference);
				// TextChanged fires on every edit, including each keystroke and any Text value set
				// from code. The handler therefore runs many times while a host name is typed.
				__p1.TextChanged += new global::Microsoft.UI.Xaml.Controls.TextChangedEventHandler(__handler.Invoke);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EmailChannelEditor_eac07709344457ae6f189bec593df7aa);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Sets up the label for the SMTP port field; it is unnamed and kept only in
			/// _component_18.
			/// </summary>
			internal void ConfigureSmtpPortLabel(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
			{
				__that._component_18 = __p1;
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldLabelStyle", isThemeResourceExtension: false, isDelayed: false, context: GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EmailChannelEditor_eac07709344457ae6f189bec593df7aa);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Sets up the SMTP port box as a plain TextBox. Nothing here limits input to digits,
			/// so the box can hold any text, including an empty string.
			/// </summary>
			internal void ConfigureSmtpPortBox(global::Microsoft.UI.Xaml.Controls.TextBox __p1)
			{
				__that._component_19 = __p1;
				aspt.__nameScope.RegisterName("SmtpPortBox", __p1);
				__that.SmtpPortBox = __p1;
				// Column 1 places the port to the right of the host box, which is set to column 0.
				global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldTextBoxStyle", isThemeResourceExtension: false, isDelayed: false, context: GlobalStaticResources.__ParseContext_);
				// This handler class differs from the SMTP host handler only by its Ξ0/Ξ1 segment.
				// Each box therefore has its own handler type even though both subscribe to
				// TextChanged.
				global::Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels.EmailChannelEditor.__EmailChannelEditor_eac07709344457ae6f189bec593df7aa.__UseConΞ0_GriΞ1_ScrVieΞ0_StaPanΞ7_StaPanΞ1_GriΞ1_TexBox_TexCha_TextChanged_Handler __handler = new global::Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels.EmailChannelEditor.__EmailChannelEditor_eac07709344457ae6f189bec593df7aa.__UseConΞ0_GriΞ1_ScrVieΞ0_StaPanΞ7_StaPanΞ1_GriΞ1_TexBox_TexCha_TextChanged_Handler(aspt.WeakReference);
				__p1.TextChanged += new global::Microsoft.UI.Xaml.Controls.TextChangedEventHandler(__handler.Invoke);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EmailChannelEditor_eac07709344457ae6f189bec593df7aa);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Sets up the IMAP host label; it is unnamed and kept only in _component_20.
			/// </summary>
			internal void ConfigureImapHostLabel(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
			{
				__that._component_20 = __p1;
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldLabelStyle", isThemeResourceExtension: false, isDelayed: false, context: GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EmailChannelEditor_eac07709344457ae6f189bec593df7aa);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Sets up the IMAP host box, using the same column-0 layout, style and TextChanged
			/// wiring as the SMTP host box.
			/// </summary>
			internal void ConfigureImapHostBox(global::Microsoft.UI.Xaml.Controls.TextBox __p1)
			{
				__that._component_21 = __p1;
				aspt.__nameScope.RegisterName("ImapHostBox", __p1);
				__that.ImapHostBox = __p1;
				global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 0);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldTextBoxStyle", isThemeResourceExtension: false, isDelayed: false, context: GlobalStaticResources.__ParseContext_);
				global::Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels.EmailChannelEditor.__EmailChannelEditor_eac07709344457ae6f189bec593df7aa.__UseConΞ0_GriΞ1_ScrVieΞ0_StaPanΞ7_StaPanΞ2_GriΞ0_TexBox_TexCha_TextChanged_Handler __handler = new global::Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels.EmailChannelEditor.__EmailChannelEditor_eac07709344457ae6f189bec593df7aa.__UseConΞ0_GriΞ1_ScrVieΞ0_StaPanΞ7_StaPanΞ2_GriΞ0_TexBox_TexCha_TextChanged_Handler(aspt.WeakReference);
				__p1.TextChanged += new global::Microsoft.UI.Xaml.Controls.TextChangedEventHandler(__handler.Invoke);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EmailChannelEditor_eac07709344457ae6f189bec593df7aa);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Sets up the IMAP port label; it is unnamed and kept only in _component_22.
			/// </summary>
			internal void ConfigureImapPortLabel(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
			{
				__that._component_22 = __p1;
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldLabelStyle", isThemeResourceExtension: false, isDelayed: false, context: GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EmailChannelEditor_eac07709344457ae6f189bec593df7aa);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Sets up the IMAP port box in column 1 next to the IMAP host. As with the SMTP port,
			/// no numeric limit is applied here.
			/// </summary>
			internal void ConfigureImapPortBox(global::Microsoft.UI.Xaml.Controls.TextBox __p1)
			{
				__that._component_23 = __p1;
				aspt.__nameScope.RegisterName("ImapPortBox", __p1);
				__that.ImapPortBox = __p1;
				global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldTextBoxStyle", isThemeResourceExtension: false, isDelayed: false, context: GlobalStaticResources.__ParseContext_);
				global::Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels.EmailChannelEditor.__EmailChannelEditor_eac07709344457ae6f189bec593df7aa.__UseConΞ0_GriΞ1_ScrVieΞ0_StaPanΞ7_StaPanΞ2_GriΞ1_TexBox_TexCha_TextChanged_Handler __handler = new global::Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels.EmailChannelEditor.__EmailChannelEditor_eac07709344457ae6f189bec593df7aa.__UseConΞ0_GriΞ1_ScrVieΞ0_StaPanΞ7_StaPanΞ2_GriΞ1_TexBox_TexCha_TextChanged_Handler(aspt.WeakReference);
				__p1.TextChanged += new global::Microsoft.UI.Xaml.Controls.TextChangedEventHandler(__handler.Invoke);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EmailChannelEditor_eac07709344457ae6f189bec593df7aa);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Registers the grid holding the IMAP host and port boxes. Code can reach both boxes
			/// as one unit through ImapGrid or FindName("ImapGrid"); the SMTP row has no such name.
			/// </summary>
			internal void ConfigureImapGrid(global::Microsoft.UI.Xaml.Controls.Grid __p1)
			{
				aspt.__nameScope.RegisterName("ImapGrid", __p1);
				__that.ImapGrid = __p1;
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EmailChannelEditor_eac07709344457ae6f189bec593df7aa);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Sets up the username label; it is unnamed and kept only in _component_24.
			/// </summary>
			internal void ConfigureUsernameLabel(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
			{
				__that._component_24 = __p1;
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldLabelStyle", isThemeResourceExtension: false, isDelayed: false, context: GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EmailChannelEditor_eac07709344457ae6f189bec593df7aa);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Sets up the username text box with the field text box style and a TextChanged
			/// handler. It has no Grid.Column because it sits alone in its row.
			/// </summary>
			internal void ConfigureUsernameBox(global::Microsoft.UI.Xaml.Controls.TextBox __p1)
			{
				__that._component_25 = __p1;
				aspt.__nameScope.RegisterName("UsernameBox", __p1);
				__that.UsernameBox = __p1;
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldTextBoxStyle", isThemeResourceExtension: false, isDelayed: false, context: GlobalStaticResources.__ParseContext_);
				global::Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels.EmailChannelEditor.__EmailChannelEditor_eac07709344457ae6f189bec593df7aa.__UseConΞ0_GriΞ1_ScrVieΞ0_StaPanΞ7_StaPanΞ3_TexBox_TexCha_TextChanged_Handler __handler = new global::Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels.EmailChannelEditor.__EmailChannelEditor_eac07709344457ae6f189bec593df7aa.__UseConΞ0_GriΞ1_ScrVieΞ0_StaPanΞ7_StaPanΞ3_TexBox_TexCha_TextChanged_Handler(aspt.WeakReference);
				__p1.TextChanged += new global::Microsoft.UI.Xaml.Controls.TextChangedEventHandler(__handler.Invoke);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EmailChannelEditor_eac07709344457ae6f189bec593df7aa);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Unlike most labels here, the password label is registered and kept in the
			/// PasswordLabel field as well as _component_26. Other code can therefore reach it by
			/// name.
			/// </summary>
			internal void ConfigurePasswordLabel(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
			{
				__that._component_26 = __p1;
				aspt.__nameScope.RegisterName("PasswordLabel", __p1);
				__that.PasswordLabel = __p1;
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldLabelStyle", isThemeResourceExtension: false, isDelayed: false, context: GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EmailChannelEditor_eac07709344457ae6f189bec593df7aa);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Sets up the password field as a PasswordBox, which masks its input. It uses the
			/// separate "GaltaroFieldPasswordBoxStyle" key, because a TextBox style cannot be
			/// applied to a PasswordBox.
			/// </summary>
			internal void ConfigurePasswordBox(global::Microsoft.UI.Xaml.Controls.PasswordBox __p1)
			{
				__that._component_27 = __p1;
				aspt.__nameScope.RegisterName("PasswordBox", __p1);
				__that.PasswordBox = __p1;
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldPasswordBoxStyle", isThemeResourceExtension: false, isDelayed: false, context: GlobalStaticResources.__ParseContext_);
				global::Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels.EmailChannelEditor.__EmailChannelEditor_eac07709344457ae6f189bec593df7aa.__UseConΞ0_GriΞ1_ScrVieΞ0_StaPanΞ7_StaPanΞ4_PasBox_PasCha_PasswordChanged_Handler __handler = new global::Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels.EmailChannelEditor.__EmailChannelEditor_eac07709344457ae6f189bec593df7aa.__UseConΞ0_GriΞ1_ScrVieΞ0_StaPanΞ7_StaPanΞ4_PasBox_PasCha_PasswordChanged_Handler(aspt.WeakReference);
				// PasswordChanged uses RoutedEventHandler rather than TextChangedEventHandler. The
				// handler's Invoke must therefore match the (sender, RoutedEventArgs) shape.
				__p1.PasswordChanged += new global::Microsoft.UI.Xaml.RoutedEventHandler(__handler.Invoke);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EmailChannelEditor_eac07709344457ae6f189bec593df7aa);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Sets up the SSL check box with a Click handler. Like the other check boxes here, it
			/// gets no resource style.
			/// </summary>
			internal void ConfigureUseSslBox(global::Microsoft.UI.Xaml.Controls.CheckBox __p1)
			{
				aspt.__nameScope.RegisterName("UseSslBox", __p1);
				__that.UseSslBox = __p1;
				global::Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels.EmailChannelEditor.__EmailChannelEditor_eac07709344457ae6f189bec593df7aa.__UseConΞ0_GriΞ1_ScrVieΞ0_StaPanΞ7_StaPanΞ5_CheBox_Cli_Click_Handler __handler = new global::Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels.EmailChannelEditor.__EmailChannelEditor_eac07709344457ae6f189bec593df7aa.__UseConΞ0_GriΞ1_ScrVieΞ0_StaPanΞ7_StaPanΞ5_CheBox_Cli_Click_Handler(aspt.WeakReference);
				__p1.Click += new global::Microsoft.UI.Xaml.RoutedEventHandler(__handler.Invoke);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EmailChannelEditor_eac07709344457ae6f189bec593df7aa);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Registers the panel holding the SMTP, IMAP and login fields, so that group can be
			/// reached as a whole through ImapSmtpPanel.
			/// </summary>
			internal void ConfigureImapSmtpPanel(global::Microsoft.UI.Xaml.Controls.StackPanel __p1)
			{
				aspt.__nameScope.RegisterName("ImapSmtpPanel", __p1);
				__that.ImapSmtpPanel = __p1;
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EmailChannelEditor_eac07709344457ae6f189bec593df7aa);
				__p1.CreationComplete();
			}
			/// <summary>
			/// The API key label is named and kept in ApiKeyLabel as well as _component_28, unlike
			/// the unnamed field labels.
			/// </summary>
			internal void ConfigureApiKeyLabel(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
			{
				__that._component_28 = __p1;
				aspt.__nameScope.RegisterName("ApiKeyLabel", __p1);
				__that.ApiKeyLabel = __p1;
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldLabelStyle", isThemeResourceExtension: false, isDelayed: false, context: GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EmailChannelEditor_eac07709344457ae6f189bec593df7aa);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Sets up the API key entry as a PasswordBox so the key is masked while typed. It uses
			/// the same password style and PasswordChanged wiring as the password field.
			/// </summary>
			internal void ConfigureApiKeyBox(global::Microsoft.UI.Xaml.Controls.PasswordBox __p1)
			{
				__that._component_29 = __p1;
				aspt.__nameScope.RegisterName("ApiKeyBox", __p1);
				__that.ApiKeyBox = __p1;
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldPasswordBoxStyle", isThemeResourceExtension: false, isDelayed: false, context: GlobalStaticResources.__ParseContext_);
				global::Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels.EmailChannelEditor.__EmailChannelEditor_eac07709344457ae6f189bec593df7aa.__UseConΞ0_GriΞ1_ScrVieΞ0_StaPanΞ8_StaPanΞ0_PasBox_PasCha_PasswordChanged_Handler __handler = new global::Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels.EmailChannelEditor.__EmailChannelEditor_eac07709344457ae6f189bec593df7aa.__UseConΞ0_GriΞ1_ScrVieΞ0_StaPanΞ8_StaPanΞ0_PasBox_PasCha_PasswordChanged_Handler(aspt.WeakReference);
				__p1.PasswordChanged += new global::Microsoft.UI.Xaml.RoutedEventHandler(__handler.Invoke);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EmailChannelEditor_eac07709344457ae6f189bec593df7aa);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Sets up the marketing sender check box. It is hooked through Click, so only user
			/// clicks reach its handler, not IsChecked values set from code.
			/// </summary>
			internal void ConfigureMarketingSenderBox(global::Microsoft.UI.Xaml.Controls.CheckBox __p1)
			{
				aspt.__nameScope.RegisterName("MarketingSenderBox", __p1);
				__that.MarketingSenderBox = __p1;
				global::Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels.EmailChannelEditor.__EmailChannelEditor_eac07709344457ae6f189bec593df7aa.__UseConΞ0_GriΞ1_ScrVieΞ0_StaPanΞ8_StaPanΞ1_CheBox_Cli_Click_Handler __handler = new global::Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels.EmailChannelEditor.__EmailChannelEditor_eac07709344457ae6f189bec593df7aa.__UseConΞ0_GriΞ1_ScrVieΞ0_StaPanΞ8_StaPanΞ1_CheBox_Cli_Click_Handler(aspt.WeakReference);
				__p1.Click += new global::Microsoft.UI.Xaml.RoutedEventHandler(__handler.Invoke);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EmailChannelEditor_eac07709344457ae6f189bec593df7aa);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Sets up the caption under the marketing sender box. It uses the same static font
			/// size and theme foreground as the send-only caption, so both follow theme changes in
			/// the same way.
			/// </summary>
			internal void ConfigureMarketingSenderCaption(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
			{
				__that._component_30 = __p1;
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", isThemeResourceExtension: false, isDelayed: false, context: GlobalStaticResources.__ParseContext_);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", isThemeResourceExtension: true, isDelayed: false, context: GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EmailChannelEditor_eac07709344457ae6f189bec593df7aa);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Sets up the postal address label; it is unnamed and kept only in _component_31.
			/// </summary>
			internal void ConfigurePostalAddressLabel(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
			{
				__that._component_31 = __p1;
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldLabelStyle", isThemeResourceExtension: false, isDelayed: false, context: GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EmailChannelEditor_eac07709344457ae6f189bec593df7aa);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Sets up the postal address text box, stored in _component_32 and PostalAddressBox,
			/// with a TextChanged handler that runs on each edit.
			/// </summary>
			internal void ConfigurePostalAddressBox(global::Microsoft.UI.Xaml.Controls.TextBox __p1)
			{
				__that._component_32 = __p1;
				aspt.__nameScope.RegisterName("PostalAddressBox", __p1);
				__that.PostalAddressBox = __p1;
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldTextBoxStyle", isThemeResourceExtension: false, isDelayed: false, context: GlobalStaticResources.__ParseContext_);
				global::Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels.EmailChannelEditor.__EmailChannelEditor_eac07709344457ae6f189bec593df7aa.__UseConΞ0_GriΞ1_ScrVieΞ0_StaPanΞ8_StaPanΞ3_TexBox_TexCha_TextChanged_Handler __handler = new global::Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels.EmailChannelEditor.__EmailChannelEditor_eac07709344457ae6f189bec593df7aa.__UseConΞ0_GriΞ1_ScrVieΞ0_StaPanΞ8_StaPanΞ3_TexBox_TexCha_TextChanged_Handler(aspt.WeakReference);
				__p1.TextChanged += new global::Microsoft.UI.Xaml.Controls.TextChangedEventHandler(__handler.Invoke);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EmailChannelEditor_eac07709344457ae6f189bec593df7aa);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Registers the panel holding the API key, marketing sender and postal address
			/// controls, so the group can be reached through ApiKeyPanel.
			/// </summary>
			internal void ConfigureApiKeyPanel(global::Microsoft.UI.Xaml.Controls.StackPanel __p1)
			{
				aspt.__nameScope.RegisterName("ApiKeyPanel", __p1);
				__that.ApiKeyPanel = __p1;
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EmailChannelEditor_eac07709344457ae6f189bec593df7aa);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Sets up the allow-automated check box with its own Click handler. The check box is
			/// registered and stored in AllowAutomatedBox like the other named boxes.
			/// </summary>
			internal void ConfigureAllowAutomatedBox(global::Microsoft.UI.Xaml.Controls.CheckBox __p1)
			{
				aspt.__nameScope.RegisterName("AllowAutomatedBox", __p1);
				__that.AllowAutomatedBox = __p1;
				global::Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels.EmailChannelEditor.__EmailChannelEditor_eac07709344457ae6f189bec593df7aa.__UseConΞ0_GriΞ1_ScrVieΞ0_StaPanΞ10_CheBox_Cli_Click_Handler __handler = new global::Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels.EmailChannelEditor.__EmailChannelEditor_eac07709344457ae6f189bec593df7aa.__UseConΞ0_GriΞ1_ScrVieΞ0_StaPanΞ10_CheBox_Cli_Click_Handler(aspt.WeakReference);
				__p1.Click += new global::Microsoft.UI.Xaml.RoutedEventHandler(__handler.Invoke);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EmailChannelEditor_eac07709344457ae6f189bec593df7aa);
				// As in every method here, CreationComplete is the final step, after the name,
				// field, handler and base URI are set.
				__p1.CreationComplete();
			}
		}
	}
}
