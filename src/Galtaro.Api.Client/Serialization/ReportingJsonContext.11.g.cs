#nullable enable
#pragma warning disable CS0162 // unreachable code
#pragma warning disable CS0219 // variable assigned but never used
#pragma warning disable CS8601 // possible null reference assignment (fallback alternative)
namespace Galtaro.Api.Client.Serialization
{
    public partial class ReportingJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        #region ReportMetadata

        private void ReportMetadataSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Reporting.ReportMetadata? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            writer.WriteNumber(PropName_schemaVersion, value.SchemaVersion);
            writer.WriteString(PropName_reportCode, value.ReportCode);
            writer.WriteString(PropName_name, value.Name);
            writer.WriteString(PropName_description, value.Description);
            writer.WriteString(PropName_answers, value.Answers);
            writer.WriteString(PropName_reportKey, value.ReportKey);
            writer.WriteString(PropName_group, value.Group);
            writer.WritePropertyName(PropName_tags);
            IReadOnlyListStringSerializeHandler(writer, value.Tags);
            writer.WritePropertyName(PropName_renderEngine);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.RenderEngine, ReportRenderEngine);
            writer.WriteString(PropName_queryKey, value.QueryKey);
            writer.WriteString(PropName_dataShape, value.DataShape);
            writer.WritePropertyName(PropName_filter);
            FilterGroupSerializeHandler(writer, value.Filter);
            writer.WritePropertyName(PropName_parameters);
            IReadOnlyListReportParameterDefSerializeHandler(writer, value.Parameters);
            writer.WritePropertyName(PropName_pivot);
            PivotLayoutSerializeHandler(writer, value.Pivot);
            writer.WriteBoolean(PropName_isActive, value.IsActive);
            writer.WriteBoolean(PropName_isAutoSubscribe, value.IsAutoSubscribe);
            writer.WritePropertyName(PropName_legacySourceId);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.LegacySourceId, NullableInt32);
            writer.WriteNumber(PropName_version, value.Version);
            writer.WritePropertyName(PropName_modifiedUtc);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ModifiedUtc, NullableDateTimeOffset);
            writer.WriteString(PropName_modifiedBy, value.ModifiedBy);
            writer.WriteEndObject();
        }

        #endregion

        #region ReportParameterDef

        /// <inheritdoc />
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Reporting.ReportParameterDef> ReportParameterDef
        {
            get => _ReportParameterDef ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Reporting.ReportParameterDef>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Reporting.ReportParameterDef));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Reporting.ReportParameterDef> Create_ReportParameterDef(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Reporting.ReportParameterDef>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Reporting.ReportParameterDef> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Reporting.ReportParameterDef> objectInfo = new()
                {
                    ObjectCreator = () => new global::Galtaro.Data.Dto.Reporting.ReportParameterDef(),
                    PropertyMetadataInitializer = _ => ReportParameterDefPropInit(options),
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.ReportParameterDef).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = ReportParameterDefSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions()
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        #endregion
    }
}
