/*
 * Supplies System.Text.Json metadata and direct write routines for the reporting DTOs, so each
 * type's members are fixed here rather than discovered by reflection at runtime; reflection is
 * still used on demand, but only to look up attributes. For ReportCategoryDto,
 * Create_ReportCategoryDto builds the object-level metadata, leaves the per-property table to
 * ReportCategoryDtoPropInit, and attaches ReportCategoryDtoSerializeHandler as the direct writer.
 * All three must agree on Name, Icon, Description, Order and Groups. ReportDesignerGalleryDto
 * follows the same pattern and is exposed through a property that caches its metadata on first
 * access. The disabled warnings cover unreachable code, nullable-reference checks and trimming/AOT
 * analyzer diagnostics that the attribute lookups and null-tolerant writes would otherwise raise.
 */
#pragma warning disable CS0162, CS8601, CS8603, CS8604, CS8625, IL2026, IL2055, IL3050

namespace Galtaro.Api.Client.Serialization
{
    // The options attribute sets the context's defaults. Default mode keeps both the metadata path
    // and the direct write handlers. CamelCase turns CLR names such as Description into
    // description on the wire, and WriteIndented false gives compact output with no whitespace.
    // Each JsonSerializable entry registers one root type. List<T> and dictionary shapes need
    // their own entries, because a list of a type is a different root type from the type itself.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute( "System.Text.Json.SourceGeneration", "11.0.15.3018")]
    [global::System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(GenerationMode = global::System.Text.Json.Serialization.JsonSourceGenerationMode.Default, PropertyNamingPolicy = global::System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.ReportCatalogItem))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.ReportCatalogItem>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.ReportHomeDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.ReportDesignerGalleryDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.ReportCategoryDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.ReportCategoryDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.ReportRecentRunDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.ReportRecentRunDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<string>>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<string>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.Dictionary<string, bool>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.ReportMetadata))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.ReportMetadata>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.ReportRenderEngine))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.QueryFieldLink))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.PivotLayout))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.SavedPivotLayout))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.SavedPivotLayout>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.SavedPivotLayoutList))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.SavePivotLayoutRequest))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.UpdatePivotLayoutRequest))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.LegacyReportSummary))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.LegacyReportSummary>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.LegacyReportGroupDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.LegacyReportGroupDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.LegacyCompanyGateProposal))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.LegacyCompanyGateProposal>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.LegacyOnboardPreview))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.LegacyGeneratedQuery))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.LegacyCreateQueryRequest))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.LegacyOnboardResult))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.CreateReportRequest))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.EmailRecipientDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.EmailRecipientDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.ReportPrintPages))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailDraft))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailSendRequest))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailResult))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailReconnectDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.EmailSignatureDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.ReportParameterPrompt))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.ReportParameterPrompt>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.ReportGateSet))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.CapabilityGate))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.TenantGate))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.CompanyGate))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.CapabilityGate>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.TenantGate>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.CompanyGate>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.TenantGateOption))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.TenantGateOption>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.CompanyGateOption))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.CompanyGateOption>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Reporting.ReportParameterDef))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.ReportParameterDef>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.QueryParameter))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.QueryParameter>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.FilterGroup))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.FilterRule))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.FilterCondition))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.FilterOperator))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.FieldDataType))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.DataQueryDescriptor))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.DataQueryDescriptor>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.QueryFieldSchema))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.QueryField))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.QueryField>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.QueryDefinition))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.QueryDefinition>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.QueryDefinitionSet))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.QueryDefinitionSet>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.QueryDefinitionField))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.QueryDefinitionField>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.DataQueryResultShape))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.ModelEntityInfo))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.ModelEntityInfo>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.ModelFieldInfo))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.ModelFieldInfo>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.QueryRelationSuggestion))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.QueryRegistryEntry))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.QueryRegistryEntry>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.QueryConsumer))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.QueryConsumer>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.QueryConsumerImpact))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.QueryImpact))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.QueryParameterBinding))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.QueryParameterBinding>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.ParameterOptionBinding))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.ParameterOptionBinding>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Querying.QueryDefinitionSort))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.QueryDefinitionSort>))]
    public partial class ReportingJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
        // Builds the metadata for ReportCategoryDto against the given options. When the options
        // supply a runtime converter for the type, that converter's metadata is used as is.
        // Otherwise the method describes a class created through its parameterless constructor,
        // whose five properties are filled one by one, and names ReportCategoryDtoSerializeHandler
        // as the direct writer. On either branch the result is stamped with this context as its
        // originating resolver before it is returned.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Reporting.ReportCategoryDto> Create_ReportCategoryDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A converter placed in options.Converters for ReportCategoryDto takes precedence over
            // the object description below. Registering one therefore bypasses both the property
            // table and the write handler for this type.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Reporting.ReportCategoryDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Reporting.ReportCategoryDto> jsonTypeInfo))
            {
                // Every field here is captured into the metadata by CreateObjectInfo. The lambdas
                // inside are not run now; they run later, when the serializer first needs them.
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Reporting.ReportCategoryDto>
                {
                    // Deserialization calls the parameterless constructor and then assigns each
                    // property through its setter. The parameterized-constructor creator and the
                    // constructor-parameter initializer are null, because no values are bound from
                    // JSON into constructor arguments.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Reporting.ReportCategoryDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ReportCategoryDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.ReportCategoryDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null),
                    SerializeHandler = ReportCategoryDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // Merges the object description with the options into the final metadata. The
                // property table is still unbuilt at this point.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Reporting.ReportCategoryDto>(options, objectInfo);
                // Null defers number handling to the options. Under default options Order is
                // written as a bare number, e.g. 2 rather than "2", and a quoted number is
                // rejected on read.
                jsonTypeInfo.NumberHandling = null;
            }
            // Set on both branches, so metadata obtained from a runtime converter is also tied to
            // this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        // Returns one JsonPropertyInfo per serialized member, in the order Name, Icon,
        // Description, Order, Groups. This matches the write order in
        // ReportCategoryDtoSerializeHandler. Adding or removing a property means changing the
        // array length, each index and the handler together.
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ReportCategoryDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length must equal the number of infoN blocks below. A sixth block without a
            // larger array would throw IndexOutOfRangeException when the initializer runs.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[5];
            // Describes Name as a public, non-virtual string property. Converter, IgnoreCondition
            // and NumberHandling are left null, so the options and the built-in string converter
            // decide those.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // JsonPropertyName null means there is no explicit wire name, so the CamelCase
                // policy maps PropertyName Name to name. Assignment goes through
                // __set_ReportCategoryDto_Name rather than a direct property set, while reads use
                // the plain getter.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.ReportCategoryDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.ReportCategoryDto)obj).Name,
                Setter = static (obj, value) => __set_ReportCategoryDto_Name((global::Galtaro.Data.Dto.Reporting.ReportCategoryDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.ReportCategoryDto).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), new global::System.Type[]{}, null),
            };
            // Creating the property metadata with the options applies the options' converters,
            // naming policy and ignore settings to Name.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
            // Marks Name as non-nullable when getting and when setting. With
            // RespectNullableAnnotations enabled in the options, writing a null Name or reading a
            // JSON null into it fails; with the setting off, nulls pass through.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            // Icon has the same string shape as Name and occupies index 1.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.ReportCategoryDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.ReportCategoryDto)obj).Icon,
                Setter = static (obj, value) => __set_ReportCategoryDto_Icon((global::Galtaro.Data.Dto.Reporting.ReportCategoryDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Icon",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.ReportCategoryDto).GetProperty("Icon", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), new global::System.Type[]{}, null),
            };
            // Index 1 must stay Icon, because the write handler emits Icon second.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
            // Same non-nullable marking as Name, so a null Icon is treated the same way under
            // RespectNullableAnnotations.
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            // Description has the same string shape and occupies index 2.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.ReportCategoryDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.ReportCategoryDto)obj).Description,
                Setter = static (obj, value) => __set_ReportCategoryDto_Description((global::Galtaro.Data.Dto.Reporting.ReportCategoryDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Description",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.ReportCategoryDto).GetProperty("Description", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), new global::System.Type[]{}, null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);
            // Same non-nullable marking as the other string properties.
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            // Order is an int, so it gets no nullable marking below. If order is absent from the
            // JSON, the value the parameterless constructor set is left in place.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.ReportCategoryDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.ReportCategoryDto)obj).Order,
                Setter = static (obj, value) => __set_ReportCategoryDto_Order((global::Galtaro.Data.Dto.Reporting.ReportCategoryDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Order",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.ReportCategoryDto).GetProperty("Order", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), new global::System.Type[]{}, null),
            };
            // Built as int metadata. With NumberHandling null on both the property and the type, a
            // JSON string such as "3" raises a JsonException under default options instead of
            // being parsed.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info3);

            // Groups is declared as IReadOnlyList<string>. The library cannot construct an
            // interface, so on read it creates a concrete List<string> and assigns it through
            // __set_ReportCategoryDto_Groups.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<string>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.ReportCategoryDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.ReportCategoryDto)obj).Groups,
                Setter = static (obj, value) => __set_ReportCategoryDto_Groups((global::Galtaro.Data.Dto.Reporting.ReportCategoryDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Groups",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.ReportCategoryDto).GetProperty("Groups", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.IReadOnlyList<string>), new global::System.Type[]{}, null),
            };
            // Index 4 is the last slot, filling the five-element table.
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<string>>(options, info4);
            // Groups is marked non-nullable like the strings, so the nullable-annotation setting
            // governs a null list in the same way.
            properties[4].IsGetNullable = false;
            properties[4].IsSetNullable = false;

            // A new array is built on each call. Nothing here caches it.
            return properties;
        }
        // Writes a ReportCategoryDto straight to the writer in a fixed order, without consulting
        // the property table or any ignore conditions. For example, Order 2 becomes a numeric
        // property, and Groups holding A and B becomes a two-element JSON array through
        // IReadOnlyListStringSerializeHandler.
        private void ReportCategoryDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Reporting.ReportCategoryDto? value)
        {
            // A null instance produces the JSON literal null instead of an object. A null element
            // inside a List<ReportCategoryDto> is therefore written as null.
            if (value == null)
            {
                writer.WriteNullValue();
                // Returning here skips WriteStartObject, so a null never opens an object that
                // would need closing.
                return;
            }
            // The PropName_ fields passed below hold the property names, so this handler uses them
            // directly and does not apply the naming policy per call.
            writer.WriteStartObject();
            // WriteString emits the JSON literal null when the string is null. The property is
            // therefore still present with a null value rather than omitted.
            writer.WriteString(PropName_name, value.Name);
            // Same null behaviour as Name: a null Icon is written as null under its property name.
            writer.WriteString(PropName_icon, value.Icon);
            // Same as the other strings; no default-value or null check is done before writing.
            writer.WriteString(PropName_description, value.Description);
            // Written as a plain JSON number. Nothing here converts it to a string, regardless of
            // NumberHandling.
            writer.WriteNumber(PropName_order, value.Order);
            // The property name is written first, and the value is left to the next call. That
            // call must write exactly one JSON value, an array or null, or the object becomes
            // malformed.
            writer.WritePropertyName(PropName_groups);
            // Delegating to a shared list handler keeps one routine for every
            // IReadOnlyList<string> value in this context.
            IReadOnlyListStringSerializeHandler(writer, value.Groups);
            // Closes the object opened by WriteStartObject, leaving the writer at the depth the
            // caller started from.
            writer.WriteEndObject();
        }
        // Public accessor for the ReportDesignerGalleryDto metadata, suitable as the JsonTypeInfo
        // argument to JsonSerializer calls.
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Reporting.ReportDesignerGalleryDto> ReportDesignerGalleryDto
        {
            // The first read asks Options.GetTypeInfo and stores the cast result in
            // _ReportDesignerGalleryDto; later reads return the stored value. No lock is taken, so
            // concurrent first reads may each call GetTypeInfo, and the last assignment stands.
            // The cast throws if the resolved metadata is not for ReportDesignerGalleryDto.
            get => _ReportDesignerGalleryDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Reporting.ReportDesignerGalleryDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Reporting.ReportDesignerGalleryDto));
        }

        // Same construction as Create_ReportCategoryDto, applied to ReportDesignerGalleryDto. A
        // runtime converter in the options wins; otherwise the object is built through its
        // parameterless constructor, its properties come from ReportDesignerGalleryDtoPropInit,
        // and it is written by ReportDesignerGalleryDtoSerializeHandler.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Reporting.ReportDesignerGalleryDto> Create_ReportDesignerGalleryDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A converter registered in the options for this type replaces the description below,
            // including its write handler.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Reporting.ReportDesignerGalleryDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Reporting.ReportDesignerGalleryDto> jsonTypeInfo))
            {
                // As with ReportCategoryDto, the lambdas captured here run only when the
                // serializer first needs them.
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Reporting.ReportDesignerGalleryDto>
                {
                    // Deserialization calls the parameterless constructor and then assigns
                    // properties through setters. No constructor arguments are bound from JSON.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Reporting.ReportDesignerGalleryDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ReportDesignerGalleryDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.ReportDesignerGalleryDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{}, null),
                    SerializeHandler = ReportDesignerGalleryDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // Merges the description with the options. The property table is built later, on
                // first use.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Reporting.ReportDesignerGalleryDto>(options, objectInfo);
                // Null defers number handling to the options for this type's numeric members.
                jsonTypeInfo.NumberHandling = null;
            }
            // Stamped on both branches, as in Create_ReportCategoryDto, so converter-supplied
            // metadata is also tied to this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
