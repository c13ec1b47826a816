/*
 * Builds the visual tree for one incoming chat bubble and binds it to a SupportTicketMessageDto;
 * it also holds the view's accessors for named elements and registers its one bool dependency
 * property. The three static builders each create a fresh nested builder per call, so every
 * realized template gets its own component slots. Build nests a header row with two texts, a
 * wrapping body text, an ItemsRepeater with its own item template and a right-aligned time text
 * inside a bordered StackPanel. Each text or list binding is OneTime and gets its value from a
 * TryGetInstance_xBind_N helper once the data context is cast to the DTO. After building, the
 * root's Loading and Unloaded events are hooked, and a name scope is set only if the root has
 * none.
 */
namespace Galtaro.Shell.Presentation.Support;

public sealed partial class SupportConversationView : global::Microsoft.UI.Xaml.Controls.UserControl
{
	/// <summary>
	/// Creates a new builder on every call rather than reusing one, because Build stores the
	/// realized elements in instance fields and a shared builder would mix them up between
	/// templates.
	/// </summary>
	private static global::Microsoft.UI.Xaml.UIElement Build_UseCon_ResΞ1_DatTem(object __owner, global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
	{
		return new __SupportConversationView_ca459391c57c55490f0a3a59aa71084f.__UseCon_ResΞ1_DatTem().Build(__owner, __settings);
	}

	/// <summary>
	/// Same pattern as the first builder: a new builder instance per materialization, returning the
	/// root element its Build creates.
	/// </summary>
	private static global::Microsoft.UI.Xaml.UIElement Build_UseCon_ResΞ2_DatTem(object __owner, global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
	{
		return new __SupportConversationView_ca459391c57c55490f0a3a59aa71084f.__UseCon_ResΞ2_DatTem().Build(__owner, __settings);
	}

	/// <summary>
	/// Same pattern again: each call constructs its own builder, so no state carries over between
	/// realized templates.
	/// </summary>
	private static global::Microsoft.UI.Xaml.UIElement Build_UseCon_ResΞ3_DatTem(object __owner, global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
	{
		return new __SupportConversationView_ca459391c57c55490f0a3a59aa71084f.__UseCon_ResΞ3_DatTem().Build(__owner, __settings);
	}

	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
	private partial class __SupportConversationView_ca459391c57c55490f0a3a59aa71084f
	{

		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
		public partial class __UseCon_ResΞ1_DatTem
		{
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_prefix_SupportConversationView_ca459391c57c55490f0a3a59aa71084f = "ms-appx:///Galtaro.Shell/";

			/// <summary>
			/// Full page URI given to SetBaseUri on every element below, so relative URIs inside
			/// this bubble resolve against the page's location.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_SupportConversationView_ca459391c57c55490f0a3a59aa71084f = "ms-appx:///Galtaro.Shell/Presentation/Support/SupportConversationView.xaml";

			/// <summary>
			/// Keeps the owner passed to Build; the same owner is handed to the nested DataTemplate
			/// that the ItemsRepeater uses for its items.
			/// </summary>
			private object __ResourceOwner_1;
			private global::Microsoft.UI.Xaml.UIElement __rootInstance;
			/// <summary>
			/// Builds the bubble inside out: each element is created with IsParsing = true, its
			/// XamlApply callback stores it, sets bindings and resources and calls
			/// CreationComplete, and only then is it placed in its parent. So a child is complete
			/// before its parent is. The Border's CornerRadius(10,10,10,0) leaves just the
			/// bottom-left corner square, on the same side the bubble is aligned to (Left).
			/// MaxWidth 560 caps it on wide windows.
			/// </summary>
			public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1, global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
			{
				// Local alias for this, used inside the callbacks to fill component slots and, at
				// the Margin step, as the fallback context object.
				var __that = this;
				this.__ResourceOwner_1 = __ResourceOwner_1;
				__rootInstance = GlobalStaticResources.__PreserveProperties(
					new global::Microsoft.UI.Xaml.Controls.Border() { IsParsing = true, CornerRadius = new global::Microsoft.UI.Xaml.CornerRadius(10,10,10,0), Opacity = 0.95, HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Left, MaxWidth = 560, Padding = new global::Microsoft.UI.Xaml.Thickness(10,6,10,6), Child = (GlobalStaticResources.__PreserveProperties(
					new global::Microsoft.UI.Xaml.Controls.StackPanel() { IsParsing = true, Spacing = 2, Children = {(GlobalStaticResources.__PreserveProperties(
					new global::Microsoft.UI.Xaml.Controls.StackPanel() { IsParsing = true, Orientation = global::Microsoft.UI.Xaml.Controls.Orientation.Horizontal, Spacing = 6, Children = {(GlobalStaticResources.__PreserveProperties(
					new global::Microsoft.UI.Xaml.Controls.TextBlock() { IsParsing = true, FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold }.SupportConversationView_ca459391c57c55490f0a3a59aa71084f_XamlApply((____p1) =>
					{
						// Stores the first header text in its slot so code outside this callback
						// can reach the element later.
						__that._component_0 = ____p1;
						// OneTime binding: the value is read when bindings are applied, and later
						// property changes on the DTO are not pushed to this text.
						____p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, 
							global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(
								new global::Microsoft.UI.Xaml.Data.Binding { Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneTime }.ApplyBindingVisitor((___b) =>
								{
									// The provider returns a (success, value) pair. Returning
									// (false, null) tells the binding there is no value, rather
									// than setting the text to null.
									return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, null, (___ctx) =>
											{
												// An 'as' cast, so a data context of any other type
												// yields null and takes the no-value path instead of
												// throwing.
												global::Galtaro.Data.Dto.Support.SupportTicketMessageDto __e = ___ctx as global::Galtaro.Data.Dto.Support.SupportTicketMessageDto;
												if (__e is null)
												{
													return (false, null);
												} 

												// The value comes only from TryGetInstance_xBind_1;
												// if that helper reports failure, the binding gets
												// no value.
												if (!TryGetInstance_xBind_1(__e, out var __xBind_box_result))
												{
													return (false, null);
												}

												return (true, __xBind_box_result);
											}
										, null);
								}))
						);
						// Font size is looked up as a plain static resource
						// (isThemeResourceExtension false), while the foreground on the next line
						// is a theme resource and can follow theme changes.
						global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(____p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeBody", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);;
						global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(____p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "GaltaroChatIncomingTextBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);;
						global::Uno.UI.FrameworkElementHelper.SetBaseUri(____p1, __baseUri_SupportConversationView_ca459391c57c55490f0a3a59aa71084f);
						// Ends the parsing phase begun by IsParsing = true. It must come after the
						// binding and resources are set, as in every callback here.
						____p1.CreationComplete();
					})
					)), (GlobalStaticResources.__PreserveProperties(
					new global::Microsoft.UI.Xaml.Controls.TextBlock() { IsParsing = true }.SupportConversationView_ca459391c57c55490f0a3a59aa71084f_XamlApply((____p1) =>
					{
						// Second header text, built the same way as the first but fed by
						// TryGetInstance_xBind_2 and drawn with the secondary text brush.
						__that._component_1 = ____p1;
						____p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, 
							global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(
								new global::Microsoft.UI.Xaml.Data.Binding { Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneTime }.ApplyBindingVisitor((___b) =>
								{
									return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, null, (___ctx) =>
											{
												global::Galtaro.Data.Dto.Support.SupportTicketMessageDto __e = ___ctx as global::Galtaro.Data.Dto.Support.SupportTicketMessageDto;
												if (__e is null)
												{
													return (false, null);
												} 

												if (!TryGetInstance_xBind_2(__e, out var __xBind_box_result))
												{
													return (false, null);
												}

												return (true, __xBind_box_result);
											}
										, null);
								}))
						);
						global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(____p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeBody", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);;
						global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(____p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "GaltaroChatIncomingSecondaryTextBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);;
						global::Uno.UI.FrameworkElementHelper.SetBaseUri(____p1, __baseUri_SupportConversationView_ca459391c57c55490f0a3a59aa71084f);
						____p1.CreationComplete();
					})
					)) } }.SupportConversationView_ca459391c57c55490f0a3a59aa71084f_XamlApply((____p1) =>
					{
						// The horizontal header row (spacing 6) completes only after both of its
						// text children have run their callbacks.
						global::Uno.UI.FrameworkElementHelper.SetBaseUri(____p1, __baseUri_SupportConversationView_ca459391c57c55490f0a3a59aa71084f);
						____p1.CreationComplete();
					})
					)), (GlobalStaticResources.__PreserveProperties(
					new global::Microsoft.UI.Xaml.Controls.TextBlock() { IsParsing = true, TextWrapping = global::Microsoft.UI.Xaml.TextWrapping.Wrap }.SupportConversationView_ca459391c57c55490f0a3a59aa71084f_XamlApply((____p1) =>
					{
						// Body text wraps within the bubble's 560 MaxWidth. It sets only the
						// foreground, so its font size is the control default, not
						// GaltaroFontSizeBody.
						__that._component_2 = ____p1;
						____p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, 
							global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(
								new global::Microsoft.UI.Xaml.Data.Binding { Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneTime }.ApplyBindingVisitor((___b) =>
								{
									return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, null, (___ctx) =>
											{
												global::Galtaro.Data.Dto.Support.SupportTicketMessageDto __e = ___ctx as global::Galtaro.Data.Dto.Support.SupportTicketMessageDto;
												if (__e is null)
												{
													return (false, null);
												} 

												if (!TryGetInstance_xBind_3(__e, out var __xBind_box_result))
												{
													return (false, null);
												}

												return (true, __xBind_box_result);
											}
										, null);
								}))
						);
						global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(____p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "GaltaroChatIncomingTextBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);;
						global::Uno.UI.FrameworkElementHelper.SetBaseUri(____p1, __baseUri_SupportConversationView_ca459391c57c55490f0a3a59aa71084f);
						____p1.CreationComplete();
					})
					)), (GlobalStaticResources.__PreserveProperties(
					new global::Microsoft.UI.Xaml.Controls.ItemsRepeater() { IsParsing = true, Margin = new global::Microsoft.UI.Xaml.Thickness(0,4,0,0), Layout = (GlobalStaticResources.__PreserveProperties(
					new global::Microsoft.UI.Xaml.Controls.StackLayout() { Orientation = global::Microsoft.UI.Xaml.Controls.Orientation.Vertical, Spacing = 2 })), ItemTemplate = GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.DataTemplate(__ResourceOwner_1, new global::Microsoft.UI.Xaml.NewFrameworkTemplateBuilder(Build_UseCon_ResΞ1_DatTemΞ0_BorΞ0_StaPanΞ2_IteRep_IteTemΞ0_DatTem))) }.SupportConversationView_ca459391c57c55490f0a3a59aa71084f_XamlApply((____p1) =>
					{
						__that._component_3 = ____p1;
						// ItemsSource is also OneTime: the collection object is taken once from
						// TryGetInstance_xBind_4 when bindings are applied.
						____p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemsSourceProperty, 
							global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(
								new global::Microsoft.UI.Xaml.Data.Binding { Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneTime }.ApplyBindingVisitor((___b) =>
								{
									return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, null, (___ctx) =>
											{
												global::Galtaro.Data.Dto.Support.SupportTicketMessageDto __e = ___ctx as global::Galtaro.Data.Dto.Support.SupportTicketMessageDto;
												if (__e is null)
												{
													return (false, null);
												} 

												if (!TryGetInstance_xBind_4(__e, out var __xBind_box_result))
												{
													return (false, null);
												}

												return (true, __xBind_box_result);
											}
										, null);
								}))
						);
						global::Uno.UI.FrameworkElementHelper.SetBaseUri(____p1, __baseUri_SupportConversationView_ca459391c57c55490f0a3a59aa71084f);
						____p1.CreationComplete();
					})
					)), (GlobalStaticResources.__PreserveProperties(
					new global::Microsoft.UI.Xaml.Controls.TextBlock() { IsParsing = true, FontSize = 9, HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Right, Margin = new global::Microsoft.UI.Xaml.Thickness(0,2,0,0) }.SupportConversationView_ca459391c57c55490f0a3a59aa71084f_XamlApply((____p1) =>
					{
						// Time text: size 9, right-aligned, 2 above. The bound value goes through
						// the SupportTimeConverter before display.
						__that._component_4 = ____p1;
						____p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, 
							global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(
								new global::Microsoft.UI.Xaml.Data.Binding { Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("SupportTimeConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), context: GlobalStaticResources.__ParseContext_), Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneTime }.ApplyBindingVisitor((___b) =>
								{
									return global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, null, (___ctx) =>
											{
												global::Galtaro.Data.Dto.Support.SupportTicketMessageDto __e = ___ctx as global::Galtaro.Data.Dto.Support.SupportTicketMessageDto;
												if (__e is null)
												{
													return (false, null);
												} 

												if (!TryGetInstance_xBind_5(__e, out var __xBind_box_result))
												{
													return (false, null);
												}

												return (true, __xBind_box_result);
											}
										, null);
								}))
						);
						global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(____p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "GaltaroChatIncomingSecondaryTextBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);;
						global::Uno.UI.FrameworkElementHelper.SetBaseUri(____p1, __baseUri_SupportConversationView_ca459391c57c55490f0a3a59aa71084f);
						____p1.CreationComplete();
					})
					)) } }.SupportConversationView_ca459391c57c55490f0a3a59aa71084f_XamlApply((____p1) =>
					{
						global::Uno.UI.FrameworkElementHelper.SetBaseUri(____p1, __baseUri_SupportConversationView_ca459391c57c55490f0a3a59aa71084f);
						____p1.CreationComplete();
					})
					)) }.SupportConversationView_ca459391c57c55490f0a3a59aa71084f_XamlApply((____p0) =>
					{
						// Callback for the root Border, run last because all its descendants were
						// completed while the initializer was evaluated.
						__that._component_5 = ____p0;
						global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(____p0, global::Microsoft.UI.Xaml.FrameworkElement.BackgroundProperty, "GaltaroChatIncomingBubbleBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);;
						// Right margin depends on window width through ResponsiveExtension: narrow
						// gives 10,5,30,5 and wide gives 10,5,80,5. So a left-aligned bubble keeps
						// at least 30 or 80 units of space on its right. The parser context names
						// Margin as a Thickness on FrameworkElement and falls back to __that when
						// it offers no resource dictionary.
						____p0.Margin = (global::Microsoft.UI.Xaml.Thickness)((global::Microsoft.UI.Xaml.Markup.IMarkupExtensionOverrides)new global::Uno.Toolkit.UI.ResponsiveExtension() { Narrow="10,5,30,5", Wide="10,5,80,5" }).ProvideValue(global::Uno.UI.Helpers.MarkupHelper.CreateParserContext(____p0, typeof(global::Microsoft.UI.Xaml.FrameworkElement), "Margin", typeof(global::Microsoft.UI.Xaml.Thickness), (__that as global::Uno.UI.IXamlResourceDictionaryProvider)?.GetResourceDictionary() ?? (object)__that));
						global::Uno.UI.FrameworkElementHelper.SetBaseUri(____p0, __baseUri_SupportConversationView_ca459391c57c55490f0a3a59aa71084f);
						____p0.CreationComplete();
					}));
				// Hooks only when the root is a FrameworkElement: Loading refreshes bindings and
				// resources, and Unloaded stops tracking.
				if (__rootInstance is global::Microsoft.UI.Xaml.FrameworkElement fe)
				{
					fe.Loading += __UpdateBindingsAndResources;
					fe.Unloaded += __StopTracking;
				}
				if (__rootInstance is global::Microsoft.UI.Xaml.DependencyObject depObj)
                {
					// Sets a name scope only when the root has none, so an existing scope is never
					// replaced. The scope's Owner is then pointed at this root.
					if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(depObj) == null)
					{
        				global::Microsoft.UI.Xaml.NameScope.SetNameScope(depObj, __nameScope);
						__nameScope.Owner = depObj as global::Microsoft.UI.Xaml.DependencyObject;
					}
					// Attaches this builder to the root element as an object reference.
					global::Uno.UI.FrameworkElementHelper.AddObjectReference(depObj, this);
				}
				return __rootInstance;
			}

			/// <summary>
			/// Each component slot reads and writes through its holder's Instance. The getter casts
			/// to the element type, so the holder must contain the type set in Build.
			/// </summary>
			private global::Microsoft.UI.Xaml.Controls.TextBlock _component_0 { get => (global::Microsoft.UI.Xaml.Controls.TextBlock)this._component_0_Holder.Instance; set => this._component_0_Holder.Instance = value; }

			private global::Microsoft.UI.Xaml.Controls.TextBlock _component_1 { get => (global::Microsoft.UI.Xaml.Controls.TextBlock)this._component_1_Holder.Instance; set => this._component_1_Holder.Instance = value; }

			private global::Microsoft.UI.Xaml.Controls.TextBlock _component_2 { get => (global::Microsoft.UI.Xaml.Controls.TextBlock)this._component_2_Holder.Instance; set => this._component_2_Holder.Instance = value; }

			private global::Microsoft.UI.Xaml.Controls.ItemsRepeater _component_3 { get => (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)this._component_3_Holder.Instance; set => this._component_3_Holder.Instance = value; }

			private global::Microsoft.UI.Xaml.Controls.TextBlock _component_4 { get => (global::Microsoft.UI.Xaml.Controls.TextBlock)this._component_4_Holder.Instance; set => this._component_4_Holder.Instance = value; }

			private global::Microsoft.UI.Xaml.Controls.Border _component_5 { get => (global::Microsoft.UI.Xaml.Controls.Border)this._component_5_Holder.Instance; set => this._component_5_Holder.Instance = value; }

			/// <summary>
			/// Item template builder for the ItemsRepeater; like the outer builders, it creates a
			/// new instance for every item realized.
			/// </summary>
			private static global::Microsoft.UI.Xaml.UIElement Build_UseCon_ResΞ1_DatTemΞ0_BorΞ0_StaPanΞ2_IteRep_IteTemΞ0_DatTem(object __owner, global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
			{
				return new global::Galtaro.Shell.Presentation.Support.SupportConversationView.__SupportConversationView_ca459391c57c55490f0a3a59aa71084f.__UseCon_ResΞ1_DatTemΞ0_BorΞ0_StaPanΞ2_IteRep_IteTemΞ0_DatTem().Build(__owner, __settings);
			}
		}
	}

