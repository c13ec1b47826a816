/*
 * Builds a small icon visual tree from the Themes/Generic.xaml resource and returns its root for a
 * templated control. A Grid as tall and wide as the parent's Size holds three layers: a
 * symbol-font glyph, a vector Path, and a round badge at the bottom-right that holds a second
 * glyph. Each element gets its values from the templated parent through bindings. The two glyphs
 * are kept in component holders, and the badge parts are kept in name subjects. When the root is
 * Loading, the two glyphs' theme font resources are resolved again.
 */
namespace Galtaro.Components.Primitives.__Resources
{
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
	internal class __Generic_51e67d9dd76fad2b0409f157236e649f
	{
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
		public class __ResDicΞ1_StyΞ3_Set_ValΞ0_ConTem 
		{
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_prefix_Generic_51e67d9dd76fad2b0409f157236e649f = "ms-appx:///Galtaro.Components.Primitives/";
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_Generic_51e67d9dd76fad2b0409f157236e649f = "ms-appx:///Galtaro.Components.Primitives/Themes/Generic.xaml";
			private global::System.Object __ResourceOwner_1;
			/// <summary>
			/// Holds the finished root tree. Build assigns it after the Grid's apply callback has
			/// run.
			/// </summary>
			private global::Microsoft.UI.Xaml.UIElement __rootInstance;
			
