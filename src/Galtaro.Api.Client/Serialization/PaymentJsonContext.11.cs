/*
 * Describes the JSON shape of PaymentRefundableDto to System.Text.Json and supplies the metadata
 * for PaymentRefundableOrderDto, the element type of its Orders list. PaymentRefundableDtoPropInit
 * builds per-property accessors that the library uses for general reading and writing.
 * PaymentRefundableDtoSerializeHandler writes the same nine members directly to a Utf8JsonWriter.
 * Create_PaymentRefundableOrderDto assembles the object contract for the order type, and its
 * public property caches the result resolved through Options. The PropInit array and the handler's
 * write sequence cover the same members, so a change to the DTO has to be made in both places.
 */
namespace Galtaro.Api.Client.Serialization
{
    public partial class PaymentJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Returns one JsonPropertyInfo per serialized member of PaymentRefundableDto, built from
        /// the given options, in the same order the serialize handler writes them. The library
        /// calls this through the PropertyMetadataInitializer of the type's object info, so it runs
        /// only when property metadata is first needed, not when the context is constructed.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] PaymentRefundableDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The size of 9 must equal the number of info blocks below; adding a member without
            // growing the array throws IndexOutOfRangeException, and growing it without filling
            // the slot leaves a null entry.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[9];
            