	/// <summary>
	/// Runs on the root's Loading event and calls Bindings.UpdateResources, so resource-backed
	/// values are refreshed each time the element loads.
	/// </summary>
	private void __UpdateBindingsAndResources(Microsoft.UI.Xaml.FrameworkElement s, object e)
	{
		Bindings.UpdateResources();
	}
	/// <summary>
	/// Named elements of the view are stored in subject objects. Each accessor casts
	/// ElementInstance to the element's control type, and the setter writes straight back to it.
	/// </summary>
	private global::Microsoft.UI.Xaml.Controls.Button AttachButton { get => (global::Microsoft.UI.Xaml.Controls.Button)this._AttachButtonSubject.ElementInstance; set => this._AttachButtonSubject.ElementInstance = value; }
	private global::Microsoft.UI.Xaml.Controls.Button CaptureButton { get => (global::Microsoft.UI.Xaml.Controls.Button)this._CaptureButtonSubject.ElementInstance; set => this._CaptureButtonSubject.ElementInstance = value; }
	private global::Microsoft.UI.Xaml.Controls.Button ClaimButton { get => (global::Microsoft.UI.Xaml.Controls.Button)this._ClaimButtonSubject.ElementInstance; set => this._ClaimButtonSubject.ElementInstance = value; }
	private global::Microsoft.UI.Xaml.Controls.Button CloseButton { get => (global::Microsoft.UI.Xaml.Controls.Button)this._CloseButtonSubject.ElementInstance; set => this._CloseButtonSubject.ElementInstance = value; }
	private global::Microsoft.UI.Xaml.Controls.Grid ConversationRoot { get => (global::Microsoft.UI.Xaml.Controls.Grid)this._ConversationRootSubject.ElementInstance; set => this._ConversationRootSubject.ElementInstance = value; }
	private global::Microsoft.UI.Xaml.Controls.Button ConvertButton { get => (global::Microsoft.UI.Xaml.Controls.Button)this._ConvertButtonSubject.ElementInstance; set => this._ConvertButtonSubject.ElementInstance = value; }
	private global::Microsoft.UI.Xaml.Controls.ListView MessagesList { get => (global::Microsoft.UI.Xaml.Controls.ListView)this._MessagesListSubject.ElementInstance; set => this._MessagesListSubject.ElementInstance = value; }
	private global::Microsoft.UI.Xaml.Controls.Button RecordButton { get => (global::Microsoft.UI.Xaml.Controls.Button)this._RecordButtonSubject.ElementInstance; set => this._RecordButtonSubject.ElementInstance = value; }
	private global::Microsoft.UI.Xaml.Controls.TextBox ReplyBox { get => (global::Microsoft.UI.Xaml.Controls.TextBox)this._ReplyBoxSubject.ElementInstance; set => this._ReplyBoxSubject.ElementInstance = value; }
	private global::Microsoft.UI.Xaml.Controls.Button ResolveButton { get => (global::Microsoft.UI.Xaml.Controls.Button)this._ResolveButtonSubject.ElementInstance; set => this._ResolveButtonSubject.ElementInstance = value; }
	private global::Microsoft.UI.Xaml.Controls.TextBlock TicketStatusText { get => (global::Microsoft.UI.Xaml.Controls.TextBlock)this._TicketStatusTextSubject.ElementInstance; set => this._TicketStatusTextSubject.ElementInstance = value; }
	private global::Microsoft.UI.Xaml.Controls.TextBlock TicketSubjectText { get => (global::Microsoft.UI.Xaml.Controls.TextBlock)this._TicketSubjectTextSubject.ElementInstance; set => this._TicketSubjectTextSubject.ElementInstance = value; }
	/// <summary>
	/// These view-level _component_N slots are separate from the same-named slots in the nested
	/// builder above. Here slot 0 holds a SupportMessageTemplateSelector and slot 2 a ListView.
	/// </summary>
	private global::Galtaro.Shell.Helpers.SupportMessageTemplateSelector _component_0 { get => (global::Galtaro.Shell.Helpers.SupportMessageTemplateSelector)this._component_0_Holder.Instance; set => this._component_0_Holder.Instance = value; }