			/// <summary>
			/// Creates the children inline, applies each child's callback (bindings, name
			/// registration, CreationComplete), then applies the Grid's own callback. It then wires
			/// events and the name scope, and returns the root element.
			/// </summary>
			public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1,global::Uno.UI.TemplateMaterializationSettings __settings)
			{
				// The callbacks run inside nested object initializers. They reach the builder's
				// holders and subjects through this captured reference.
				var __that = this;
				this.__ResourceOwner_1 = __ResourceOwner_1;
				var dictionary = this;
				// This local shadows the field of the same name. The field is set later from the
				// XamlApply result, and the checks below use this local.
				var __rootInstance = new global::Microsoft.UI.Xaml.Controls.Grid() 
				{
					// Every element starts with IsParsing set, and its callback finishes with
					// CreationComplete once all of its properties and bindings are in place.
					IsParsing = true, 
					Children = 
					{
						global::Uno.UI.GlobalStaticResources.__PreserveProperties(global::Galtaro.Components.Primitives.Generated.Generic_51e67d9dd76fad2b0409f157236e649fXamlApplyExtensions.Generic_51e67d9dd76fad2b0409f157236e649f_XamlApply(new global::Microsoft.UI.Xaml.Controls.FontIcon() 
						{
							// With hit testing off, this glyph takes no pointer input, so input
							// goes to what lies under it.
							IsParsing = true, 
							HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Center, 
							VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center, 
							IsHitTestVisible = false
						}
						, (_) =>
						{
							global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(_, __settings);
							// Storing the glyph in a holder lets __UpdateBindingsAndResources find
							// it again when the root loads.
							__that._component_0 = (_);
							// SymbolThemeFontFamily is applied as a theme resource.
							// BindingHelper.UpdateResourceBindings resolves it again on Loading.
							global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(_, global::Microsoft.UI.Xaml.Controls.FontIcon.FontFamilyProperty, "SymbolThemeFontFamily", isThemeResourceExtension: true, isHotReloadSupported: default, context : global::Uno.UI.GlobalStaticResources.ResourceDictionarySingleton__Generic_51e67d9dd76fad2b0409f157236e649f.GetParseContext());
							global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(_, global::Microsoft.UI.Xaml.Controls.FontIcon.GlyphProperty, new global::Microsoft.UI.Xaml.Data.Binding
							{
								Path = new global::Microsoft.UI.Xaml.PropertyPath("BackGlyph")									, RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)
								
							});
							// FontSize and the Grid's Width and Height all bind to the same Size.
							// A Size of 24 gives a 24 by 24 grid with a glyph of font size 24.
							global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(_, global::Microsoft.UI.Xaml.Controls.FontIcon.FontSizeProperty, new global::Microsoft.UI.Xaml.Data.Binding
							{
								Path = new global::Microsoft.UI.Xaml.PropertyPath("Size")									, RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)
								
							});
							// BackForeground also fills the Path below, so the back glyph and the
							// shape share one colour.
							global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(_, global::Microsoft.UI.Xaml.Controls.IconElement.ForegroundProperty, new global::Microsoft.UI.Xaml.Data.Binding
							{
								Path = new global::Microsoft.UI.Xaml.PropertyPath("BackForeground")									, RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)
								
							});
							global::Uno.UI.FrameworkElementHelper.SetBaseUri(_, __baseUri_Generic_51e67d9dd76fad2b0409f157236e649f);
							((global::Microsoft.UI.Xaml.FrameworkElement)_).CreationComplete();
						})),
						global::Uno.UI.GlobalStaticResources.__PreserveProperties(global::Galtaro.Components.Primitives.Generated.Generic_51e67d9dd76fad2b0409f157236e649fXamlApplyExtensions.Generic_51e67d9dd76fad2b0409f157236e649f_XamlApply(new global::Microsoft.UI.Xaml.Shapes.Path() 
						{
							// A uniform stretch scales the Path data to fit inside the 1.5 margin
							// while keeping its aspect ratio. A Size of 24 leaves a box of 21 by
							// 21.
							IsParsing = true, 
							Stretch = global::Microsoft.UI.Xaml.Media.Stretch.Uniform, 
							Margin = new global::Microsoft.UI.Xaml.Thickness(1.5), 
							IsHitTestVisible = false
						}
						, (_) =>
						{
							global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(_, __settings);
							// The Path shape comes from the parent's BackData property.
							global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(_, global::Microsoft.UI.Xaml.Shapes.Path.DataProperty, new global::Microsoft.UI.Xaml.Data.Binding
							{
								Path = new global::Microsoft.UI.Xaml.PropertyPath("BackData")									, RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)
								
							});
							global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(_, global::Microsoft.UI.Xaml.Shapes.Shape.FillProperty, new global::Microsoft.UI.Xaml.Data.Binding
							{
								Path = new global::Microsoft.UI.Xaml.PropertyPath("BackForeground")									, RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)
								
							});
							global::Uno.UI.FrameworkElementHelper.SetBaseUri(_, __baseUri_Generic_51e67d9dd76fad2b0409f157236e649f);
							((global::Microsoft.UI.Xaml.FrameworkElement)_).CreationComplete();
						})),
						global::Uno.UI.GlobalStaticResources.__PreserveProperties(global::Galtaro.Components.Primitives.Generated.Generic_51e67d9dd76fad2b0409f157236e649fXamlApplyExtensions.Generic_51e67d9dd76fad2b0409f157236e649f_XamlApply(new global::Microsoft.UI.Xaml.Controls.Border() 
						{
							// A corner radius of 999 rounds the badge into a circle or pill at any
							// size up to about 1998. The badge is pinned to the bottom-right
							// corner.
							IsParsing = true, 
							Name = "PART_Badge", 
							CornerRadius = new global::Microsoft.UI.Xaml.CornerRadius(999d), 
							HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Right, 
							VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Bottom, 
							IsHitTestVisible = false, 
							Child = global::Uno.UI.GlobalStaticResources.__PreserveProperties(global::Galtaro.Components.Primitives.Generated.Generic_51e67d9dd76fad2b0409f157236e649fXamlApplyExtensions.Generic_51e67d9dd76fad2b0409f157236e649f_XamlApply(new global::Microsoft.UI.Xaml.Controls.FontIcon() 
							{
								// The front glyph sits inside the badge, so the badge's Background
								// (FrontBackground) shows around it.
								IsParsing = true, 
								Name = "PART_FrontGlyph", 
								FontWeight = global::Microsoft.UI.Text.FontWeights.ExtraBlack, 
								HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Center, 
								VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center
							}
							, (_) =>
							{
								global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(_, __settings);
								// The same element goes to three places: the component holder for
								// resource refresh, the name scope for lookup by name, and the
								// PART_FrontGlyph subject.
								__that._component_1 = (_);
								__nameScope.RegisterName("PART_FrontGlyph", (_));
								__that.PART_FrontGlyph = (_);
								global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(_, global::Microsoft.UI.Xaml.Controls.FontIcon.FontFamilyProperty, "SymbolThemeFontFamily", isThemeResourceExtension: true, isHotReloadSupported: default, context : global::Uno.UI.GlobalStaticResources.ResourceDictionarySingleton__Generic_51e67d9dd76fad2b0409f157236e649f.GetParseContext());
								// FrontGlyph and FrontForeground come from the parent, independent
								// of the back layer's values.
								global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(_, global::Microsoft.UI.Xaml.Controls.FontIcon.GlyphProperty, new global::Microsoft.UI.Xaml.Data.Binding
								{
									Path = new global::Microsoft.UI.Xaml.PropertyPath("FrontGlyph")										, RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)
									
								});
								global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(_, global::Microsoft.UI.Xaml.Controls.IconElement.ForegroundProperty, new global::Microsoft.UI.Xaml.Data.Binding
								{
									Path = new global::Microsoft.UI.Xaml.PropertyPath("FrontForeground")										, RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)
									
								});
								global::Uno.UI.FrameworkElementHelper.SetBaseUri(_, __baseUri_Generic_51e67d9dd76fad2b0409f157236e649f);
								((global::Microsoft.UI.Xaml.FrameworkElement)_).CreationComplete();
							}))
						}
						, (_) =>
						{
							global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(_, __settings);
							// The badge's child callback runs first, so PART_FrontGlyph is
							// registered before PART_Badge.
							__nameScope.RegisterName("PART_Badge", (_));
							__that.PART_Badge = (_);
							// FrontBackground is the badge's circle colour.
							global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(_, global::Microsoft.UI.Xaml.Controls.Border.BackgroundProperty, new global::Microsoft.UI.Xaml.Data.Binding
							{
								Path = new global::Microsoft.UI.Xaml.PropertyPath("FrontBackground")									, RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)
								
							});
							global::Uno.UI.FrameworkElementHelper.SetBaseUri(_, __baseUri_Generic_51e67d9dd76fad2b0409f157236e649f);
							((global::Microsoft.UI.Xaml.FrameworkElement)_).CreationComplete();
						}))
					}
				};
				// The Grid's callback runs only after all of its children exist. Its Width and
				// Height follow Size, which keeps the root square.
				dictionary.__rootInstance = global::Uno.UI.GlobalStaticResources.__PreserveProperties(global::Galtaro.Components.Primitives.Generated.Generic_51e67d9dd76fad2b0409f157236e649fXamlApplyExtensions.Generic_51e67d9dd76fad2b0409f157236e649f_XamlApply(__rootInstance, (_) =>
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(_, __settings);
					global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(_, global::Microsoft.UI.Xaml.FrameworkElement.WidthProperty, new global::Microsoft.UI.Xaml.Data.Binding
					{
						Path = new global::Microsoft.UI.Xaml.PropertyPath("Size")							, RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)
						
					});
					global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(_, global::Microsoft.UI.Xaml.FrameworkElement.HeightProperty, new global::Microsoft.UI.Xaml.Data.Binding
					{
						Path = new global::Microsoft.UI.Xaml.PropertyPath("Size")							, RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)
						
					});
					global::Uno.UI.FrameworkElementHelper.SetBaseUri(_, __baseUri_Generic_51e67d9dd76fad2b0409f157236e649f);
					((global::Microsoft.UI.Xaml.FrameworkElement)_).CreationComplete();
				}));
				if(__rootInstance is global::Microsoft.UI.Xaml.FrameworkElement fe)
				{
					// Loading triggers the refresh of the glyph font resources before the tree is
					// shown.
					fe.Loading += __UpdateBindingsAndResources;
					fe.Unloaded += __StopTracking;
				}
				if(__rootInstance is global::Microsoft.UI.Xaml.DependencyObject depObj)
				{
					// A name scope the root already has is kept as is. Only when there is none
					// does the root get this builder's scope, which holds PART_Badge and
					// PART_FrontGlyph.
					if(global::Microsoft.UI.Xaml.NameScope.GetNameScope(depObj) == null)
					{
						global::Microsoft.UI.Xaml.NameScope.SetNameScope(depObj, __nameScope);
						__nameScope.Owner = depObj;
					}
					// Registers this builder as an object referenced by the root element, which
					// ties it to the tree it built.
					global::Uno.UI.FrameworkElementHelper.AddObjectReference(depObj, this);
				}
				return __rootInstance;
			}
			
			/// <summary>
			/// Reads and writes the back glyph through its holder. It is null until Build runs the
			/// glyph's callback.
			/// </summary>
			private global::Microsoft.UI.Xaml.Controls.FontIcon _component_0
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Controls.FontIcon)_component_0_Holder.Instance;
				}
				set
				{
					_component_0_Holder.Instance = value;
				}
			}
			
			/// <summary>
			/// Reads and writes the front glyph, PART_FrontGlyph, through its own holder.
			/// </summary>
			private global::Microsoft.UI.Xaml.Controls.FontIcon _component_1
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Controls.FontIcon)_component_1_Holder.Instance;
				}
				set
				{
					_component_1_Holder.Instance = value;
				}
			}
			
			/// <summary>
			/// Each builder instance has its own scope, and the root adopts it only when it has no
			/// scope of its own.
			/// </summary>
			private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
					/// <summary>
					/// Both holders are created as style components (isStyleComponent: true).
					/// </summary>
					private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isStyleComponent: true);
					private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_1_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isStyleComponent: true);
					/// <summary>
					/// Each subject is keyed by a PART name, and the PART properties below read and
					/// write the element through it.
					/// </summary>
					private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _PART_BadgeSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject( false, "PART_Badge" );
					private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _PART_FrontGlyphSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject( false, "PART_FrontGlyph" );
					/// <summary>
					/// The badge Border, read back from its name subject once Build has assigned
					/// it.
					/// </summary>
					private global::Microsoft.UI.Xaml.Controls.Border PART_Badge
					{
						get
						{
							return (global::Microsoft.UI.Xaml.Controls.Border)_PART_BadgeSubject.ElementInstance;
						}
						set
						{
							_PART_BadgeSubject.ElementInstance = value;
						}
					}
					private global::Microsoft.UI.Xaml.Controls.FontIcon PART_FrontGlyph
					{
						get
						{
							return (global::Microsoft.UI.Xaml.Controls.FontIcon)_PART_FrontGlyphSubject.ElementInstance;
						}
						set
						{
							_PART_FrontGlyphSubject.ElementInstance = value;
						}
					}
					/// <summary>
					/// Resolves the resource-backed values, such as SymbolThemeFontFamily, on both
					/// glyphs again. This relies on Build having filled both holders before the
					/// root raises Loading.
					/// </summary>
					private void __UpdateBindingsAndResources(global::Microsoft.UI.Xaml.FrameworkElement s, object e)
					{
						global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
						global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_1);
					}
					private void __StopTracking(object s, global::Microsoft.UI.Xaml.RoutedEventArgs e)
					{
					}
		}
	}
}
