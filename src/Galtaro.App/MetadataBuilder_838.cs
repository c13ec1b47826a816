/*
 * Describes AddressViewModel to the Uno data-binding layer by registering each bindable member
 * under its name and declared type, with a getter delegate and, for writable members, a setter
 * delegate. The parameterless Build forwards to Build(null). That call creates a BindableType, or
 * takes the one it is handed, and runs MetadataBuilder_030.Build on it. It then adds this view
 * model's properties and returns the same object. The only state is that BindableType, so the
 * local functions below act purely on the instance the binding layer passes in.
 */
using global::System;
using global::System.CodeDom.Compiler;
using global::System.Collections.Generic;
using global::System.Collections.Specialized;
using global::System.ComponentModel;
using global::System.Linq;
using global::System.Text;
using global::System.Windows.Input;
using global::Uno;
using global::Uno.Extensions;
using global::Uno.Foundation;
using global::Uno.Logging;
using global::Uno.Collections;
using global::Uno.Disposables;
using global::Uno.Runtime.Profiler;
using global::Uno.Runtime.Profiler.CustomEvents;
using global::Microsoft.UI;
using global::Microsoft.UI.Xaml;
using global::Microsoft.UI.Xaml.Controls;
using global::Microsoft.UI.Xaml.Data;
using global::Microsoft.UI.Xaml.Input;
using global::Microsoft.UI.Xaml.Media;
using global::Microsoft.UI.Xaml.Media.Animation;
using global::Windows.UI;
using global::Microsoft.UI.Dispatching;

#pragma warning disable 105
#pragma warning disable CS1591

namespace Galtaro.App
{
	#pragma warning disable 657, 219