	private global::Microsoft.UI.Xaml.Controls.TextBlock _component_1 { get => (global::Microsoft.UI.Xaml.Controls.TextBlock)this._component_1_Holder.Instance; set => this._component_1_Holder.Instance = value; }

	private global::Microsoft.UI.Xaml.Controls.ListView _component_2 { get => (global::Microsoft.UI.Xaml.Controls.ListView)this._component_2_Holder.Instance; set => this._component_2_Holder.Instance = value; }

	private global::Microsoft.UI.Xaml.Controls.Grid _component_3 { get => (global::Microsoft.UI.Xaml.Controls.Grid)this._component_3_Holder.Instance; set => this._component_3_Holder.Instance = value; }


	/// <summary>
	/// Registers IsAgentContext as a bool with a boxed false default, matching the registered type.
	/// OnIsAgentContextChanged is called whenever the value changes.
	/// </summary>
	public static readonly global::Microsoft.UI.Xaml.DependencyProperty IsAgentContextProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register("IsAgentContext", typeof(bool), typeof(global::Galtaro.Shell.Presentation.Support.SupportConversationView), new global::Microsoft.UI.Xaml.PropertyMetadata((object) false, new global::Microsoft.UI.Xaml.PropertyChangedCallback(OnIsAgentContextChanged)));

	/// <summary>
	/// Registers the view with RoutedEventFlag.None, recording that it implements none of the
	/// flagged routed events.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	private static global::Uno.UI.Xaml.RoutedEventFlag __uno_ImplementedRoutedEvents =
		Uno.UI.Xaml.UIElementGeneratedProxy.RegisterImplementedRoutedEvents(typeof(global::Galtaro.Shell.Presentation.Support.SupportConversationView), global::Uno.UI.Xaml.RoutedEventFlag.None);
}
