/*
 * Describes how ReportParameterDef and ReportParameterPrompt are turned into JSON by a
 * System.Text.Json serializer context. ReportParameterDef is written directly, property by
 * property, with its DataType delegated to the FieldDataType metadata. ReportParameterPrompt
 * metadata is fetched through Options on first use and cached. Create_ReportParameterPrompt builds
 * that metadata, deferring to a runtime custom converter when one applies.
 */
using System;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Reporting;

namespace Galtaro.Api.Client.Serialization
{
    public partial class ReportingJsonContext : JsonSerializerContext
    {
        private void ReportParameterDefSerializeHandler(Utf8JsonWriter writer, ReportParameterDef value)
        {
            // Casting to object makes this a plain reference check that bypasses any overloaded
            // equality operator; a null instance becomes a JSON null literal instead of an object.
            if ((object)value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteString(PropName_name, value.Name);
            writer.WriteString(PropName_label, value.Label);
            writer.WritePropertyName(PropName_dataType);
            // DataType goes through the FieldDataType type info, so its JSON form follows that
            // metadata rather than being written inline here.
            JsonSerializer.Serialize(writer, value.DataType, FieldDataType);
            writer.WriteBoolean(PropName_required, value.Required);
            writer.WriteBoolean(PropName_isMultiple, value.IsMultiple);
            // A null DefaultValue is written as a JSON null by Utf8JsonWriter.WriteString.
            writer.WriteString(PropName_defaultValue, value.DefaultValue);
            writer.WriteBoolean(PropName_hasQueryOptions, value.HasQueryOptions);
            writer.WriteBoolean(PropName_locked, value.Locked);
            writer.WriteBoolean(PropName_ask, value.Ask);
            writer.WriteBoolean(PropName_hidden, value.Hidden);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The first access resolves the metadata through Options and stores it in the field; later
        /// accesses return the stored instance.
        /// </summary>
        public JsonTypeInfo<ReportParameterPrompt> ReportParameterPrompt =>
            _ReportParameterPrompt ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Reporting.ReportParameterPrompt>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Reporting.ReportParameterPrompt));

        private JsonTypeInfo<ReportParameterPrompt> Create_ReportParameterPrompt(JsonSerializerOptions options)
        {
            // When a custom converter in options applies to this type, its type info is used and
            // the object metadata below is not built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<ReportParameterPrompt>(options, out JsonTypeInfo<ReportParameterPrompt> jsonTypeInfo))
            {
                JsonObjectInfoValues<ReportParameterPrompt> objectInfo = new JsonObjectInfoValues<ReportParameterPrompt>
                {
                    ObjectCreator = static () => new ReportParameterPrompt(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ReportParameterPromptPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.ReportParameterPrompt).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, binder: null, Type.EmptyTypes, modifiers: null),
                    SerializeHandler = ReportParameterPromptSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            // Set in both branches, so either result records this context as its resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
