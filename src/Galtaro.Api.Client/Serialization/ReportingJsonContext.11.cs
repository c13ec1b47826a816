/*
 * Declares a System.Text.Json serializer context that supplies JSON contracts for reporting and
 * querying DTOs, the List and Dictionary shapes built from them, and some string collections. The
 * options attribute sets camelCase property names and compact output, so a property named
 * SchemaVersion is read and written as "schemaVersion". For QueryDefinition,
 * QueryDefinitionPropInit builds a metadata descriptor for each of its eight properties, which the
 * serializer uses to read and write the type. QueryDefinitionSerializeHandler is a direct writer
 * that emits the same eight properties in the same order through a Utf8JsonWriter, with no
 * per-property metadata lookup. The QueryDefinitionField property fetches its type info from
 * Options once and caches it in a field for later reads.
 */
#nullable disable annotations // Context includes nullable delegate types
#pragma warning disable CS0612 // Suppress warnings on Obsolete members from the JsonSerializerContext, e.g. JsonSerializerOptions.IgnoreNullValues
#pragma warning disable CS0618 // Suppress warnings on Obsolete members from the JsonSerializerContext, e.g. JsonSerializerOptions.IgnoreNullValues
#pragma warning disable CS1591 // Suppress warnings on "Missing XML comment for publicly visible type or member", since these types are hidden from the user
namespace Galtaro.Api.Client.Serialization
{
    // GenerationMode Default asks for both metadata and direct serialization logic for each listed
    // type. Each JsonSerializable entry registers one root type; a closed collection such as List
    // of ReportCategoryDto is its own type, so it is listed beside its element type. A type left
    // out of this list cannot be requested from this context by its own type.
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
        // Builds the property metadata for QueryDefinition that the serializer uses for reading
        // and for any write that does not go through the direct handler. Each slot pairs a typed
        // getter, a setter that calls a __set_QueryDefinition_ helper, and the CLR property name.
        // The JSON name comes from the camelCase policy, because JsonPropertyName is left null.
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] QueryDefinitionPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length is fixed at 8, one slot per property filled below; adding a property
            // needs a larger array and a new slot, or the store throws IndexOutOfRangeException.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[8];

            // SchemaVersion is an int. A null Converter means the int converter from the options
            // is used, and a default NumberHandling means only plain JSON numbers are accepted,
            // not quoted strings.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                // These flags describe a public, non-virtual property. A default IgnoreCondition
                // and a false HasJsonInclude leave the decision to write it, or to skip null or
                // default values, to the options.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryDefinition),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Querying.QueryDefinition)obj).SchemaVersion,
                Setter = static (obj, value) => __set_QueryDefinition_SchemaVersion((global::Galtaro.Data.Dto.Querying.QueryDefinition)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "SchemaVersion",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryDefinition).GetProperty("SchemaVersion", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Binds the values to the given options, so the converter and naming policy are
            // resolved against those options and not against any other instance.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0) ;

            // Key is a string, read and written through the same getter and helper-setter pattern
            // as SchemaVersion.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // The AttributeProviderFactory below finds the property by reflection, matching on
                // the name "Key" and the type string with no index parameters. It runs only when
                // attribute data is asked for, and it returns null if the property is renamed or
                // retyped without updating that string.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryDefinition),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Querying.QueryDefinition)obj).Key,
                Setter = static (obj, value) => __set_QueryDefinition_Key((global::Galtaro.Data.Dto.Querying.QueryDefinition)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Key",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryDefinition).GetProperty("Key", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Key gets the non-nullable marks below; Description and ModifiedBy, also strings, do
            // not, so they stay nullable in the contract.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1) ;
            // Marks the getter as non-nullable. When the options respect nullable annotations,
            // writing a QueryDefinition whose Key is null throws instead of emitting null.
            properties[1].IsGetNullable = false;
            // Marks the setter as non-nullable. With nullable annotations respected, reading
            // "key": null throws a JsonException instead of assigning null.
            properties[1].IsSetNullable = false;

            // DisplayName is a string, built the same way as Key.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // The getter and setter take the owning object as object and cast it to
                // QueryDefinition, so they assume the metadata is only used with that type.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryDefinition),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Querying.QueryDefinition)obj).DisplayName,
                Setter = static (obj, value) => __set_QueryDefinition_DisplayName((global::Galtaro.Data.Dto.Querying.QueryDefinition)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "DisplayName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryDefinition).GetProperty("DisplayName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Stored at index 2, right after Key, which keeps the property order the same as the
            // direct writer.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2) ;
            // DisplayName is non-nullable on read and write in the same way as Key, once nullable
            // annotations are respected.
            properties[2].IsGetNullable = false;
            // Without this mark, a JSON null for displayName would be accepted and stored even
            // under that setting.
            properties[2].IsSetNullable = false;

            // Description is a string with no nullability marks after it, so null is written and
            // read back as null under every option setting.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // Only the property name and lookup string differ from the entries above.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryDefinition),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Querying.QueryDefinition)obj).Description,
                Setter = static (obj, value) => __set_QueryDefinition_Description((global::Galtaro.Data.Dto.Querying.QueryDefinition)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Description",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryDefinition).GetProperty("Description", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Slot 3. The direct writer also emits description fourth, after displayName.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info3) ;

            // Sets is declared as IReadOnlyList of QueryDefinitionSet. Its elements are handled by
            // the QueryDefinitionSet contract, which is also listed on the class.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Querying.QueryDefinitionSet>>
            {
                // The declared type passed to GetProperty must be this exact interface type, or
                // the reflection lookup finds nothing.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryDefinition),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Querying.QueryDefinition)obj).Sets,
                Setter = static (obj, value) => __set_QueryDefinition_Sets((global::Galtaro.Data.Dto.Querying.QueryDefinition)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Sets",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryDefinition).GetProperty("Sets", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Querying.QueryDefinitionSet>), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Typed on the interface, so the collection converter chosen by the options for
            // IReadOnlyList of QueryDefinitionSet is used.
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Querying.QueryDefinitionSet>>(options, info4) ;
            // Sets is non-nullable for writing: with nullable annotations respected, a null Sets
            // throws during serialization.
            properties[4].IsGetNullable = false;
            // Likewise, "sets": null in the input throws on read under that setting, instead of
            // leaving Sets null.
            properties[4].IsSetNullable = false;

            // Version is a separate int from SchemaVersion, with its own getter and setter; both
            // use plain number handling.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                // Built the same way as the SchemaVersion entry.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryDefinition),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Querying.QueryDefinition)obj).Version,
                Setter = static (obj, value) => __set_QueryDefinition_Version((global::Galtaro.Data.Dto.Querying.QueryDefinition)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Version",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryDefinition).GetProperty("Version", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Slot 5, matching the writer, which emits version after the sets array.
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info5) ;

            // ModifiedUtc is a nullable DateTimeOffset, so a JSON null reads as null and a missing
            // value writes as null.
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateTimeOffset?>
            {
                // The lookup type here is the nullable form; passing plain DateTimeOffset would
                // not match the property.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryDefinition),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Querying.QueryDefinition)obj).ModifiedUtc,
                Setter = static (obj, value) => __set_QueryDefinition_ModifiedUtc((global::Galtaro.Data.Dto.Querying.QueryDefinition)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ModifiedUtc",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryDefinition).GetProperty("ModifiedUtc", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTimeOffset?), global::System.Array.Empty<global::System.Type>(), null),
            };

            // No nullability marks follow, since the value type is nullable by declaration.
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.DateTimeOffset?>(options, info6) ;

            // ModifiedBy is a string with no nullability marks, so like Description it can be
            // null.
            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // This is the last of the eight entries; its setter helper is
                // __set_QueryDefinition_ModifiedBy.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.QueryDefinition),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Querying.QueryDefinition)obj).ModifiedBy,
                Setter = static (obj, value) => __set_QueryDefinition_ModifiedBy((global::Galtaro.Data.Dto.Querying.QueryDefinition)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ModifiedBy",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.QueryDefinition).GetProperty("ModifiedBy", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Fills the final slot, index 7, completing the array sized at 8.
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info7) ;

            // The caller gets the array in declaration order: schemaVersion, key, displayName,
            // description, sets, version, modifiedUtc, modifiedBy.
            return properties;
        }

        // Writes a QueryDefinition straight to the writer using pre-encoded property names, with
        // no lookup of the metadata above. It writes all eight properties in a fixed order and
        // skips none, even when a value is null or zero. For example, a definition with
        // SchemaVersion 2, Key "k" and null Description writes
        // {"schemaVersion":2,"key":"k","displayName":…,"description":null,…}. A property added to
        // QueryDefinition is left out of this output until a line is added here.
        private void QueryDefinitionSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Querying.QueryDefinition value)
        {
            // A null definition becomes a JSON null, not an empty object.
            if (value is null)
            {
                // Writes a null literal in the current position, which can be an array element or
                // a property value.
                writer.WriteNullValue();
                // Returns early so that no object braces are written around the null.
                return;
            }

            // Opens the object. Every later write must be a named property until WriteEndObject.
            writer.WriteStartObject();
            // PropName_schemaVersion holds the camelCase name pre-encoded, so no naming policy is
            // applied while writing. The int is written as a bare JSON number.
            writer.WriteNumber(PropName_schemaVersion, value.SchemaVersion);
            // A null Key is written as JSON null, since WriteString with a null string writes the
            // null literal.
            writer.WriteString(PropName_key, value.Key);
            // DisplayName is written the same way; null becomes JSON null.
            writer.WriteString(PropName_displayName, value.DisplayName);
            // Description may be null and is then written as "description":null, not left out.
            writer.WriteString(PropName_description, value.Description);
            // Writes only the name. The array value must follow at once, or the writer rejects the
            // next named property.
            writer.WritePropertyName(PropName_sets);
            // Passes the list to the list writer, which emits the array, or a null if Sets is
            // null, as this property's value.
            IReadOnlyListQueryDefinitionSetSerializeHandler(writer, value.Sets);
            // Version is written as a bare number after the sets array, in the same order as the
            // metadata slots.
            writer.WriteNumber(PropName_version, value.Version);
            // Writes the name first; the serializer call that follows then writes only the value.
            writer.WritePropertyName(PropName_modifiedUtc);
            // Formatting of the date goes through the NullableDateTimeOffset type info, so a null
            // ModifiedUtc writes null and a set value uses that contract's converter.
            global::System.Text.Json.JsonSerializer.Serialize<global::System.DateTimeOffset?>(writer, value.ModifiedUtc, NullableDateTimeOffset);
            // ModifiedBy is written last; null becomes JSON null.
            writer.WriteString(PropName_modifiedBy, value.ModifiedBy);
            // Closes the object opened above. Leaving it out would leave the writer inside an
            // unfinished object.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Querying.QueryDefinitionField> QueryDefinitionField
        {
            // On the first read, asks Options for QueryDefinitionField's type info and casts it to
            // the typed form. The ??= stores the result in _QueryDefinitionField, so later reads
            // return the same instance without another lookup.
            get => _QueryDefinitionField ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Querying.QueryDefinitionField>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Querying.QueryDefinitionField));
        }
    }
}
#pragma warning restore CS0612, CS0618 // Restore warnings related to Obsolete members from the JsonSerializerContext, e.g. JsonSerializerOptions.IgnoreNullValues
#pragma warning restore CS1591 // Restore warnings on "Missing XML comment for publicly visible type or member"
