#pragma warning disable CS0067
#pragma warning disable 67
namespace Galtaro.App;
internal static class MetadataBuilder_719
{
	internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(default);
	
	[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "`typeof(Type)` emits IL2111 because of `Type.TypeInitializer`, which is not used.")]
	[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "`typeof(Exception)` emits IL2026 because of `Exception.TargetSite`, which is not used.")]
	internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
	{
		var generated = parent ?? new global::Uno.UI.DataBinding.BindableType(5, typeof(global::Galtaro.Data.Dto.Entities.BindableEntitySearchResultDtoViewModel));
		generated.AddProperty("Value", typeof(global::Galtaro.Data.Dto.Entities.EntitySearchResultDto), GetValue, SetValue);
		generated.AddProperty("Id", typeof(int), GetId, SetId);
		generated.AddProperty("FileAs", typeof(string), GetFileAs, SetFileAs);
		generated.AddProperty("Name", typeof(string), GetName, SetName);
		generated.AddProperty("Matches", typeof(string[]), GetMatches, SetMatches);
		return generated;
		
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111")]
		static object GetValue(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntitySearchResultDtoViewModel)instance).Value;
	
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111")]
		static void SetValue(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntitySearchResultDtoViewModel)instance).Value = (Galtaro.Data.Dto.Entities.EntitySearchResultDto)value;
		static object GetId(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntitySearchResultDtoViewModel)instance).Id;
	
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111")]
		static void SetId(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
		{
			if(value is not null)
			{
				((global::Galtaro.Data.Dto.Entities.BindableEntitySearchResultDtoViewModel)instance).Id = (int)value;
			}
		}
		static object GetFileAs(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntitySearchResultDtoViewModel)instance).FileAs;
	
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111")]
		static void SetFileAs(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntitySearchResultDtoViewModel)instance).FileAs = (string)value;
		static object GetName(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntitySearchResultDtoViewModel)instance).Name;
	
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111")]
		static void SetName(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntitySearchResultDtoViewModel)instance).Name = (string)value;
		static object GetMatches(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntitySearchResultDtoViewModel)instance).Matches;
	
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111")]
		static void SetMatches(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntitySearchResultDtoViewModel)instance).Matches = (string[])value;
	}
}
