/*
 * Describes how PivotLayout and PivotStartView are turned into JSON and read back, as part of the
 * ReportingJsonContext partial class, so the serializer needs no runtime reflection for them.
 * PivotLayoutPropInit builds one descriptor for each of the six PivotLayout properties, with typed
 * getters and setters that the metadata-driven serializer uses for reading and writing.
 * PivotLayoutSerializeHandler is a direct writer that emits the same six properties in the same
 * order. It hands the lists to sibling handlers and the nullable enums to their cached type infos.
 * Create_PivotStartView builds the enum's metadata, and the PivotStartView property caches the
 * type info that the context's Options resolve for that enum.
 */
#pragma warning disable 618
#pragma warning disable 612

namespace Galtaro.Api.Client.Serialization
{
    using System;
    using System.Text.Encodings.Web;
    using System.Text.Json;
    using System.Text.Json.Nodes;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    using global::Galtaro.Data.Dto.Reporting;
    using global::Galtaro.Data.Dto.Querying;

#nullable disable annotations

    public partial class ReportingJsonContext : System.Text.Json.Serialization.JsonSerializerContext, System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Array order sets the property order in the metadata: Rows, Columns, Values, Filters,
        /// StartView, ChartType. The same options object is passed to every CreatePropertyInfo
        /// call, so each property resolves its converter and naming policy against one
        /// configuration.
        /// </summary>
        private static JsonPropertyInfo[] PivotLayoutPropInit(JsonSerializerOptions options)
        {
            // The size must equal the number of entries filled below. Adding a property to
            // PivotLayout means growing this array, adding a descriptor, and adding a matching
            // write step in PivotLayoutSerializeHandler, or the two paths will disagree.
            var properties = new JsonPropertyInfo[6];

            // The generic argument must match the declared property type exactly. The getter's
            // result and the setter's value are typed by it, and the reflection lookup below also
            // filters on that type.
            var info0 = new JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<string>>
            {
                // With Converter set to null, the converter is taken from the options for the
                // property type. With JsonPropertyName null, the JSON name comes from PropertyName
                // after any naming policy in the options is applied. The getter casts the boxed
                // object to PivotLayout, and writes go through the __set_PivotLayout_Rows helper
                // rather than a direct assignment.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.PivotLayout),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.PivotLayout)obj).Rows,
                Setter = static (obj, value) => __set_PivotLayout_Rows((global::Galtaro.Data.Dto.Reporting.PivotLayout)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Rows",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.PivotLayout).GetProperty("Rows", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.IReadOnlyList<string>), global::System.Type.EmptyTypes, null),
            };
            // CreatePropertyInfo binds the values above to the options. AttributeProviderFactory's
            // reflection lookup, which accepts public or non-public instance properties, runs only
            // when something asks the property for its attributes.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<string>>(options, info0);
            // Marking get and set as non-nullable lets the serializer reject a null Rows on write
            // or read when the options enable RespectNullableAnnotations. Without that option,
            // null passes through.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<string>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.PivotLayout),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.PivotLayout)obj).Columns,
                Setter = static (obj, value) => __set_PivotLayout_Columns((global::Galtaro.Data.Dto.Reporting.PivotLayout)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Columns",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.PivotLayout).GetProperty("Columns", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.IReadOnlyList<string>), global::System.Type.EmptyTypes, null),
            };
            // Columns follows the same pattern as Rows: a string list that is flagged non-nullable
            // for getting and setting.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<string>>(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            // Here the element type is PivotValueField, so its element metadata comes from the
            // options' resolver.
            var info2 = new JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.PivotValueField>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.PivotLayout),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.PivotLayout)obj).Values,
                Setter = static (obj, value) => __set_PivotLayout_Values((global::Galtaro.Data.Dto.Reporting.PivotLayout)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Values",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.PivotLayout).GetProperty("Values", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.PivotValueField>), global::System.Type.EmptyTypes, null),
            };
            // Values is also flagged non-nullable in both directions, like the string lists.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Reporting.PivotValueField>>(options, info2);
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            // Filters repeats the Rows pattern with its own setter helper.
            var info3 = new JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<string>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.PivotLayout),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.PivotLayout)obj).Filters,
                Setter = static (obj, value) => __set_PivotLayout_Filters((global::Galtaro.Data.Dto.Reporting.PivotLayout)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Filters",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.PivotLayout).GetProperty("Filters", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.IReadOnlyList<string>), global::System.Type.EmptyTypes, null),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<string>>(options, info3);
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;

            // StartView is a Nullable of the enum, so JSON null maps to an absent value rather
            // than to the enum's default.
            var info4 = new JsonPropertyInfoValues<global::System.Nullable<global::Galtaro.Data.Dto.Reporting.PivotStartView>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.PivotLayout),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.PivotLayout)obj).StartView,
                Setter = static (obj, value) => __set_PivotLayout_StartView((global::Galtaro.Data.Dto.Reporting.PivotLayout)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "StartView",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.PivotLayout).GetProperty("StartView", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::Galtaro.Data.Dto.Reporting.PivotStartView>), global::System.Type.EmptyTypes, null),
            };
            // No nullability flags are set here. Nullable<PivotStartView> accepts null by design,
            // so the defaults apply.
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Nullable<global::Galtaro.Data.Dto.Reporting.PivotStartView>>(options, info4);

            // ChartType mirrors StartView: a nullable enum whose converter is resolved from the
            // options.
            var info5 = new JsonPropertyInfoValues<global::System.Nullable<global::Galtaro.Data.Dto.Reporting.PivotChartType>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Reporting.PivotLayout),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Reporting.PivotLayout)obj).ChartType,
                Setter = static (obj, value) => __set_PivotLayout_ChartType((global::Galtaro.Data.Dto.Reporting.PivotLayout)obj, value),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ChartType",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Reporting.PivotLayout).GetProperty("ChartType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::Galtaro.Data.Dto.Reporting.PivotChartType>), global::System.Type.EmptyTypes, null),
            };
            // Like StartView, the nullability flags are left at their defaults because the
            // property type can hold null.
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Nullable<global::Galtaro.Data.Dto.Reporting.PivotChartType>>(options, info5);

            return properties;
        }

        /// <summary>
        /// This handler writes the object straight to the Utf8JsonWriter without consulting the
        /// property descriptors. Any change to names, order or the set of properties in
        /// PivotLayoutPropInit must be repeated here by hand.
        /// </summary>
        private void PivotLayoutSerializeHandler(Utf8JsonWriter writer, global::Galtaro.Data.Dto.Reporting.PivotLayout value)
        {
            // A null PivotLayout becomes a JSON null literal and no object braces are written.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // All six properties are written unconditionally, including when a list is null, so
            // the output always carries all six keys. What a null list becomes is up to the list
            // handlers.
            writer.WriteStartObject();

            // The names come from cached PropName_ members, so the writer skips per-call name
            // encoding. Each name must match what the reading path expects.
            writer.WritePropertyName(PropName_rows);
            IReadOnlyListStringSerializeHandler(writer, value.Rows);
            writer.WritePropertyName(PropName_columns);
            IReadOnlyListStringSerializeHandler(writer, value.Columns);
            writer.WritePropertyName(PropName_values);
            // The Values list uses a separate handler because its elements are PivotValueField
            // objects rather than strings.
            IReadOnlyListPivotValueFieldSerializeHandler(writer, value.Values);
            writer.WritePropertyName(PropName_filters);
            IReadOnlyListStringSerializeHandler(writer, value.Filters);
            writer.WritePropertyName(PropName_startView);
            // The nullable enums go through JsonSerializer with their Nullable type info, so the
            // options' enum converter produces both the null case and the value's representation.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.StartView, NullablePivotStartView);
            writer.WritePropertyName(PropName_chartType);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ChartType, NullablePivotChartType);

            writer.WriteEndObject();
        }

        /// <summary>
        /// The helper gets the first chance to supply a type info for PivotStartView from the
        /// options. Only if it returns false is a value-type info built here around the library's
        /// built-in enum converter for these options.
        /// </summary>
        private JsonTypeInfo<global::Galtaro.Data.Dto.Reporting.PivotStartView> Create_PivotStartView(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Reporting.PivotStartView>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Reporting.PivotStartView> jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Galtaro.Data.Dto.Reporting.PivotStartView>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetEnumConverter<global::Galtaro.Data.Dto.Reporting.PivotStartView>(options));
            }

            // This records that the type info was produced by this context, whichever branch built
            // it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// The cached JsonTypeInfo for <see cref="global::Galtaro.Data.Dto.Reporting.PivotStartView"/>.
        /// </summary>
        public JsonTypeInfo<global::Galtaro.Data.Dto.Reporting.PivotStartView> PivotStartView
        {
            // The lookup goes through Options.GetTypeInfo, so the options' resolver chain decides
            // the result, and on the first read that can lead back to Create_PivotStartView. The
            // result is stored in the property's backing field, and later reads return it without
            // repeating the lookup.
            get => field ?? (field = (JsonTypeInfo<global::Galtaro.Data.Dto.Reporting.PivotStartView>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Reporting.PivotStartView)));
        }
    }
}
