/*
 * Registers the bindable-property metadata of PromotionEditorViewModel, so the Uno binding engine
 * can read and write its members through static delegates instead of reflection. Build either
 * creates a fresh BindableType for that view model or extends one passed in. It first lets
 * MetadataBuilder_030 add its entries to the same instance, then adds one entry per property with
 * a getter and, where the property is writable, a setter. Every accessor casts the untyped
 * instance to the view model and ignores the precedence argument; value-type setters drop null,
 * while reference-type setters pass null through.
 */
using System.Diagnostics.CodeAnalysis;
using Windows.UI.Core;
using Windows.UI.Text;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Uno.UI.DataBinding;
using Uno.UI;

namespace Galtaro.App;

/// <summary>
/// Holds no state; each call to Build produces or fills a BindableType and returns it.
/// </summary>
internal static class MetadataBuilder_858
{
	/// <summary>
	/// Parameterless entry point that always starts from a new BindableType, because passing null
	/// makes the overload allocate one.
	/// </summary>
	[UnconditionalSuppressMessage("Trimming", "IL2026")]
	[UnconditionalSuppressMessage("Trimming", "IL2111")]
	internal static IBindableType Build()
		=> Build(null);

	/// <summary>
	/// When parent is non-null, no new object is created and the properties below are appended to
	/// it, so the result is the same instance the caller passed.
	/// </summary>
	[UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "`typeof(Exception)` emits IL2026 because of `Exception.TargetSite`, which is not used.")]
	[UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "`typeof(Type)` emits IL2111 because of `Type.TypeInitializer`, which is not used.")]
	internal static IBindableType Build(BindableType? parent)
	{
		var type = parent ?? new BindableType(13, typeof(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionEditorViewModel));

		// Runs before any property of this view model is added, so entries registered by
		// MetadataBuilder_030 land on the type first.
		Galtaro.App.MetadataBuilder_030.Build(type);
		// A null setter makes Model read-only to bindings; only GetModel is wired.
		type.AddProperty("Model", typeof(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionEditorModel), GetModel, null);
		// Each name string must match the view model's member exactly, because bindings look the
		// entry up by this name while the delegate reaches the member directly.
		type.AddProperty("CustomerPromotionId", typeof(int), GetCustomerPromotionId, SetCustomerPromotionId);
		type.AddProperty("EntityId", typeof(int), GetEntityId, SetEntityId);
		type.AddProperty("PromotionId", typeof(int), GetPromotionId, SetPromotionId);
		type.AddProperty("PromotionCode", typeof(string), GetPromotionCode, SetPromotionCode);
		type.AddProperty("PromotionDate", typeof(global::System.DateTime), GetPromotionDate, SetPromotionDate);
		type.AddProperty("OrderId", typeof(int), GetOrderId, SetOrderId);
		type.AddProperty("EventId", typeof(int), GetEventId, SetEventId);
		// The declared type is the read-only list interface, so SetPromotions accepts any object
		// implementing it and throws InvalidCastException for anything else.
		type.AddProperty("Promotions", typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PromotionDto>), GetPromotions, SetPromotions);
		type.AddProperty("PromotionSearchText", typeof(string), GetPromotionSearchText, SetPromotionSearchText);
		type.AddProperty("FilteredPromotions", typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PromotionDto>), GetFilteredPromotions, SetFilteredPromotions);
		// Commands are exposed read-only; bindings can fetch InitializeAsync but never replace it.
		type.AddProperty("InitializeAsync", typeof(global::Uno.Extensions.Reactive.IAsyncCommand), GetInitializeAsync, null);
		type.AddProperty("ToDto", typeof(global::Uno.Extensions.Reactive.IAsyncCommand), GetToDto, null);

		return type;
	}

	/// <summary>
	/// Getters return object, so int, DateTime and bool values come back boxed.
	/// </summary>
	private static object GetModel(object instance, DependencyPropertyValuePrecedences? precedence)
		=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionEditorViewModel)instance).Model;

	private static object GetCustomerPromotionId(object instance, DependencyPropertyValuePrecedences? precedence)
		=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionEditorViewModel)instance).CustomerPromotionId;

	/// <summary>
	/// The null check guards the unboxing below: unboxing null into int would throw
	/// NullReferenceException, so a null from a binding leaves CustomerPromotionId unchanged.
	/// </summary>
	private static void SetCustomerPromotionId(object instance, object value, DependencyPropertyValuePrecedences? precedence)
	{
		// Unboxing needs an exact boxed int; a boxed long of 5, for example, passes this check and
		// then throws InvalidCastException.
		if(value is not null)
		{
			((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionEditorViewModel)instance).CustomerPromotionId = (int)value;
		}
	}

	private static object GetEntityId(object instance, DependencyPropertyValuePrecedences? precedence)
		=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionEditorViewModel)instance).EntityId;

	private static void SetEntityId(object instance, object value, DependencyPropertyValuePrecedences? precedence)
	{
		if(value is not null)
		{
			((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionEditorViewModel)instance).EntityId = (int)value;
		}
	}

	private static object GetPromotionId(object instance, DependencyPropertyValuePrecedences? precedence)
		=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionEditorViewModel)instance).PromotionId;

	private static void SetPromotionId(object instance, object value, DependencyPropertyValuePrecedences? precedence)
	{
		if(value is not null)
		{
			((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionEditorViewModel)instance).PromotionId = (int)value;
		}
	}

	private static object GetPromotionCode(object instance, DependencyPropertyValuePrecedences? precedence)
		=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionEditorViewModel)instance).PromotionCode;

	/// <summary>
	/// No null check here because string is a reference type, so a null value clears PromotionCode
	/// instead of being skipped.
	/// </summary>
	private static void SetPromotionCode(object instance, object value, DependencyPropertyValuePrecedences? precedence)
	{
		((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionEditorViewModel)instance).PromotionCode = (string)value;
	}

	private static object GetPromotionDate(object instance, DependencyPropertyValuePrecedences? precedence)
		=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionEditorViewModel)instance).PromotionDate;

	/// <summary>
	/// Same null skip as the int setters; a null value keeps the current PromotionDate.
	/// </summary>
	private static void SetPromotionDate(object instance, object value, DependencyPropertyValuePrecedences? precedence)
	{
		if(value is not null)
		{
			((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionEditorViewModel)instance).PromotionDate = (global::System.DateTime)value;
		}
	}

	private static object GetOrderId(object instance, DependencyPropertyValuePrecedences? precedence)
		=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionEditorViewModel)instance).OrderId;

	private static void SetOrderId(object instance, object value, DependencyPropertyValuePrecedences? precedence)
	{
		if(value is not null)
		{
			((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionEditorViewModel)instance).OrderId = (int)value;
		}
	}

	private static object GetEventId(object instance, DependencyPropertyValuePrecedences? precedence)
		=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionEditorViewModel)instance).EventId;

	private static void SetEventId(object instance, object value, DependencyPropertyValuePrecedences? precedence)
	{
		if(value is not null)
		{
			((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionEditorViewModel)instance).EventId = (int)value;
		}
	}

	private static object GetPromotions(object instance, DependencyPropertyValuePrecedences? precedence)
		=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionEditorViewModel)instance).Promotions;

	/// <summary>
	/// Assigns directly with no null check, so a null value replaces the list with null.
	/// </summary>
	private static void SetPromotions(object instance, object value, DependencyPropertyValuePrecedences? precedence)
	{
		((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionEditorViewModel)instance).Promotions = (global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PromotionDto>)value;
	}

	private static object GetPromotionSearchText(object instance, DependencyPropertyValuePrecedences? precedence)
		=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionEditorViewModel)instance).PromotionSearchText;

	private static void SetPromotionSearchText(object instance, object value, DependencyPropertyValuePrecedences? precedence)
	{
		((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionEditorViewModel)instance).PromotionSearchText = (string)value;
	}

	private static object GetFilteredPromotions(object instance, DependencyPropertyValuePrecedences? precedence)
		=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionEditorViewModel)instance).FilteredPromotions;

	private static void SetFilteredPromotions(object instance, object value, DependencyPropertyValuePrecedences? precedence)
	{
		((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionEditorViewModel)instance).FilteredPromotions = (global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.PromotionDto>)value;
	}

	/// <summary>
	/// InitializeAsync and ToDto have only getters, each returning the view model's command as
	/// object.
	/// </summary>
	private static object GetInitializeAsync(object instance, DependencyPropertyValuePrecedences? precedence)
		=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionEditorViewModel)instance).InitializeAsync;

	private static object GetToDto(object instance, DependencyPropertyValuePrecedences? precedence)
		=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionEditorViewModel)instance).ToDto;
}
