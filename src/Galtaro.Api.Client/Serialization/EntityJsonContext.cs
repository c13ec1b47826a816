/*
 * Supplies System.Text.Json metadata for read-only lists of four DTO types as part of a serializer
 * context. Each public property caches the JsonTypeInfo it gets from Options.GetTypeInfo. The
 * matching Create_ method builds that metadata. It first lets a custom converter registered in the
 * options handle the list. Otherwise it describes the list as an enumerable whose serialize
 * handler writes a JSON array, one element handler call per item. Both paths mark this context as
 * the resolver that produced the info.
 */
#pragma warning disable CS0219, IL2111
namespace Galtaro.Api.Client.Serialization
{
    public partial class EntityJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// The ??= caches the resolved metadata, so only the first read asks Options.GetTypeInfo
        /// and every later read returns the same instance. The result comes back untyped and is
        /// cast to the generic list form.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto>> IReadOnlyListCustomerEventPlanDto => _IReadOnlyListCustomerEventPlanDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto>));

        /// <summary>
        /// Builds the metadata for a list of CustomerEventPlanDto, either from a runtime custom
        /// converter found in options or from the collection description below.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto>> Create_IReadOnlyListCustomerEventPlanDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When options carry a custom converter for this exact list type, the helper returns
            // metadata built on it. The whole collection setup is then skipped, so
            // SerializeHandler below is not attached.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto>> jsonTypeInfo))
            {
                // No ObjectCreator is given because an interface type cannot be constructed
                // directly. No type classifier is set, and the polymorphism options are left at
                // their defaults.
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto>> objectInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = IReadOnlyListCustomerEventPlanDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                // The second type argument names the element type, so the serializer knows each
                // item is a CustomerEventPlanDto when it walks the list.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateIEnumerableInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto>, global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto>(options, objectInfo);
                // A null NumberHandling sets no list-level override, so the number handling
                // configured on options applies.
                jsonTypeInfo.NumberHandling = null;
            }
            // Set on both paths, including the custom-converter one, so the returned metadata
            // always records this context as its source.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Writes the list as a JSON array in enumeration order. A null list becomes a JSON null,
        /// not an empty array. An empty list becomes [] and makes no element calls.
        /// </summary>
        private void IReadOnlyListCustomerEventPlanDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto>? value)
        {
            // Null is handled before WriteStartArray so the writer never holds an unclosed array
            // for a missing list.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            // For a two-item list this writes [, then the first item's JSON, then the second's,
            // then ]. The writer inserts the separating comma.
            writer.WriteStartArray();
            // Each item, whether null or not, is passed as it is to the per-element handler, which
            // decides how that item is written.
            foreach (global::Galtaro.Data.Dto.Entities.CustomerEventPlanDto item in value)
            {
                CustomerEventPlanDtoSerializeHandler(writer, item);
            }
            writer.WriteEndArray();
        }

        /// <summary>
        /// Same lazy cache as the plan list: the first access resolves and stores the metadata for
        /// lists of CustomerPaymentAccountDto, and later accesses reuse it.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>> IReadOnlyListCustomerPaymentAccountDto => _IReadOnlyListCustomerPaymentAccountDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>));

        /// <summary>
        /// Builds payment-account list metadata with the same two-path logic as the plan-list
        /// factory.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>> Create_IReadOnlyListCustomerPaymentAccountDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A registered custom converter for this list type takes precedence and bypasses the
            // array handler below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>> objectInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = IReadOnlyListCustomerPaymentAccountDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                // Registers the list as an enumerable of CustomerPaymentAccountDto, with the
                // handler set just above.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateIEnumerableInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>, global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }
            // Marks the metadata as produced by this context whichever branch created it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// A null list writes JSON null and an empty list writes []. Otherwise the elements are
        /// written in list order inside one array.
        /// </summary>
        private void IReadOnlyListCustomerPaymentAccountDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>? value)
        {
            // This early return keeps a null list from opening an array it would never close.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            // StartArray and EndArray bracket the loop, so the element handler only ever writes
            // values inside an open array.
            writer.WriteStartArray();
            foreach (global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto item in value)
            {
                CustomerPaymentAccountDtoSerializeHandler(writer, item);
            }
            writer.WriteEndArray();
        }

        /// <summary>
        /// Lazily caches metadata for lists of CustomerPromotionDto. A second read skips
        /// GetTypeInfo because the field is already set.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerPromotionDto>> IReadOnlyListCustomerPromotionDto => _IReadOnlyListCustomerPromotionDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerPromotionDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerPromotionDto>));

        /// <summary>
        /// Creates promotion-list metadata: a custom converter from options if one exists,
        /// otherwise an enumerable description.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerPromotionDto>> Create_IReadOnlyListCustomerPromotionDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // If this returns true, jsonTypeInfo already wraps the custom converter and only the
            // resolver assignment below still runs.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerPromotionDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerPromotionDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerPromotionDto>> objectInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = IReadOnlyListCustomerPromotionDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                // Describes the list as an enumerable whose items are CustomerPromotionDto, with
                // number handling then left to the options.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateIEnumerableInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerPromotionDto>, global::Galtaro.Data.Dto.Entities.CustomerPromotionDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Null gives JSON null and an empty list gives []. Each item otherwise goes through the
        /// promotion element handler in enumeration order.
        /// </summary>
        private void IReadOnlyListCustomerPromotionDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.CustomerPromotionDto>? value)
        {
            // Checked first so the writer never starts an array for a list that does not exist.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartArray();
            // The items are written by reading through the list once, in the order it enumerates
            // them.
            foreach (global::Galtaro.Data.Dto.Entities.CustomerPromotionDto item in value)
            {
                CustomerPromotionDtoSerializeHandler(writer, item);
            }
            writer.WriteEndArray();
        }

        /// <summary>
        /// Caches metadata for lists of DuplicateContactDto on first access. The cast turns the
        /// untyped GetTypeInfo result into its generic form.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.DuplicateContactDto>> IReadOnlyListDuplicateContactDto => _IReadOnlyListDuplicateContactDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.DuplicateContactDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.DuplicateContactDto>));

        /// <summary>
        /// Builds duplicate-contact list metadata, favouring a custom converter found in options.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.DuplicateContactDto>> Create_IReadOnlyListDuplicateContactDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A true result means a converter from options is used and the collection setup inside
            // this block does not run.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.DuplicateContactDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.DuplicateContactDto>> jsonTypeInfo))
            {
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.DuplicateContactDto>> objectInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = IReadOnlyListDuplicateContactDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                // Registers the list as an enumerable of DuplicateContactDto. The serialize
                // handler is the one named just above.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateIEnumerableInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.DuplicateContactDto>, global::Galtaro.Data.Dto.Entities.DuplicateContactDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }
            // Assigned on both branches so the metadata always points back to this context as its
            // originating resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
#pragma warning restore CS0219, IL2111
