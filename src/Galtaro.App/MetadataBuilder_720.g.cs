#pragma warning disable CS0067
#pragma warning disable 67
namespace Galtaro.App;
internal static class MetadataBuilder_720
{
	internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(default);
	
	[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "`typeof(Type)` emits IL2111 because of `Type.TypeInitializer`, which is not used.")]
	[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "`typeof(Exception)` emits IL2026 because of `Exception.TargetSite`, which is not used.")]
	internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
	{
		var generated = parent ?? new global::Uno.UI.DataBinding.BindableType(15, typeof(global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel));
		generated.AddProperty("Value", typeof(global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto), GetValue, SetValue);
		generated.AddProperty("EntityDto", typeof(global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel), GetEntityDto, default);
		generated.AddProperty("CompanyDtos", typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityCompanyDto>), GetCompanyDtos, SetCompanyDtos);
		generated.AddProperty("TagDtos", typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityTagEntityDto>), GetTagDtos, SetTagDtos);
		generated.AddProperty("AddressDtos", typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityAddressDto>), GetAddressDtos, SetAddressDtos);
		generated.AddProperty("PersonDtos", typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityPersonDto>), GetPersonDtos, SetPersonDtos);
		generated.AddProperty("ContactDtos", typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityContactDto>), GetContactDtos, SetContactDtos);
		generated.AddProperty("GroupDtos", typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityGroupEntityDto>), GetGroupDtos, SetGroupDtos);
		generated.AddProperty("EventPlanDtos", typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto>), GetEventPlanDtos, SetEventPlanDtos);
		generated.AddProperty("PromotionDtos", typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerPromotionDto>), GetPromotionDtos, SetPromotionDtos);
		generated.AddProperty("PaymentAccountDtos", typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>), GetPaymentAccountDtos, SetPaymentAccountDtos);
		generated.AddProperty("CustomerCardDto", typeof(global::Galtaro.Data.Dto.Entities.BindableCustomerCardDtoViewModel), GetCustomerCardDto, default);
		generated.AddProperty("VendorCardDto", typeof(global::Galtaro.Data.Dto.Entities.BindableVendorCardDtoViewModel), GetVendorCardDto, default);
		generated.AddProperty("EmployeeCardDto", typeof(global::Galtaro.Data.Dto.Entities.BindableEmployeeCardDtoViewModel), GetEmployeeCardDto, default);
		generated.AddProperty("RelationshipDtos", typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityRelationshipDto>), GetRelationshipDtos, SetRelationshipDtos);
		return generated;
		
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111")]
		static object GetValue(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel)instance).Value;
	
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111")]
		static void SetValue(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel)instance).Value = (Galtaro.Data.Dto.Entities.EntityGeneralInfoDto)value;
		static object GetEntityDto(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel)instance).EntityDto;
		static object GetCompanyDtos(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel)instance).CompanyDtos;
	
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111")]
		static void SetCompanyDtos(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel)instance).CompanyDtos = (System.Collections.Generic.IReadOnlyList<Galtaro.Data.Dto.Entities.EntityCompanyDto>)value;
		static object GetTagDtos(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel)instance).TagDtos;
	
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111")]
		static void SetTagDtos(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel)instance).TagDtos = (System.Collections.Generic.IReadOnlyList<Galtaro.Data.Dto.Entities.EntityTagEntityDto>)value;
		static object GetAddressDtos(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel)instance).AddressDtos;
	
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111")]
		static void SetAddressDtos(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel)instance).AddressDtos = (System.Collections.Generic.IReadOnlyList<Galtaro.Data.Dto.Entities.EntityAddressDto>)value;
		static object GetPersonDtos(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel)instance).PersonDtos;
	
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111")]
		static void SetPersonDtos(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel)instance).PersonDtos = (System.Collections.Generic.IReadOnlyList<Galtaro.Data.Dto.Entities.EntityPersonDto>)value;
		static object GetContactDtos(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel)instance).ContactDtos;
	
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111")]
		static void SetContactDtos(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel)instance).ContactDtos = (System.Collections.Generic.IReadOnlyList<Galtaro.Data.Dto.Entities.EntityContactDto>)value;
		static object GetGroupDtos(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel)instance).GroupDtos;
	
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111")]
		static void SetGroupDtos(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel)instance).GroupDtos = (System.Collections.Generic.IReadOnlyList<Galtaro.Data.Dto.Entities.EntityGroupEntityDto>)value;
		static object GetEventPlanDtos(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel)instance).EventPlanDtos;
	
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111")]
		static void SetEventPlanDtos(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel)instance).EventPlanDtos = (System.Collections.Generic.IReadOnlyList<Galtaro.Data.Dto.Entities.CustomerEventPlanDto>)value;
		static object GetPromotionDtos(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel)instance).PromotionDtos;
	
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111")]
		static void SetPromotionDtos(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel)instance).PromotionDtos = (System.Collections.Generic.IReadOnlyList<Galtaro.Data.Dto.Entities.CustomerPromotionDto>)value;
		static object GetPaymentAccountDtos(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel)instance).PaymentAccountDtos;
	
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111")]
		static void SetPaymentAccountDtos(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel)instance).PaymentAccountDtos = (System.Collections.Generic.IReadOnlyList<Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>)value;
		static object GetCustomerCardDto(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel)instance).CustomerCardDto;
		static object GetVendorCardDto(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel)instance).VendorCardDto;
		static object GetEmployeeCardDto(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel)instance).EmployeeCardDto;
		static object GetRelationshipDtos(object instance, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel)instance).RelationshipDtos;
	
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111")]
		static void SetRelationshipDtos(object instance, object value, global::Microsoft.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
			=> ((global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel)instance).RelationshipDtos = (System.Collections.Generic.IReadOnlyList<Galtaro.Data.Dto.Entities.EntityRelationshipDto>)value;
	}
}
