/*
 * Describes CompanyEditorViewModel to the Uno data-binding layer so bindings can reach its members
 * by name through delegates. Build() forwards to Build(null), which creates or reuses a
 * BindableType and runs MetadataBuilder_030.Build on it first. It then registers Model, EntityId,
 * Name and ToDto and returns that same object.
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

	internal static class MetadataBuilder_839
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
			// Must fit in a byte because of the cast below; it is ignored when a parent is passed.
			const int BINDABLETYPE_ID = 4;

			var result = parent ?? new global::Uno.UI.DataBinding.BindableType(
				(byte)BINDABLETYPE_ID,
				typeof(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.CompanyEditorViewModel));
			// Called before this type's own properties are added, on the same object that is
			// returned.
			MetadataBuilder_030.Build(result);

			// Model and ToDto have getters only, so bindings cannot assign them through this
			// metadata.
			result.AddProperty("Model", typeof(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.CompanyEditorModel), GetModel);
			result.AddProperty("EntityId", typeof(global::System.Int32), GetEntityId, SetEntityId);
			result.AddProperty("Name", typeof(global::System.String), GetName, SetName);
			result.AddProperty("ToDto", typeof(global::Uno.Extensions.Reactive.IAsyncCommand), GetToDto);

			return result;

			// Each local function casts instance to CompanyEditorViewModel, which throws
			// InvalidCastException for any other type, and none reads precedence.
			object GetModel(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.CompanyEditorViewModel)instance).Model;
			object GetEntityId(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.CompanyEditorViewModel)instance).EntityId;
			// An int cannot be unboxed from null, so a null value is ignored and EntityId keeps
			// its current number; a value boxed as long also fails, since unboxing needs an exact
			// int.
			void SetEntityId(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			{
				if(value != null)
				{
					((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.CompanyEditorViewModel)instance).EntityId = (global::System.Int32)value;
				}
			}
			object GetName(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.CompanyEditorViewModel)instance).Name;
			// String is a reference type, so null is assigned as is, while a non-string value
			// throws InvalidCastException.
			void SetName(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.CompanyEditorViewModel)instance).Name = (global::System.String)value;
			// Returns the command instance itself; executing it is a separate step.
			object GetToDto(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				=> ((global::Galtaro.Shell.Presentation.Entity.GeneralInfo.CompanyEditorViewModel)instance).ToDto;
		}
	}
	#pragma warning restore 657, 219
}
#pragma warning restore 105
#pragma warning restore CS1591