            // Each block follows the same pattern: the generic argument fixes the CLR type of the
            // member, and CreatePropertyInfo turns the description into a live JsonPropertyInfo
            // bound to options. For example, PaymentId is declared as int here and as typeof(int)
            // in its reflection lookup, and both must match the real property type.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                // IsProperty, IsPublic and IsVirtual describe the member as a public, non-virtual
                // property rather than a field. The library uses these flags when it decides
                // whether the member takes part in serialization.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Payments.PaymentRefundableDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Payments.PaymentRefundableDto)obj).PaymentId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Payments.PaymentRefundableDto)obj).PaymentId = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "PaymentId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Payments.PaymentRefundableDto).GetProperty("PaymentId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);
            
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Payments.PaymentRefundableDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Payments.PaymentRefundableDto)obj).CardNumberMasked,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Payments.PaymentRefundableDto)obj).CardNumberMasked = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "CardNumberMasked",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Payments.PaymentRefundableDto).GetProperty("CardNumberMasked", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
            
            // DateOnly has no primitive writer on Utf8JsonWriter. Leaving Converter null lets
            // options supply the converter that writes it as a date string.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateOnly>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Payments.PaymentRefundableDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Payments.PaymentRefundableDto)obj).PaymentDate,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Payments.PaymentRefundableDto)obj).PaymentDate = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "PaymentDate",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Payments.PaymentRefundableDto).GetProperty("PaymentDate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.DateOnly), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.DateOnly>(options, info2);
            
            // OriginalAmount, RefundedAmount and RemainingAmount are decimals. They are written as
            // JSON numbers unless NumberHandling in options allows strings.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<decimal>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Payments.PaymentRefundableDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Payments.PaymentRefundableDto)obj).OriginalAmount,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Payments.PaymentRefundableDto)obj).OriginalAmount = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "OriginalAmount",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Payments.PaymentRefundableDto).GetProperty("OriginalAmount", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(decimal), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<decimal>(options, info3);
            
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<decimal>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Payments.PaymentRefundableDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Payments.PaymentRefundableDto)obj).RefundedAmount,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Payments.PaymentRefundableDto)obj).RefundedAmount = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "RefundedAmount",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Payments.PaymentRefundableDto).GetProperty("RefundedAmount", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(decimal), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<decimal>(options, info4);
            
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<decimal>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Payments.PaymentRefundableDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Payments.PaymentRefundableDto)obj).RemainingAmount,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Payments.PaymentRefundableDto)obj).RemainingAmount = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "RemainingAmount",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Payments.PaymentRefundableDto).GetProperty("RemainingAmount", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(decimal), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<decimal>(options, info5);
            
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Payments.PaymentRefundableDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Payments.PaymentRefundableDto)obj).IsClosed,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Payments.PaymentRefundableDto)obj).IsClosed = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "IsClosed",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Payments.PaymentRefundableDto).GetProperty("IsClosed", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info6);
            
            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Payments.PaymentRefundableDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Payments.PaymentRefundableDto)obj).IsSettled,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Payments.PaymentRefundableDto)obj).IsSettled = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "IsSettled",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Payments.PaymentRefundableDto).GetProperty("IsSettled", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info7);
            
            // Orders holds a List of PaymentRefundableOrderDto. Its element metadata comes from
            // the PaymentRefundableOrderDto contract created further down.
            var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Payments.PaymentRefundableOrderDto>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Payments.PaymentRefundableDto),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.Payments.PaymentRefundableDto)obj).Orders,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Payments.PaymentRefundableDto)obj).Orders = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Orders",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Payments.PaymentRefundableDto).GetProperty("Orders", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Payments.PaymentRefundableOrderDto>), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Payments.PaymentRefundableOrderDto>>(options, info8);
            // Marking Orders as not nullable on both get and set lets the library reject a null
            // list when nullable annotations are respected in options. Without those options, null
            // still passes through.
            properties[8].IsGetNullable = false;
            properties[8].IsSetNullable = false;
            // The array is returned to the library, which owns it from this point.
            return properties;
        }

        /// <summary>
        /// Writes a PaymentRefundableDto straight to the writer using pre-known property names and
        /// no per-property metadata lookup. The write order here sets the key order in the output:
        /// PaymentId, CardNumberMasked, PaymentDate, the three amounts, the two flags, then Orders.
        /// </summary>
        private void PaymentRefundableDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Payments.PaymentRefundableDto value)
        {
            // A null DTO becomes a JSON null literal instead of an empty object, and nothing else
            // is written.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            
            // Every write between WriteStartObject and WriteEndObject must stay balanced. An early
            // return or exception here would leave the writer in the middle of an object.
            writer.WriteStartObject();
            // The PropName_ fields hold the JSON property names used by each write, so renaming a
            // member also means changing the matching field.
            writer.WriteNumber(PropName_paymentId, value.PaymentId);
            // When CardNumberMasked is null, WriteString emits a JSON null for this key rather
            // than omitting it.
            writer.WriteString(PropName_cardNumberMasked, value.CardNumberMasked);
            // The name is written first and the value follows separately, because the value is
            // produced by JsonSerializer.Serialize. That call writes only a value, not a key.
            writer.WritePropertyName(PropName_paymentDate);
            // The context's DateOnly type info routes the date through its registered converter.
            // This keeps the date format identical to the one used by the metadata path.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.PaymentDate, DateOnly);
            // The amounts go out through WriteNumber with their full decimal value. For example,
            // 12.50m is written as 12.50, since decimal keeps its scale.
            writer.WriteNumber(PropName_originalAmount, value.OriginalAmount);
            writer.WriteNumber(PropName_refundedAmount, value.RefundedAmount);
            writer.WriteNumber(PropName_remainingAmount, value.RemainingAmount);
            writer.WriteBoolean(PropName_isClosed, value.IsClosed);
            writer.WriteBoolean(PropName_isSettled, value.IsSettled);
            // As with the date, the key is written here and the list value is delegated to another
            // handler of this class.
            writer.WritePropertyName(PropName_orders);
            // The list handler receives value.Orders as is, so any null list is handed to that
            // handler to deal with.
            this.ListPaymentRefundableOrderDtoSerializeHandler(writer, value.Orders);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Payments.PaymentRefundableOrderDto> PaymentRefundableOrderDto
        {
            // Resolves the contract for PaymentRefundableOrderDto through Options on first access
            // and stores it in _PaymentRefundableOrderDto. Later reads return the stored instance,
            // and the cast assumes Options yields the typed JsonTypeInfo for this type.
            get => _PaymentRefundableOrderDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Payments.PaymentRefundableOrderDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Payments.PaymentRefundableOrderDto));
        }
        
        /// <summary>
        /// Builds the object contract for PaymentRefundableOrderDto from options. The resulting
        /// type info wires together construction, lazy property metadata and the direct serialize
        /// handler.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Payments.PaymentRefundableOrderDto> Create_PaymentRefundableOrderDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // If options already hold a converter for this type, the helper returns type info
            // built around it and all the object metadata below is skipped. The
            // OriginatingResolver assignment still runs on that path.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Payments.PaymentRefundableOrderDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Payments.PaymentRefundableOrderDto> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Payments.PaymentRefundableOrderDto>
                {
                    // Deserialization creates instances with the parameterless constructor and
                    // then fills properties through their setters. The null
                    // parameterized-constructor fields confirm that no constructor arguments are
                    // bound.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Payments.PaymentRefundableOrderDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = (_) => PaymentRefundableOrderDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Payments.PaymentRefundableOrderDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = PaymentRefundableOrderDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };
        
                // CreateObjectInfo combines the values above into a JsonTypeInfo bound to options.
                // From then on, the property initializer runs only when metadata is requested.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Payments.PaymentRefundableOrderDto>(options, objectInfo);
                // Setting NumberHandling to null means this type adds no number-handling override
                // of its own, so option-level settings apply.
                jsonTypeInfo.NumberHandling = null;
            }
            // Recording this context as the originating resolver is done on both branches, so the
            // info always reports which resolver produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
