/*
 * Describes CompanyViewModel to the Uno data-binding layer by registering its members by name,
 * type and accessor delegates. Build() passes null to Build(parent), which creates or reuses a
 * BindableType. It lets MetadataBuilder_030.Build fill it first, then adds Model, IsBusy,
 * CurrentEntity, GeneralInfo, Entity, EntitySeeder and UpdateAsync. IsBusy is the only member
 * given a setter, so bindings can change nothing else on the view model through this metadata.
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

	internal static class MetadataBuilder_840
	{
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
			// Cast to byte below, so it has to lie in 0 to 255; unused when a parent is supplied.
			const int BINDABLETYPE_ID = 7;

			// With a parent, the properties are added to that object and the same reference is
			// returned.
			var result = parent ?? new global::Uno.UI.DataBinding.BindableType(
				(byte)BINDABLETYPE_ID,
				typeof(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.CompanyViewModel));
			// Ordering matters only in that these entries are registered before the ones added
			// below.
			MetadataBuilder_030.Build(result);

			result.AddProperty("Model", typeof(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.CompanyModel), GetModel);
			result.AddProperty("IsBusy", typeof(global::System.Boolean), GetIsBusy, SetIsBusy);
			result.AddProperty("CurrentEntity", typeof(global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel), GetCurrentEntity);
			result.AddProperty("GeneralInfo", typeof(global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel), GetGeneralInfo);
			// Entity and EntitySeeder share the declared type BindableEntityDtoViewModel but read
			// separate members of the view model.
			result.AddProperty("Entity", typeof(global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel), GetEntity);
			result.AddProperty("EntitySeeder", typeof(global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel), GetEntitySeeder);
			result.AddProperty("UpdateAsync", typeof(global::Uno.Extensions.Reactive.IAsyncCommand), GetUpdateAsync);

			return result;

			// All accessors cast instance to CompanyViewModel and throw InvalidCastException for
			// other types, and the precedence argument goes unused.
			object GetModel(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.CompanyViewModel)instance).Model;
			object GetIsBusy(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.CompanyViewModel)instance).IsBusy;
			// A null value is skipped because unboxing it to bool would throw, so IsBusy stays at
			// its prior value.
			void SetIsBusy(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			{
				if(value != null)
				{
					((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.CompanyViewModel)instance).IsBusy = (global::System.Boolean)value;
				}
			}
			object GetCurrentEntity(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.CompanyViewModel)instance).CurrentEntity;
			object GetGeneralInfo(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.CompanyViewModel)instance).GeneralInfo;
			object GetEntity(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.CompanyViewModel)instance).Entity;
			object GetEntitySeeder(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.CompanyViewModel)instance).EntitySeeder;
			// Returns the stored command object without running it.
			object GetUpdateAsync(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.CompanyViewModel)instance).UpdateAsync;
		}
	}
	#pragma warning restore 657, 219
}
#pragma warning restore 105
#pragma warning restore CS1591
