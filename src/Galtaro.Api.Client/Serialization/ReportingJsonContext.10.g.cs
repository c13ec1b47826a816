#pragma warning disable CS0162, CS0219, CS0414, CS1591, CS8600, CS8602, CS8603, CS8604, CS8605, CS8618, CS8619, CS8620, CS8631, CS8643, CS8645, CS8714, CS8766, CS8767, CS8768, CS8769, CS8774
#nullable disable annotations
#nullable enable warnings

namespace Galtaro.Api.Client.Serialization
{
    using System;
    using System.Buffers;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using System.Linq.Expressions;
    using System.Security.Cryptography;
    using System.Text.Encodings.Web;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Converters;
    using System.Text.Json.Serialization.Metadata;

    /// <summary>Provides a <see cref="JsonSerializerContext"/> instance for statically generated <see cref="JsonTypeInfo"/> and <see cref="JsonSerializerOptions"/> instances.</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "11.0.15.3018")]
    [global::System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(
        GenerationMode = JsonSourceGenerationMode.Default,
        PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
        WriteIndented = false)]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.DataQueryDescriptor))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.DataQueryDescriptor>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.DataQueryResultShape))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.FieldDataType))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.FilterCondition))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.FilterGroup))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.FilterOperator))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.FilterRule))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.ModelEntityInfo>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.ModelFieldInfo>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.ParameterOptionBinding>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.QueryConsumer>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.QueryDefinition>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.QueryDefinitionField>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.QueryDefinitionSet>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.QueryDefinitionSort>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.QueryField>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.QueryParameter>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.QueryParameterBinding>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.QueryRegistryEntry>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.QueryDefinition))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.QueryDefinitionField))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.QueryDefinitionSet))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.QueryDefinitionSort))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.QueryField))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.QueryFieldLink))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.QueryFieldSchema))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.QueryImpact))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.ParameterOptionBinding))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.QueryConsumer))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.QueryConsumerImpact))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.QueryParameter))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.QueryParameterBinding))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.QueryRegistryEntry))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.ModelEntityInfo))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.ModelFieldInfo))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.QueryRelationSuggestion))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.CapabilityGate))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.EmailRecipientDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.EmailSignatureDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.CompanyGate))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.CompanyGateOption))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.CreateReportRequest))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.LegacyCompanyGateProposal))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.LegacyCreateQueryRequest))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.LegacyGeneratedQuery))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.LegacyOnboardPreview))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.LegacyOnboardResult))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.LegacyReportGroupDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.LegacyReportSummary))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.PivotLayout))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.ReportCatalogItem))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.ReportCategoryDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.ReportDesignerGalleryDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailDraft))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailReconnectDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailResult))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailSendRequest))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.ReportGateSet))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.ReportMetadata))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.ReportParameterDef))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.ReportParameterPrompt))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.ReportPrintPages))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.ReportRecentRunDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.ReportRenderEngine))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.ReportHomeDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.SavedPivotLayout))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.SavedPivotLayoutList))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.TenantGate))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.TenantGateOption))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.SavePivotLayoutRequest))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.UpdatePivotLayoutRequest))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.CapabilityGate>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.CompanyGate>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.CompanyGateOption>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.EmailRecipientDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.LegacyCompanyGateProposal>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.LegacyReportGroupDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.LegacyReportSummary>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.ReportCategoryDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.ReportCatalogItem>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.ReportMetadata>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.ReportParameterDef>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.ReportParameterPrompt>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.ReportRecentRunDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.SavedPivotLayout>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.TenantGate>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.TenantGateOption>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.Dictionary<global::System.String,global::System.Boolean>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.Dictionary<global::System.String,global::System.Collections.Generic.List<global::System.String>>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::System.String>))]
    public partial class ReportingJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        #nullable disable
        private static JsonPropertyInfo[] ReportEmailDraftPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] propertyInfos = new JsonPropertyInfo[13];

            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailDraft),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.ReportEmailDraft)obj).Subject,
                Setter = static (obj, value) => __set_ReportEmailDraft_Subject((global::Galtaro.Data.Dto.Reporting.ReportEmailDraft)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Subject",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailDraft).GetProperty("Subject", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            propertyInfos[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
            propertyInfos[0].IsGetNullable = false;
            propertyInfos[0].IsSetNullable = false;

            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailDraft),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.ReportEmailDraft)obj).Body,
                Setter = static (obj, value) => __set_ReportEmailDraft_Body((global::Galtaro.Data.Dto.Reporting.ReportEmailDraft)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Body",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailDraft).GetProperty("Body", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            propertyInfos[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
            propertyInfos[1].IsGetNullable = false;
            propertyInfos[1].IsSetNullable = false;

            var info2 = new JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.EmailRecipientDto>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailDraft),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.ReportEmailDraft)obj).To,
                Setter = static (obj, value) => __set_ReportEmailDraft_To((global::Galtaro.Data.Dto.Reporting.ReportEmailDraft)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "To",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailDraft).GetProperty("To", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.EmailRecipientDto>), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            propertyInfos[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.EmailRecipientDto>>(options, info2);
            propertyInfos[2].IsGetNullable = false;
            propertyInfos[2].IsSetNullable = false;

            var info3 = new JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.EmailRecipientDto>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailDraft),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.ReportEmailDraft)obj).Cc,
                Setter = static (obj, value) => __set_ReportEmailDraft_Cc((global::Galtaro.Data.Dto.Reporting.ReportEmailDraft)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Cc",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailDraft).GetProperty("Cc", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.EmailRecipientDto>), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            propertyInfos[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.EmailRecipientDto>>(options, info3);
            propertyInfos[3].IsGetNullable = false;
            propertyInfos[3].IsSetNullable = false;

            var info4 = new JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.EmailRecipientDto>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailDraft),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.ReportEmailDraft)obj).Bcc,
                Setter = static (obj, value) => __set_ReportEmailDraft_Bcc((global::Galtaro.Data.Dto.Reporting.ReportEmailDraft)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Bcc",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailDraft).GetProperty("Bcc", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.EmailRecipientDto>), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            propertyInfos[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.EmailRecipientDto>>(options, info4);
            propertyInfos[4].IsGetNullable = false;
            propertyInfos[4].IsSetNullable = false;

            var info5 = new JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.EmailRecipientDto>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailDraft),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.ReportEmailDraft)obj).AddressBook,
                Setter = static (obj, value) => __set_ReportEmailDraft_AddressBook((global::Galtaro.Data.Dto.Reporting.ReportEmailDraft)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "AddressBook",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailDraft).GetProperty("AddressBook", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.EmailRecipientDto>), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            propertyInfos[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.EmailRecipientDto>>(options, info5);
            propertyInfos[5].IsGetNullable = false;
            propertyInfos[5].IsSetNullable = false;

            var info6 = new JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.EmailRecipientDto>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailDraft),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.ReportEmailDraft)obj).Employees,
                Setter = static (obj, value) => __set_ReportEmailDraft_Employees((global::Galtaro.Data.Dto.Reporting.ReportEmailDraft)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Employees",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailDraft).GetProperty("Employees", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.EmailRecipientDto>), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            propertyInfos[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.EmailRecipientDto>>(options, info6);
            propertyInfos[6].IsGetNullable = false;
            propertyInfos[6].IsSetNullable = false;

            var info7 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailDraft),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.ReportEmailDraft)obj).From,
                Setter = static (obj, value) => __set_ReportEmailDraft_From((global::Galtaro.Data.Dto.Reporting.ReportEmailDraft)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "From",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailDraft).GetProperty("From", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            propertyInfos[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info7);

            var info8 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailDraft),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.ReportEmailDraft)obj).NoSenderMessage,
                Setter = static (obj, value) => __set_ReportEmailDraft_NoSenderMessage((global::Galtaro.Data.Dto.Reporting.ReportEmailDraft)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "NoSenderMessage",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailDraft).GetProperty("NoSenderMessage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            propertyInfos[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info8);

            var info9 = new JsonPropertyInfoValues<global::Galtaro.Data.Dto.Reporting.ReportEmailReconnectDto>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailDraft),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.ReportEmailDraft)obj).Reconnect,
                Setter = static (obj, value) => __set_ReportEmailDraft_Reconnect((global::Galtaro.Data.Dto.Reporting.ReportEmailDraft)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Reconnect",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailDraft).GetProperty("Reconnect", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailReconnectDto), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            propertyInfos[9] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Galtaro.Data.Dto.Reporting.ReportEmailReconnectDto>(options, info9);

            var info10 = new JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.EmailRecipientDto>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailDraft),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.ReportEmailDraft)obj).DefaultCc,
                Setter = static (obj, value) => __set_ReportEmailDraft_DefaultCc((global::Galtaro.Data.Dto.Reporting.ReportEmailDraft)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "DefaultCc",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailDraft).GetProperty("DefaultCc", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.EmailRecipientDto>), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            propertyInfos[10] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.EmailRecipientDto>>(options, info10);
            propertyInfos[10].IsGetNullable = false;
            propertyInfos[10].IsSetNullable = false;

            var info11 = new JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.EmailRecipientDto>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailDraft),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.ReportEmailDraft)obj).DefaultBcc,
                Setter = static (obj, value) => __set_ReportEmailDraft_DefaultBcc((global::Galtaro.Data.Dto.Reporting.ReportEmailDraft)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "DefaultBcc",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailDraft).GetProperty("DefaultBcc", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.EmailRecipientDto>), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            propertyInfos[11] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.EmailRecipientDto>>(options, info11);
            propertyInfos[11].IsGetNullable = false;
            propertyInfos[11].IsSetNullable = false;

            var info12 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailDraft),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.ReportEmailDraft)obj).AttachmentName,
                Setter = static (obj, value) => __set_ReportEmailDraft_AttachmentName((global::Galtaro.Data.Dto.Reporting.ReportEmailDraft)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "AttachmentName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailDraft).GetProperty("AttachmentName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };
            propertyInfos[12] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info12);
            propertyInfos[12].IsGetNullable = false;
            propertyInfos[12].IsSetNullable = false;

            return propertyInfos;
        }
    }
}
