#pragma warning disable CS0067
#pragma warning disable 67
namespace Galtaro.App;
internal static class MetadataBuilder_721
{
	internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(default);
	
	[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "`typeof(Type)` emits IL2111 because of `Type.TypeInitializer`, which is not used.")]
	[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "`typeof(Exception)` emits IL2026 because of `Exception.TargetSite`, which is not used.")]
	internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
	{
		var generated = parent ?? new global::Uno.UI.DataBinding.BindableType(9, typeof(global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel));
		generated.AddProperty("Value", typeof(global::Galtaro.Data.Dto.Entities.EntityDto), GetValue, SetValue);
		generated.AddProperty("Id", typeof(int), GetId, SetId);
		generated.AddProperty("EntityTypeId", typeof(int), GetEntityTypeId, SetEntityTypeId);
		generated.AddProperty("FileAs", typeof(string), GetFileAs, SetFileAs);
		generated.AddProperty("Name", typeof(string), GetName, SetName);
		generated.AddProperty("Directions", typeof(string), GetDirections, SetDirections);
		generated.AddProperty("Notes", typeof(string), GetNotes, SetNotes);
		generated.AddProperty("PopupNote", typeof(string), GetPopupNote, SetPopupNote);
		generated.AddProperty("IsActive", typeof(bool), GetIsActive, SetIsActive);
		return generated;
		
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111")]
		static object GetValue(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel)instance).Value;
	
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111")]
		static void SetValue(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel)instance).Value = (Galtaro.Data.Dto.Entities.EntityDto)value;
		static object GetId(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel)instance).Id;
	
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111")]
		static void SetId(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			if(value is not null)
			{
				((global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel)instance).Id = (int)value;
			}
		}
		static object GetEntityTypeId(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel)instance).EntityTypeId;
	
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111")]
		static void SetEntityTypeId(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			if(value is not null)
			{
				((global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel)instance).EntityTypeId = (int)value;
			}
		}
		static object GetFileAs(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel)instance).FileAs;
	
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111")]
		static void SetFileAs(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel)instance).FileAs = (string)value;
		static object GetName(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel)instance).Name;
	
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111")]
		static void SetName(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel)instance).Name = (string)value;
		static object GetDirections(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel)instance).Directions;
	
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111")]
		static void SetDirections(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel)instance).Directions = (string)value;
		static object GetNotes(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel)instance).Notes;
	
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111")]
		static void SetNotes(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel)instance).Notes = (string)value;
		static object GetPopupNote(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel)instance).PopupNote;
	
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111")]
		static void SetPopupNote(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel)instance).PopupNote = (string)value;
		static object GetIsActive(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel)instance).IsActive;
	
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111")]
		static void SetIsActive(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			if(value is not null)
			{
				((global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel)instance).IsActive = (bool)value;
			}
		}
	}
}