	/// <summary>
	/// Holds no fields of its own, so each Build call without a parent yields a separate
	/// BindableType and nothing is cached between calls.
	/// </summary>
	internal static class MetadataBuilder_838
	{
		/// <summary>
		/// Passing null makes the two-argument overload build a fresh BindableType instead of
		/// extending one supplied by a caller.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111")]
		internal static global::Uno.UI.DataBinding.IBindableType Build()
		{
			return Build(null);
		}

		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "`typeof(Exception)` emits IL2026 because of `Exception.TargetSite`, which is not used.")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "`typeof(Type)` emits IL2111 because of `Type.TypeInitializer`, which is not used.")]
		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			// The constant is cast to byte, and constant conversions are checked at compile time,
			// so the identifier must stay within 0 to 255.
			const int BINDABLETYPE_ID = 12;

			// When a parent is given, it is filled in place and returned, and the identifier and
			// type named here are not used.
			var result = parent ?? new global::Uno.UI.DataBinding.BindableType(
				(byte)BINDABLETYPE_ID,
				typeof(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.AddressViewModel));
			// Runs on the same object before any property below is added, so whatever it registers
			// is in place first.
			MetadataBuilder_030.Build(result);

			// Model, CurrentEntity, GeneralInfo and the two command properties receive only a
			// getter, so this metadata offers no way for a binding to assign them.
			result.AddProperty("Model", typeof(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.AddressModel), GetModel);
			// IsBusy, CurrentPage, PageSize, TotalCount and AddresssSeeder are value types, and
			// their setters skip a null value rather than try to unbox it.
			result.AddProperty("IsBusy", typeof(global::System.Boolean), GetIsBusy, SetIsBusy);
			result.AddProperty("CurrentEntity", typeof(global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel), GetCurrentEntity);
			result.AddProperty("GeneralInfo", typeof(global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel), GetGeneralInfo);
			// Addresses and PagedAddresses take a setter that assigns whatever reference arrives,
			// including null.
			result.AddProperty("Addresses", typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Models.Entity.EntityAddressVM>), GetAddresses, SetAddresses);
			result.AddProperty("CurrentPage", typeof(global::System.UInt32), GetCurrentPage, SetCurrentPage);
			result.AddProperty("PageSize", typeof(global::System.UInt32), GetPageSize, SetPageSize);
			result.AddProperty("TotalCount", typeof(global::System.UInt32), GetTotalCount, SetTotalCount);
			result.AddProperty("PagedAddresses", typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Models.Entity.EntityAddressVM>), GetPagedAddresses, SetPagedAddresses);
			result.AddProperty("AddresssSeeder", typeof(global::System.Boolean), GetAddresssSeeder, SetAddresssSeeder);
			result.AddProperty("UpsertAddressAsync", typeof(global::Uno.Extensions.Reactive.IAsyncCommand), GetUpsertAddressAsync);
			result.AddProperty("DeleteAddressAsync", typeof(global::Uno.Extensions.Reactive.IAsyncCommand), GetDeleteAddressAsync);

			return result;

			// Every getter and setter below casts instance to AddressViewModel, so an object of
			// any other type throws InvalidCastException. The precedence argument is accepted but
			// never read.
			object GetModel(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.AddressViewModel)instance).Model;
			object GetIsBusy(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.AddressViewModel)instance).IsBusy;
			// Unboxing null to bool would throw NullReferenceException, so a null value leaves
			// IsBusy as it was instead of setting it to false.
			void SetIsBusy(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			{
				if(value != null)
				{
					((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.AddressViewModel)instance).IsBusy = (global::System.Boolean)value;
				}
			}
			object GetCurrentEntity(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.AddressViewModel)instance).CurrentEntity;
			object GetGeneralInfo(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.AddressViewModel)instance).GeneralInfo;
			object GetAddresses(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.AddressViewModel)instance).Addresses;
			// A value that is not an IReadOnlyList of EntityAddressVM throws InvalidCastException,
			// while null is stored unchanged.
			void SetAddresses(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.AddressViewModel)instance).Addresses = (global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Models.Entity.EntityAddressVM>)value;
			object GetCurrentPage(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.AddressViewModel)instance).CurrentPage;
			// Unboxing requires the exact type: a value boxed as int 3 is not converted to uint 3
			// but throws InvalidCastException, so the value must arrive boxed as uint.
			void SetCurrentPage(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			{
				if(value != null)
				{
					((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.AddressViewModel)instance).CurrentPage = (global::System.UInt32)value;
				}
			}
			object GetPageSize(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.AddressViewModel)instance).PageSize;
			void SetPageSize(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			{
				if(value != null)
				{
					((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.AddressViewModel)instance).PageSize = (global::System.UInt32)value;
				}
			}
			// Reads TotalCount straight from the view model. No check ties it to the length of
			// Addresses or PagedAddresses.
			object GetTotalCount(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.AddressViewModel)instance).TotalCount;
			void SetTotalCount(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			{
				if(value != null)
				{
					((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.AddressViewModel)instance).TotalCount = (global::System.UInt32)value;
				}
			}
			object GetPagedAddresses(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.AddressViewModel)instance).PagedAddresses;
			// Same rule as SetAddresses: the cast fails for other list types and passes null
			// through.
			void SetPagedAddresses(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.AddressViewModel)instance).PagedAddresses = (global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Shell.Models.Entity.EntityAddressVM>)value;
			object GetAddresssSeeder(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.AddressViewModel)instance).AddresssSeeder;
			// As with IsBusy, a null value is ignored, so the flag keeps its previous state.
			void SetAddresssSeeder(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			{
				if(value != null)
				{
					((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.AddressViewModel)instance).AddresssSeeder = (global::System.Boolean)value;
				}
			}
			// Hands back the command object stored on the view model. Reading it does not execute
			// anything.
			object GetUpsertAddressAsync(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.AddressViewModel)instance).UpsertAddressAsync;
			object GetDeleteAddressAsync(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.AddressViewModel)instance).DeleteAddressAsync;
		}
	}
	#pragma warning restore 657, 219
}
#pragma warning restore 105
#pragma warning restore CS1591
