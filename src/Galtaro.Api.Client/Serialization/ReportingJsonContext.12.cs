/*
 * Supplies System.Text.Json metadata for the reporting and querying DTOs, so the serializer can
 * read and write them from prebuilt descriptors instead of discovering members at run time. The
 * class attributes name each root type the context handles and fix its default options. The method
 * shown builds the type info for QueryDefinitionField. It first checks whether the options already
 * supply a custom converter for the type. Otherwise it assembles object metadata whose property
 * list is built only on demand by QueryDefinitionFieldPropInit, which describes seven properties,
 * each with a typed getter and a setter routed through a static __set_ helper.
 */
#pragma warning disable CA1861 // Avoid constant arrays as arguments
#pragma warning disable IL2026 // RequiresUnreferencedCode
#pragma warning disable IL3050 // RequiresDynamicCode
namespace Galtaro.Api.Client.Serialization
{
    // Each type the context can take as a root needs its own JsonSerializable entry. List<T> and
    // Dictionary shapes are separate entries from their element types, so a new collection shape
    // needs its own attribute. GenerationMode Default asks for both metadata and fast-path
    // serialization. The CamelCase policy and WriteIndented false set the context's default
    // options. For example, a QueryDefinitionField with ColumnName "Total" is written as
    // {"columnName":"Total",...} on a single line.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "11.0.15.3018")]
    [global::System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(GenerationMode = global::System.Text.Json.Serialization.JsonSourceGenerationMode.Default, PropertyNamingPolicy = global::System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.ReportCatalogItem))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.ReportCatalogItem>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.ReportHomeDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.ReportDesignerGalleryDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.ReportCategoryDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.ReportCategoryDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.ReportRecentRunDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.ReportRecentRunDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<string>>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<string>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.Dictionary<string, bool>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.ReportMetadata))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.ReportMetadata>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.ReportRenderEngine))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Querying.QueryFieldLink))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.PivotLayout))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.SavedPivotLayout))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.SavedPivotLayout>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.SavedPivotLayoutList))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.SavePivotLayoutRequest))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.UpdatePivotLayoutRequest))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.LegacyReportSummary))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.LegacyReportSummary>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.LegacyReportGroupDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.LegacyReportGroupDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.LegacyCompanyGateProposal))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.LegacyCompanyGateProposal>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.LegacyOnboardPreview))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.LegacyOnboardRequest))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.LegacyGeneratedQuery))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.LegacyCreateQueryRequest))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.LegacyOnboardResult))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.CreateReportRequest))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.EmailRecipientDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.EmailRecipientDto>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.ReportPrintPages))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailDraft))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailSendRequest))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailResult))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.ReportEmailReconnectDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.EmailSignatureDto))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.ReportParameterPrompt))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.ReportParameterPrompt>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.ReportGateSet))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.CapabilityGate))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.TenantGate))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.CompanyGate))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.CapabilityGate>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.TenantGate>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.CompanyGate>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.TenantGateOption))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.TenantGateOption>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.CompanyGateOption))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.CompanyGateOption>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Reporting.ReportParameterDef))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Reporting.ReportParameterDef>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Querying.QueryParameter))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.QueryParameter>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Querying.FilterGroup))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Querying.FilterRule))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Querying.FilterCondition))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Querying.FilterOperator))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Querying.FieldDataType))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Querying.DataQueryDescriptor))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.DataQueryDescriptor>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Querying.QueryFieldSchema))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Querying.QueryField))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.QueryField>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Querying.QueryDefinition))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.QueryDefinition>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Querying.QueryDefinitionSet))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.QueryDefinitionSet>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Querying.QueryDefinitionField))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.QueryDefinitionField>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Querying.DataQueryResultShape))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Querying.ModelEntityInfo))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.ModelEntityInfo>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Querying.ModelFieldInfo))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.ModelFieldInfo>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Querying.QueryRelationSuggestion))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Querying.QueryRegistryEntry))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.QueryRegistryEntry>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Querying.QueryConsumer))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.QueryConsumer>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Querying.QueryConsumerImpact))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Querying.QueryImpact))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Querying.QueryParameterBinding))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.QueryParameterBinding>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Querying.ParameterOptionBinding))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.ParameterOptionBinding>))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::Galtaro.Data.Dto.Querying.QueryDefinitionSort))]
    [global::System.Text.Json.Serialization.JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Querying.QueryDefinitionSort>))]
    public partial class ReportingJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        // Builds the JsonTypeInfo for QueryDefinitionField, bound to the given options. A custom
        // converter found in the options takes over the type, so in that case its info is returned
        // after only OriginatingResolver is stamped. Otherwise object metadata is created from a
        // parameterless constructor, a deferred property initializer and the fast-path
        // SerializeHandler.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Querying.QueryDefinitionField> Create_QueryDefinitionField(global::System.Text.Json.JsonSerializerOptions options)
        {
            // If this check returns true, objectInfo is the converter-backed info and the whole
            // block below is skipped. The property descriptors and SerializeHandler are then never
            // built or used for this type under these options.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Querying.QueryDefinitionField>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Querying.QueryDefinitionField> objectInfo))
            {
                // ObjectCreator calls the parameterless constructor, so deserialization starts
                // from a default instance and then assigns each property found in the JSON. JSON
                // members that are absent keep their constructor defaults. The initializer lambda
                // ignores its argument and captures options, so the property array is built only
                // when the serializer first needs it. The empty JsonPolymorphismOptions configures
                // no derived types for QueryDefinitionField.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Querying.QueryDefinitionField> objectInfo2 = new()
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Querying.QueryDefinitionField(),
                    PropertyMetadataInitializer = (_) => QueryDefinitionFieldPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryDefinitionField).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = QueryDefinitionFieldSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions()
                };

                // Binds the descriptor to options. From here on, this JsonTypeInfo belongs to that
                // options instance and resolves converters for nested property types through it.
                objectInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo2);
                // A null NumberHandling leaves number handling for this type to whatever the
                // options specify, rather than fixing it here.
                objectInfo.NumberHandling = null;
            }

            // Runs on both paths, including the converter path, so any info this method returns
            // records this context as the resolver that produced it.
            objectInfo.OriginatingResolver = this;
            return objectInfo;
        }

        // Returns one JsonPropertyInfo per serialized member, in array order. That order is the
        // order in which properties are written when serialization goes through the metadata
        // rather than through the SerializeHandler. Every descriptor leaves Converter,
        // IgnoreCondition and NumberHandling null, so those come from the options. Every
        // descriptor leaves JsonPropertyName null, so the naming policy turns PropertyName into
        // the JSON key.
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] QueryDefinitionFieldPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length must equal the number of slots filled below. Adding a property to the DTO
            // means raising this count and adding a matching descriptor at the next index.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[7];

            // Describes SourcePath as a string. The getter reads the property directly, while the
            // setter goes through __set_QueryDefinitionField_SourcePath. The null-forgiving cast
            // lets a JSON null reach that helper unchanged. Under the camelCase policy, the key is
            // "sourcePath".
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // These flags mark a public, non-virtual property rather than a field, so the
                // serializer treats it as an ordinary instance property. AttributeProviderFactory
                // looks the member up by name and exact type only when attributes are asked for.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryDefinitionField),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Querying.QueryDefinitionField)obj).SourcePath,
                Setter = static (obj, value) => ReportingJsonContext.__set_QueryDefinitionField_SourcePath((global::Galtaro.Data.Dto.Querying.QueryDefinitionField)obj, (string)value!),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SourcePath",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryDefinitionField).GetProperty("SourcePath", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Creates the runtime descriptor from info0 under the same options, so the converter
            // for string is taken from them.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
            // With both flags false, an options instance that respects nullable annotations
            // rejects SourcePath when the object holds null on write. It also rejects a JSON null
            // on read, for example {"sourcePath":null}. When that option is off, the flags have no
            // effect.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            // Describes ColumnName the same way as SourcePath: a string read directly and written
            // through __set_QueryDefinitionField_ColumnName. Its JSON key is "columnName".
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // These flags match those of SourcePath: a public, non-virtual instance property.
                // Its attributes are fetched by reflection only on demand.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryDefinitionField),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Querying.QueryDefinitionField)obj).ColumnName,
                Setter = static (obj, value) => ReportingJsonContext.__set_QueryDefinitionField_ColumnName((global::Galtaro.Data.Dto.Querying.QueryDefinitionField)obj, (string)value!),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ColumnName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryDefinitionField).GetProperty("ColumnName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Built under the same options, so the converter and ignore rules for ColumnName come
            // from those options.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
            // Like SourcePath, ColumnName is declared non-nullable on get and set. When nullable
            // annotations are respected, a null value either way causes an error instead of
            // passing through.
            properties[1].IsGetNullable = false;
            // Must stay in step with IsGetNullable above. Setting only one of the two would accept
            // null in one direction and reject it in the other.
            properties[1].IsSetNullable = false;

            // Describes Label as a string written through __set_QueryDefinitionField_Label. Its
            // JSON key is "label".
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // These flags are identical to those of the other string properties. Only the name
                // passed to GetProperty differs.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryDefinitionField),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Querying.QueryDefinitionField)obj).Label,
                Setter = static (obj, value) => ReportingJsonContext.__set_QueryDefinitionField_Label((global::Galtaro.Data.Dto.Querying.QueryDefinitionField)obj, (string)value!),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Label",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryDefinitionField).GetProperty("Label", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Unlike SourcePath and ColumnName, Label keeps the default nullability flags. So
            // {"label":null} is accepted even when nullable annotations are respected.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);

            // Describes Expression, typed as QueryExpression. With Converter null, the converter
            // and metadata for QueryExpression are resolved from the options when this property is
            // first used, not here.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.Querying.QueryExpression>
            {
                // The reflection lookup passes typeof(QueryExpression) as the return type.
                // Changing the property's declared type must be mirrored here, in the generic
                // argument and in the setter cast.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryDefinitionField),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Querying.QueryDefinitionField)obj).Expression,
                Setter = static (obj, value) => ReportingJsonContext.__set_QueryDefinitionField_Expression((global::Galtaro.Data.Dto.Querying.QueryDefinitionField)obj, (global::Galtaro.Data.Dto.Querying.QueryExpression)value!),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Expression",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryDefinitionField).GetProperty("Expression", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Galtaro.Data.Dto.Querying.QueryExpression), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Registers the nested object property. A null Expression is written as JSON null
            // unless the options' ignore condition drops it.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Galtaro.Data.Dto.Querying.QueryExpression>(options, info3);

            // Describes Aggregate as a nullable QueryAggregateFunction enum. The cast in the
            // setter accepts null, so {"aggregate":null} clears the value. Without a string enum
            // converter in the options, the enum is written as its underlying number.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Nullable<global::Galtaro.Data.Dto.Querying.QueryAggregateFunction>>
            {
                // These flags are the same as the others, and the getter and setter go through the
                // Nullable wrapper type. The reflection lookup below uses that wrapper type, not
                // the bare enum.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryDefinitionField),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Querying.QueryDefinitionField)obj).Aggregate,
                Setter = static (obj, value) => ReportingJsonContext.__set_QueryDefinitionField_Aggregate((global::Galtaro.Data.Dto.Querying.QueryDefinitionField)obj, (global::System.Nullable<global::Galtaro.Data.Dto.Querying.QueryAggregateFunction>)value!),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Aggregate",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryDefinitionField).GetProperty("Aggregate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::Galtaro.Data.Dto.Querying.QueryAggregateFunction>), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Built with the nullable enum as its generic argument, so the options supply the
            // converter for Nullable<QueryAggregateFunction> rather than for the plain enum.
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Nullable<global::Galtaro.Data.Dto.Querying.QueryAggregateFunction>>(options, info4);

            // Describes Hidden as a bool. Because the property is a value type, a JSON null for
            // "hidden" cannot be converted and fails deserialization. An absent "hidden" leaves
            // the constructor's default in place.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                // These flags are the same as for the other properties. The setter unboxes value
                // to bool, so only a converted bool reaches __set_QueryDefinitionField_Hidden.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryDefinitionField),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Querying.QueryDefinitionField)obj).Hidden,
                Setter = static (obj, value) => ReportingJsonContext.__set_QueryDefinitionField_Hidden((global::Galtaro.Data.Dto.Querying.QueryDefinitionField)obj, (bool)value!),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Hidden",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryDefinitionField).GetProperty("Hidden", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Registers Hidden with the bool converter taken from the options. Number handling
            // stays as the options define it, because NumberHandling is null.
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info5);

            // Describes Link, typed as QueryFieldLink. QueryFieldLink also appears among the
            // JsonSerializable types on the class, so the context has its own metadata for it to
            // draw on when this property is read or written.
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.Querying.QueryFieldLink>
            {
                // The getter reads Link directly, while the setter goes through
                // __set_QueryDefinitionField_Link with a null-forgiving cast. A JSON null
                // therefore reaches that helper as null.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryDefinitionField),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Querying.QueryDefinitionField)obj).Link,
                Setter = static (obj, value) => ReportingJsonContext.__set_QueryDefinitionField_Link((global::Galtaro.Data.Dto.Querying.QueryDefinitionField)obj, (global::Galtaro.Data.Dto.Querying.QueryFieldLink)value!),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Link",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryDefinitionField).GetProperty("Link", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Galtaro.Data.Dto.Querying.QueryFieldLink), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Fills the last of the seven slots. Every index from 0 to 6 is now set before the
            // array is handed back.
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Galtaro.Data.Dto.Querying.QueryFieldLink>(options, info6);
            // The array is returned without any reordering. The serializer takes each descriptor's
            // position as given and uses the names derived by the naming policy.
            return properties;
        }
    }
}
