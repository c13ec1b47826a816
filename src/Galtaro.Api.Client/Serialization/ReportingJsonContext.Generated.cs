/*
 * Supplies System.Text.Json metadata and direct writers for the query DTOs FilterRule and
 * ModelEntityInfo, so the serializer can read and write them through fixed delegates instead of
 * discovering members by reflection. FilterRulePropInit describes each FilterRule property
 * (getter, setter, name, nullability) for metadata-driven reading and writing.
 * FilterRuleSerializeHandler writes a FilterRule straight to a Utf8JsonWriter using stored
 * property names. The ModelEntityInfo property resolves its type info once through Options and
 * caches it, and Create_ModelEntityInfo builds that info unless a custom converter for the type is
 * registered in the options.
 */
namespace Galtaro.Api.Client.Serialization {

    public partial class ReportingJsonContext : System.Text.Json.Serialization.JsonSerializerContext, System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver {

        /// <summary>
        /// Returns four descriptors in a fixed order (Field, Operator, Value, Values), each stored
        /// at its own array index. PropertyName is the member name and JsonPropertyName is null, so
        /// the JSON name for metadata-driven paths comes from that member name and any naming
        /// policy in options.
        /// </summary>
        private static System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] FilterRulePropInit(System.Text.Json.JsonSerializerOptions options) {
            System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new System.Text.Json.Serialization.Metadata.JsonPropertyInfo[4];

            System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string> info0 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>();
            info0.IsProperty = true;
            info0.IsPublic = true;
            info0.IsVirtual = false;
            info0.DeclaringType = typeof(Galtaro.Data.Dto.Querying.FilterRule);
            info0.Converter = null;
            // The getter casts the boxed object to FilterRule, so the descriptor only works with
            // FilterRule instances.
            info0.Getter = static (obj) => ((Galtaro.Data.Dto.Querying.FilterRule)obj).Field;
            // Writes go through the __set_FilterRule_Field helper rather than the property itself.
            // The null-forgiving operator only silences the compiler and adds no runtime check.
            info0.Setter = static (obj, value) => __set_FilterRule_Field((Galtaro.Data.Dto.Querying.FilterRule)obj, value!);
            info0.IgnoreCondition = default;
            info0.HasJsonInclude = false;
            info0.IsExtensionData = false;
            info0.NumberHandling = default;
            info0.PropertyName = "Field";
            info0.JsonPropertyName = null;
            // Reflection runs only when attributes are requested; the lookup matches the member by
            // name and exact type, and the trailing ! assumes it is found.
            info0.AttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.Querying.FilterRule).GetProperty("Field", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), System.Array.Empty<System.Type>(), null)!;
            properties[0] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
            // Field is the only property flagged non-nullable on both get and set, which lets the
            // serializer reject a null Field when the options turn on nullable-annotation checks.
            // Value and Values keep the default flags.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<Galtaro.Data.Dto.Querying.FilterOperator> info1 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<Galtaro.Data.Dto.Querying.FilterOperator>();
            info1.IsProperty = true;
            info1.IsPublic = true;
            info1.IsVirtual = false;
            info1.DeclaringType = typeof(Galtaro.Data.Dto.Querying.FilterRule);
            info1.Converter = null;
            info1.Getter = static (obj) => ((Galtaro.Data.Dto.Querying.FilterRule)obj).Operator;
            info1.Setter = static (obj, value) => __set_FilterRule_Operator((Galtaro.Data.Dto.Querying.FilterRule)obj, value!);
            info1.IgnoreCondition = default;
            info1.HasJsonInclude = false;
            info1.IsExtensionData = false;
            info1.NumberHandling = default;
            info1.PropertyName = "Operator";
            info1.JsonPropertyName = null;
            info1.AttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.Querying.FilterRule).GetProperty("Operator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(Galtaro.Data.Dto.Querying.FilterOperator), System.Array.Empty<System.Type>(), null)!;
            // Operator gets no nullability flags, unlike Field.
            properties[1] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<Galtaro.Data.Dto.Querying.FilterOperator>(options, info1);

            System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string> info2 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>();
            info2.IsProperty = true;
            info2.IsPublic = true;
            info2.IsVirtual = false;
            info2.DeclaringType = typeof(Galtaro.Data.Dto.Querying.FilterRule);
            info2.Converter = null;
            info2.Getter = static (obj) => ((Galtaro.Data.Dto.Querying.FilterRule)obj).Value;
            info2.Setter = static (obj, value) => __set_FilterRule_Value((Galtaro.Data.Dto.Querying.FilterRule)obj, value!);
            info2.IgnoreCondition = default;
            info2.HasJsonInclude = false;
            info2.IsExtensionData = false;
            info2.NumberHandling = default;
            info2.PropertyName = "Value";
            info2.JsonPropertyName = null;
            info2.AttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.Querying.FilterRule).GetProperty("Value", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), System.Array.Empty<System.Type>(), null)!;
            properties[2] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);

            // Values is declared as IReadOnlyList<string>, so reading has to produce some concrete
            // list behind that interface type.
            System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.Collections.Generic.IReadOnlyList<string>> info3 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<System.Collections.Generic.IReadOnlyList<string>>();
            info3.IsProperty = true;
            info3.IsPublic = true;
            info3.IsVirtual = false;
            info3.DeclaringType = typeof(Galtaro.Data.Dto.Querying.FilterRule);
            info3.Converter = null;
            info3.Getter = static (obj) => ((Galtaro.Data.Dto.Querying.FilterRule)obj).Values;
            info3.Setter = static (obj, value) => __set_FilterRule_Values((Galtaro.Data.Dto.Querying.FilterRule)obj, value!);
            info3.IgnoreCondition = default;
            info3.HasJsonInclude = false;
            info3.IsExtensionData = false;
            info3.NumberHandling = default;
            info3.PropertyName = "Values";
            info3.JsonPropertyName = null;
            info3.AttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.Querying.FilterRule).GetProperty("Values", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(System.Collections.Generic.IReadOnlyList<string>), System.Array.Empty<System.Type>(), null)!;
            properties[3] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<System.Collections.Generic.IReadOnlyList<string>>(options, info3);

            return properties;
        }

        /// <summary>
        /// A null rule becomes the JSON literal null. Otherwise the four properties are written in
        /// the same order as the descriptors above, for example
        /// {"...":"Name","...":...,"...":"x","...":["a","b"]}.
        /// </summary>
        private void FilterRuleSerializeHandler(System.Text.Json.Utf8JsonWriter writer, Galtaro.Data.Dto.Querying.FilterRule? value) {
            if (value is null) {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // Names come from the stored PropName_ fields, not from the descriptors, so renaming
            // in one place does not change the other. WriteString with a null string emits a JSON
            // null, so a null Field or Value is written rather than skipped.
            writer.WriteString(PropName_field, value.Field);
            writer.WritePropertyName(PropName_operator);
            // Operator is handed to JsonSerializer with its own type info, so whatever converter
            // that info carries decides how the value appears.
            System.Text.Json.JsonSerializer.Serialize(writer, value.Operator, FilterOperator);
            writer.WriteString(PropName_value, value.Value);
            writer.WritePropertyName(PropName_values);
            // Values is written by the list handler on this same context instance, which also has
            // to produce the output for a null list.
            this.IReadOnlyListStringSerializeHandler(writer, value.Values);

            writer.WriteEndObject();
        }

        /// <summary>
        /// The first access asks Options for the type info and stores it in _ModelEntityInfo; later
        /// reads return the cached instance. The cast assumes the resolver returns the generic
        /// JsonTypeInfo for ModelEntityInfo.
        /// </summary>
        public System.Text.Json.Serialization.Metadata.JsonTypeInfo<Galtaro.Data.Dto.Querying.ModelEntityInfo> ModelEntityInfo {
            get => this._ModelEntityInfo ??= (System.Text.Json.Serialization.Metadata.JsonTypeInfo<Galtaro.Data.Dto.Querying.ModelEntityInfo>)Options.GetTypeInfo(typeof(Galtaro.Data.Dto.Querying.ModelEntityInfo))!;
        }

        private System.Text.Json.Serialization.Metadata.JsonTypeInfo<Galtaro.Data.Dto.Querying.ModelEntityInfo> Create_ModelEntityInfo(System.Text.Json.JsonSerializerOptions options) {
            // If options carry a converter for ModelEntityInfo, this yields type info built around
            // that converter, and the object metadata below is skipped entirely.
            if (!TryGetTypeInfoForRuntimeCustomConverter<Galtaro.Data.Dto.Querying.ModelEntityInfo>(options, out System.Text.Json.Serialization.Metadata.JsonTypeInfo<Galtaro.Data.Dto.Querying.ModelEntityInfo> jsonTypeInfo))
            {
                // Reading uses the parameterless constructor and then sets properties, since no
                // parameterized creator or constructor-parameter metadata is supplied. The
                // property initializer ignores its argument and uses the options captured from
                // this call.
                System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<Galtaro.Data.Dto.Querying.ModelEntityInfo> objectInfo = new System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<Galtaro.Data.Dto.Querying.ModelEntityInfo>()
                {
                    ObjectCreator = () => new Galtaro.Data.Dto.Querying.ModelEntityInfo(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = (_) => ModelEntityInfoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.Querying.ModelEntityInfo).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, System.Array.Empty<System.Type>(), null),
                    SerializeHandler = ModelEntityInfoSerializeHandler,
                    PolymorphismOptions = new System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // NumberHandling of null means the setting from options applies to this type.
                jsonTypeInfo = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<Galtaro.Data.Dto.Querying.ModelEntityInfo>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }
            // Set on both the converter path and the metadata path, so every returned info records
            // this context as the resolver that produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
