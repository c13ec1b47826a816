/*
 * Registers bindable-property metadata for PromotionViewModel, so Uno bindings can get and set its
 * members through static delegates. Build creates a new BindableType or reuses the one passed in,
 * lets MetadataBuilder_030 add its entries first, then adds each property with a getter and, for
 * writable ones, a setter. Accessors cast the instance to PromotionViewModel and ignore
 * precedence; the bool and uint setters skip null, while the list setters assign it.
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
/// Stateless; the only shared data is the BindableType instance that Build returns.
/// </summary>
internal static class MetadataBuilder_859
{
	/// <summary>
	/// Delegates to the overload with null, which allocates a new BindableType.
	/// </summary>
	[UnconditionalSuppressMessage("Trimming", "IL2026")]
	[UnconditionalSuppressMessage("Trimming", "IL2111")]
	internal static IBindableType Build()
		=> Build(null);

	[UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "`typeof(Exception)` emits IL2026 because of `Exception.TargetSite`, which is not used.")]
	[UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "`typeof(Type)` emits IL2111 because of `Type.TypeInitializer`, which is not used.")]
	internal static IBindableType Build(BindableType? parent)
	{
		// A supplied parent is filled in place and returned, so no second type object is created.
		var type = parent ?? new BindableType(12, typeof(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionViewModel));

		// Called before this file's own AddProperty calls, so the entries on type start with
		// whatever MetadataBuilder_030 adds.
		Galtaro.App.MetadataBuilder_030.Build(type);
		type.AddProperty("Model", typeof(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionModel), GetModel, null);
		type.AddProperty("IsBusy", typeof(bool), GetIsBusy, SetIsBusy);
		// CurrentEntity and GeneralInfo have no setter, so bindings can read these objects but not
		// swap them.
		type.AddProperty("CurrentEntity", typeof(global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel), GetCurrentEntity, null);
		type.AddProperty("GeneralInfo", typeof(global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel), GetGeneralInfo, null);
		type.AddProperty("CustomerPromotions", typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerPromotionDto>), GetCustomerPromotions, SetCustomerPromotions);
		// CurrentPage, PageSize and TotalCount are declared as uint and their setters unbox to
		// uint, so a binding must supply uint values.
		type.AddProperty("CurrentPage", typeof(uint), GetCurrentPage, SetCurrentPage);
		type.AddProperty("PageSize", typeof(uint), GetPageSize, SetPageSize);
		type.AddProperty("TotalCount", typeof(uint), GetTotalCount, SetTotalCount);
		// PagedCustomerPromotions is registered as its own writable list next to
		// CustomerPromotions; this metadata does not tie the two members together.
		type.AddProperty("PagedCustomerPromotions", typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerPromotionDto>), GetPagedCustomerPromotions, SetPagedCustomerPromotions);
		type.AddProperty("PromotionsSeeder", typeof(bool), GetPromotionsSeeder, SetPromotionsSeeder);
		// Both commands are read-only entries whose getters hand the view model's IAsyncCommand to
		// the binding.
		type.AddProperty("UpsertPromotionAsync", typeof(global::Uno.Extensions.Reactive.IAsyncCommand), GetUpsertPromotionAsync, null);
		type.AddProperty("DeletePromotionAsync", typeof(global::Uno.Extensions.Reactive.IAsyncCommand), GetDeletePromotionAsync, null);

		return type;
	}

	private static object GetModel(object instance, DependencyPropertyValuePrecedences? precedence)
		=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionViewModel)instance).Model;

	/// <summary>
	/// Returns IsBusy boxed as object.
	/// </summary>
	private static object GetIsBusy(object instance, DependencyPropertyValuePrecedences? precedence)
		=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionViewModel)instance).IsBusy;

	/// <summary>
	/// Skipping null avoids a NullReferenceException when unboxing into bool, so IsBusy keeps its
	/// value.
	/// </summary>
	private static void SetIsBusy(object instance, object value, DependencyPropertyValuePrecedences? precedence)
	{
		if(value is not null)
		{
			((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionViewModel)instance).IsBusy = (bool)value;
		}
	}

	private static object GetCurrentEntity(object instance, DependencyPropertyValuePrecedences? precedence)
		=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionViewModel)instance).CurrentEntity;

	private static object GetGeneralInfo(object instance, DependencyPropertyValuePrecedences? precedence)
		=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionViewModel)instance).GeneralInfo;

	private static object GetCustomerPromotions(object instance, DependencyPropertyValuePrecedences? precedence)
		=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionViewModel)instance).CustomerPromotions;

	/// <summary>
	/// Assigns directly, including null; a value that is not an IReadOnlyList of
	/// CustomerPromotionDto throws InvalidCastException.
	/// </summary>
	private static void SetCustomerPromotions(object instance, object value, DependencyPropertyValuePrecedences? precedence)
	{
		((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionViewModel)instance).CustomerPromotions = (global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerPromotionDto>)value;
	}

	private static object GetCurrentPage(object instance, DependencyPropertyValuePrecedences? precedence)
		=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionViewModel)instance).CurrentPage;

	/// <summary>
	/// Unboxing to uint requires an exact boxed uint: a boxed int of 3 passes the null check and
	/// still throws InvalidCastException, while null leaves CurrentPage unchanged.
	/// </summary>
	private static void SetCurrentPage(object instance, object value, DependencyPropertyValuePrecedences? precedence)
	{
		if(value is not null)
		{
			((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionViewModel)instance).CurrentPage = (uint)value;
		}
	}

	private static object GetPageSize(object instance, DependencyPropertyValuePrecedences? precedence)
		=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionViewModel)instance).PageSize;

	/// <summary>
	/// Same rule as SetCurrentPage; a null value keeps the current PageSize.
	/// </summary>
	private static void SetPageSize(object instance, object value, DependencyPropertyValuePrecedences? precedence)
	{
		if(value is not null)
		{
			((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionViewModel)instance).PageSize = (uint)value;
		}
	}

	private static object GetTotalCount(object instance, DependencyPropertyValuePrecedences? precedence)
		=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionViewModel)instance).TotalCount;

	/// <summary>
	/// The same null skip and exact-uint unboxing apply to TotalCount.
	/// </summary>
	private static void SetTotalCount(object instance, object value, DependencyPropertyValuePrecedences? precedence)
	{
		if(value is not null)
		{
			((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionViewModel)instance).TotalCount = (uint)value;
		}
	}

	private static object GetPagedCustomerPromotions(object instance, DependencyPropertyValuePrecedences? precedence)
		=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionViewModel)instance).PagedCustomerPromotions;

	/// <summary>
	/// Like SetCustomerPromotions, null is written through rather than skipped.
	/// </summary>
	private static void SetPagedCustomerPromotions(object instance, object value, DependencyPropertyValuePrecedences? precedence)
	{
		((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionViewModel)instance).PagedCustomerPromotions = (global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerPromotionDto>)value;
	}

	private static object GetPromotionsSeeder(object instance, DependencyPropertyValuePrecedences? precedence)
		=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionViewModel)instance).PromotionsSeeder;

	/// <summary>
	/// Null leaves PromotionsSeeder unchanged; any non-null value must be a boxed bool.
	/// </summary>
	private static void SetPromotionsSeeder(object instance, object value, DependencyPropertyValuePrecedences? precedence)
	{
		if(value is not null)
		{
			((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionViewModel)instance).PromotionsSeeder = (bool)value;
		}
	}

	private static object GetUpsertPromotionAsync(object instance, DependencyPropertyValuePrecedences? precedence)
		=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionViewModel)instance).UpsertPromotionAsync;

	/// <summary>
	/// Returns DeletePromotionAsync; no setter is registered, so bindings cannot write it.
	/// </summary>
	private static object GetDeletePromotionAsync(object instance, DependencyPropertyValuePrecedences? precedence)
		=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.PromotionViewModel)instance).DeletePromotionAsync;
}
