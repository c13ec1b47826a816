namespace Galtaro.Shell.Presentation.Editors
{
	using Entity = global::Galtaro.Data.Dto.Entity;
	using Galtaro.Shell.Presentation.Entity.GeneralInfo;
	using Galtaro.Shell.Presentation.Common;
	using Galtaro.Data.Dto;
	using Galtaro.Data.Dto.Results;
	using Galtaro.Shell.Presentation.Models;
	using Microsoft.UI.Xaml;
	using Microsoft.UI.Xaml.Controls;
	using Microsoft.UI.Xaml.Data;

	public sealed partial class EntityIntakeControl : global::Microsoft.UI.Xaml.Controls.UserControl
	{
		private delegate bool XBindValueGetter(EntityIntakeControl owner, out object value);

		private void SetUpAddressEditor(AddressEditorControl addressEditor)
		{
			this.AddressEditor = addressEditor;
		}

		private void SetUpFormColumnA(StackPanel formColumn)
		{
			this.FormColA = formColumn;
			Grid.SetRow(formColumn, 1);
			Grid.SetColumn(formColumn, 0);
		}

		private void SetUpContactsItems(ItemsControl contactsItems)
		{
			this._component_9 = contactsItems;
			this.ContactsItems = contactsItems;
			BindItemsSourceOnce(contactsItems, TryGetInstance_xBind_2);
		}

		private void SetUpAddContactIcon(FontIcon icon)
		{
			this._component_10 = icon;
			ApplyResource(icon, FontIcon.FontFamilyProperty, "SymbolThemeFontFamily", true);
		}

		private void SetUpAddContactButton(Button button)
		{
			this.AddContactButton = button;
			button.Click += ContactDuplicateCard_Click;
			button.KeyDown += Cta_KeyDown;
			ToolTipService.SetToolTip(button, "Add contact (Space or Enter)");
		}

		private void SetUpPromotionItems(ItemsControl promotionItems)
		{
			this._component_11 = promotionItems;
			BindItemsSourceOnce(promotionItems, TryGetInstance_xBind_3);
		}

		private void SetUpAddPromotionIcon(FontIcon icon)
		{
			this._component_12 = icon;
			ApplyResource(icon, FontIcon.FontFamilyProperty, "SymbolThemeFontFamily", true);
		}

		private void SetUpAddPromotionButton(Button button)
		{
			this.AddPromotionButton = button;
			button.Click += PromotionDuplicateCard_Click;
			button.KeyDown += Cta_KeyDown;
			ToolTipService.SetToolTip(button, "Add promotion (Space or Enter)");
		}

		private void SetUpFormColumnB(StackPanel formColumn)
		{
			this.FormColB = formColumn;
			Grid.SetRow(formColumn, 2);
			Grid.SetColumn(formColumn, 0);
		}

		private void SetUpErrorText(TextBlock errorText)
		{
			this._component_13 = errorText;
			Grid.SetRow(errorText, 3);
			Grid.SetColumn(errorText, 0);
			Grid.SetColumnSpan(errorText, 2);
			errorText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("ErrorMessage") });
			ApplyResource(errorText, TextBlock.ForegroundProperty, "SystemFillColorCriticalBrush", true);
			errorText.SetBinding(UIElement.VisibilityProperty, new Binding
			{
				Path = new PropertyPath("ErrorMessage"),
				Converter = FindConverter("StringIsNullOrWhiteSpaceToVisibilityConverter")
			});
		}

		private void SetUpCardsGrid(Grid cardsGrid)
		{
			this.CardsGrid = cardsGrid;
		}

		private void SetUpDuplicatesIcon(FontIcon icon)
		{
			this._component_14 = icon;
			ApplyResource(icon, FontIcon.FontFamilyProperty, "SymbolThemeFontFamily", true);
			ApplyResource(icon, IconElement.ForegroundProperty, "SystemFillColorCautionBrush", true);
		}

		private void SetUpDuplicatesTitle(TextBlock title)
		{
			this._component_15 = title;
			ApplyResource(title, FrameworkElement.StyleProperty, "BodyStrongTextBlockStyle", true);
		}

		private void SetUpDuplicatesBanner(Border banner)
		{
			this._component_16 = banner;
			ApplyResource(banner, FrameworkElement.BackgroundProperty, "SystemFillColorCautionBackgroundBrush", true);
			banner.SetBinding(UIElement.VisibilityProperty, CreateHasDuplicatesVisibilityBinding());
		}

		private void SetUpNoDuplicatesText(TextBlock text)
		{
			this._component_17 = text;
			ApplyResource(text, FrameworkElement.StyleProperty, "GaltaroSupportingTextStyle", false);
			text.SetBinding(UIElement.VisibilityProperty, CreateHasDuplicatesVisibilityBinding("invert"));
		}

		private void SetUpDuplicatesHintText(TextBlock text)
		{
			this._component_18 = text;
			ApplyResource(text, FrameworkElement.StyleProperty, "GaltaroSupportingTextStyle", false);
			text.SetBinding(UIElement.VisibilityProperty, CreateHasDuplicatesVisibilityBinding());
		}

		private void SetUpDuplicatesList(ListView duplicatesList)
		{
			duplicatesList.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Path = new PropertyPath("Duplicates") });
			duplicatesList.ItemClick += ContactDuplicatesList_ItemClick;
			duplicatesList.SetBinding(UIElement.VisibilityProperty, CreateHasDuplicatesVisibilityBinding());
		}

		private void SetUpDuplicatesCard(Border card)
		{
			this._component_19 = card;
			this.DuplicatesCard = card;
			Grid.SetRow(card, 1);
			Grid.SetColumn(card, 0);
			Grid.SetColumnSpan(card, 2);
			ApplyResource(card, FrameworkElement.BackgroundProperty, "CardBackgroundFillColorDefaultBrush", true);
			ApplyResource(card, Border.BorderBrushProperty, "CardStrokeColorDefaultBrush", true);
		}

		private void SetUpLayoutRoot(Grid layoutRoot)
		{
			this.LayoutRoot = layoutRoot;

			var layoutStates = new VisualStateGroup { Name = "LayoutStates" };

			var narrowLayout = CreateLayoutState("NarrowLayout", 0);
			this.NarrowLayout = narrowLayout;
			layoutStates.States.Add(narrowLayout);

			var mediumLayout = CreateLayoutState("MediumLayout", 900);
			this.MediumLayout = mediumLayout;
			layoutStates.States.Add(mediumLayout);

			var wideLayout = CreateLayoutState("WideLayout", 1300);
			this.WideLayout = wideLayout;
			layoutStates.States.Add(wideLayout);

			VisualStateManager.SetVisualStateGroups(layoutRoot, new[] { layoutStates });
		}

		private static VisualState CreateLayoutState(string name, double minWindowWidth)
		{
			var state = new VisualState { Name = name };
			state.StateTriggers.Add(new AdaptiveTrigger { MinWindowWidth = minWindowWidth });
			return state;
		}

		private void BindItemsSourceOnce(ItemsControl items, XBindValueGetter getValue)
		{
			items.SetBinding(
				ItemsControl.ItemsSourceProperty,
				global::Uno.UI.Helpers.Xaml.ApplyExtensions.BindingApply(
					new Binding { Mode = BindingMode.OneTime },
					this,
					(binding, target) => global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(
						binding,
						target,
						context => context is EntityIntakeControl owner && getValue(owner, out var value) ? (true, value) : (false, null),
						null,
						null)));
		}

		private static Binding CreateHasDuplicatesVisibilityBinding(object converterParameter = null)
		{
			return new Binding
			{
				Path = new PropertyPath("HasDuplicates"),
				Converter = FindConverter("BoolToVisibilityConverter"),
				ConverterParameter = converterParameter
			};
		}

		private static void ApplyResource(DependencyObject target, DependencyProperty property, string key, bool isThemeResource)
		{
			global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(target, property, key, isThemeResource, false, GlobalStaticResources.__ParseContext_);
		}

		private static IValueConverter FindConverter(string key)
		{
			return (IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(key, typeof(IValueConverter), GlobalStaticResources.__ParseContext_);
		}
	}
}
