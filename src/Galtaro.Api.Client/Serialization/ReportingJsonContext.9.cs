/*
 * Supplies System.Text.Json metadata for ParameterOption and ParameterOptionBinding so this
 * context can read and write them without discovering their shape at run time. Each public
 * property resolves its type info through Options.GetTypeInfo. Each Create_ method either keeps
 * the info returned by TryGetTypeInfoForRuntimeCustomConverter or builds object info from a
 * creator, a property initializer and a serialize handler. ParameterOption is read through its
 * two-string constructor and written by a handler with fixed names. ParameterOptionBinding is made
 * with its parameterless constructor.
 */
#nullable enable
#pragma warning disable CS0618
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Querying;
using Galtaro.Data.Dto.Reporting;

namespace Galtaro.Api.Client.Serialization
{
    public partial class ReportingJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Holds ParameterOptionBinding's type info once the property below first resolves it, so
        /// later reads skip Options.GetTypeInfo.
        /// </summary>
        private JsonTypeInfo<global::Galtaro.Data.Dto.Querying.ParameterOptionBinding>? _ParameterOptionBinding;
        /// <summary>
        /// Binds to ParameterOption's set_Value accessor by name, so the property setter below can
        /// assign Value whatever that accessor's visibility is.
        /// </summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name="set_Value")]
        static extern void __set_ParameterOption_Value(global::Galtaro.Data.Dto.Querying.ParameterOption obj, string value);

        /// <summary>
        /// Same binding for set_Label, used by the Label property setter.
        /// </summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name="set_Label")]
        static extern void __set_ParameterOption_Label(global::Galtaro.Data.Dto.Querying.ParameterOption obj, string value);

        public JsonTypeInfo<global::Galtaro.Data.Dto.Querying.ParameterOption> ParameterOption
        {
            // Returns the property's backing field when it is set; otherwise it asks Options for
            // the info and returns that result without storing it.
            get => field ?? (JsonTypeInfo<global::Galtaro.Data.Dto.Querying.ParameterOption>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Querying.ParameterOption));
        }

        private JsonTypeInfo<global::Galtaro.Data.Dto.Querying.ParameterOption> Create_ParameterOption(JsonSerializerOptions options)
        {
            // When the helper succeeds, its info is used as it is, and only OriginatingResolver is
            // set below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Querying.ParameterOption>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Querying.ParameterOption> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Galtaro.Data.Dto.Querying.ParameterOption> objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Querying.ParameterOption>
                {
                    // ObjectCreator stays null because reading goes through the constructor:
                    // args[0] is bound to Value and args[1] to Label, following the positions in
                    // ParameterOptionCtorParamInit.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Galtaro.Data.Dto.Querying.ParameterOption((string)args[0], (string)args[1]),
                    PropertyMetadataInitializer = _ => ParameterOptionPropInit(options),
                    ConstructorParameterMetadataInitializer = ParameterOptionCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.ParameterOption).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, global::System.Type.DefaultBinder, new global::System.Type[] {typeof(string), typeof(string)}, null),
                    SerializeHandler = ParameterOptionSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // The initializers passed here are lambdas, so property and constructor metadata
                // are built only when the library invokes them.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Querying.ParameterOption>(options, objectInfo);
                // Null leaves number handling to whatever the options specify.
                jsonTypeInfo.NumberHandling = null;
            }
            // Records this context as the resolver that produced the info, on both the
            // custom-converter path and the built path.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds the two properties in a fixed order: index 0 is Value and index 1 is Label. Both
        /// use the default string converter, because Converter is null.
        /// </summary>
        private static JsonPropertyInfo[] ParameterOptionPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[2];

            JsonPropertyInfoValues<string> info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.ParameterOption),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Querying.ParameterOption)obj).Value,
                Setter = static (obj, value) => __set_ParameterOption_Value((global::Galtaro.Data.Dto.Querying.ParameterOption)obj, value!),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Value",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.ParameterOption).GetProperty("Value", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
            // Marks Value as non-nullable in both directions. When the options enforce nullable
            // annotations, a null read from or written to Value is rejected.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            JsonPropertyInfoValues<string> info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Querying.ParameterOption),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Querying.ParameterOption)obj).Label,
                Setter = static (obj, value) => __set_ParameterOption_Label((global::Galtaro.Data.Dto.Querying.ParameterOption)obj, value!),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Label",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.ParameterOption).GetProperty("Label", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
            // Same non-nullable marking for Label.
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            return properties;
        }

        /// <summary>
        /// Writes the object directly, using the pre-encoded names. For new ParameterOption("a",
        /// "Alpha") it writes {"value":"a","label":"Alpha"}. A null reference becomes a JSON null
        /// rather than an object.
        /// </summary>
        private void ParameterOptionSerializeHandler(Utf8JsonWriter writer, global::Galtaro.Data.Dto.Querying.ParameterOption? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // PropName_value and PropName_label are encoded once as static fields, so each write
            // skips re-encoding the names.
            writer.WriteString(PropName_value, value.Value);
            writer.WriteString(PropName_label, value.Label);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Describes the constructor's two parameters to the deserializer. The Name values match
        /// the property names, which is how incoming values reach the right argument position.
        /// </summary>
        private static JsonParameterInfoValues[] ParameterOptionCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                // HasDefaultValue is false and IsNullable is false for both parameters, so neither
                // argument has a fallback value and neither is declared to accept null.
                Name = "Value",
                ParameterType = typeof(string),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new JsonParameterInfoValues
            {
                Name = "Label",
                ParameterType = typeof(string),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            }
        };

        /// <summary>The JSON property name for "Label" in <see cref="global::Galtaro.Data.Dto.Querying.ParameterOption"/>.</summary>
        private static readonly JsonEncodedText PropName_label = JsonEncodedText.Encode("label");

        /// <summary>The JSON property name for "Value" in <see cref="global::Galtaro.Data.Dto.Querying.ParameterOption"/>.</summary>
        private static readonly JsonEncodedText PropName_value = JsonEncodedText.Encode("value");

        public JsonTypeInfo<global::Galtaro.Data.Dto.Querying.ParameterOptionBinding> ParameterOptionBinding
        {
            // Uses ??= so the first read stores the resolved info in _ParameterOptionBinding and
            // later reads return that stored value.
            get => _ParameterOptionBinding ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Querying.ParameterOptionBinding>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Querying.ParameterOptionBinding));
        }

        private JsonTypeInfo<global::Galtaro.Data.Dto.Querying.ParameterOptionBinding> Create_ParameterOptionBinding(JsonSerializerOptions options)
        {
            // Mirrors Create_ParameterOption, except this type is instantiated empty and then
            // populated through property setters.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Querying.ParameterOptionBinding>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Querying.ParameterOptionBinding> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Galtaro.Data.Dto.Querying.ParameterOptionBinding> objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Querying.ParameterOptionBinding>
                {
                    // A parameterless creator means ConstructorParameterMetadataInitializer stays
                    // null; deserialization fills the new instance through the properties from
                    // ParameterOptionBindingPropInit.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Querying.ParameterOptionBinding(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ParameterOptionBindingPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Querying.ParameterOptionBinding).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, global::System.Type.DefaultBinder, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = ParameterOptionBindingSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Querying.ParameterOptionBinding>(options, objectInfo);
                // As for ParameterOption, null defers number handling to the options.
                jsonTypeInfo.NumberHandling = null;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
