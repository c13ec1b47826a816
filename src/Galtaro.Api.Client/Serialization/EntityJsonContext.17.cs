/*
 * Builds the System.Text.Json metadata that this EntityJsonContext partial uses for
 * FilterAdminDto, and exposes a cached type-info accessor for AddressCandidateDto.
 * Create_FilterAdminDto gives precedence to any converter registered in the options. Otherwise it
 * describes the object through JsonObjectInfoValues and hands off to two helpers.
 * FilterAdminDtoPropInit supplies the per-property metadata for the five members Id, Name,
 * Inactive, ExcludeCancelled and NameLike. FilterAdminDtoSerializeHandler writes those same
 * members straight to a Utf8JsonWriter without consulting that metadata.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Entities;

#nullable disable

namespace Galtaro.Api.Client.Serialization
{
    public partial class EntityJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Resolves the type info for FilterAdminDto by one of two paths, the options' own
        /// converter or the object metadata assembled here. Both paths end by stamping this context
        /// as the resolver that produced the result.
        /// </summary>
        private JsonTypeInfo<Galtaro.Data.Dto.CustomFields.FilterAdminDto> Create_FilterAdminDto(JsonSerializerOptions options)
        {
            // When the options carry a custom converter for FilterAdminDto, that converter's type
            // info is returned as is, and none of the object, property or handler wiring below
            // applies.
            if (!TryGetTypeInfoForRuntimeCustomConverter(options, out JsonTypeInfo<Galtaro.Data.Dto.CustomFields.FilterAdminDto> jsonTypeInfo))
            {
                // With no parameterized creator, deserialization builds the object through the
                // public parameterless constructor and then fills it through the property setters.
                // The property initializer ignores its argument and closes over the outer options,
                // so the property list is only built when first requested.
                var objectInfo = new JsonObjectInfoValues<Galtaro.Data.Dto.CustomFields.FilterAdminDto>
                {
                    ObjectCreator = static () => new Galtaro.Data.Dto.CustomFields.FilterAdminDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => FilterAdminDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.CustomFields.FilterAdminDto).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = FilterAdminDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // Combines the object description with the options into the concrete type info;
                // the serialize handler registered above is kept on it as a fast path.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                // No type-level number handling is set here.
                jsonTypeInfo.NumberHandling = null;
            }

            // Set on both the converter path and the metadata path, so callers can tell which
            // resolver produced the info.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Returns the property metadata as a fixed array of five, and the slot order sets the
        /// order in which metadata-driven serialization visits the members. Each getter casts the
        /// boxed object back to FilterAdminDto. Each setter routes through the matching
        /// __set_FilterAdminDto_ helper.
        /// </summary>
        private static JsonPropertyInfo[] FilterAdminDtoPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[5];

            // Id as int, with a null Converter so the default int converter from the options is
            // used, and a null JsonPropertyName so no explicit wire-name override is given.
            var info0 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Galtaro.Data.Dto.CustomFields.FilterAdminDto),
                Converter = null,
                Getter = static obj => ((Galtaro.Data.Dto.CustomFields.FilterAdminDto)obj).Id,
                Setter = static (obj, value) => __set_FilterAdminDto_Id((Galtaro.Data.Dto.CustomFields.FilterAdminDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.CustomFields.FilterAdminDto).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            // Binds the description to the options; the resulting info is what later lookups by
            // name or position use.
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            // The attribute provider factory only runs when attributes are asked for. It finds
            // Name by reflection with public and non-public instance flags and requires a string
            // return type.
            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Galtaro.Data.Dto.CustomFields.FilterAdminDto),
                Converter = null,
                Getter = static obj => ((Galtaro.Data.Dto.CustomFields.FilterAdminDto)obj).Name,
                Setter = static (obj, value) => __set_FilterAdminDto_Name((Galtaro.Data.Dto.CustomFields.FilterAdminDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.CustomFields.FilterAdminDto).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            // Marks Name as non-nullable for both reading and writing. Under options that respect
            // nullable annotations, a null Name is rejected instead of being written or read.
            // NameLike gets no such marking, so null passes there.
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            // Inactive is a plain bool with default conversion; a JSON null or a string would not
            // map onto it.
            var info2 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Galtaro.Data.Dto.CustomFields.FilterAdminDto),
                Converter = null,
                Getter = static obj => ((Galtaro.Data.Dto.CustomFields.FilterAdminDto)obj).Inactive,
                Setter = static (obj, value) => __set_FilterAdminDto_Inactive((Galtaro.Data.Dto.CustomFields.FilterAdminDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Inactive",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.CustomFields.FilterAdminDto).GetProperty("Inactive", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            // ExcludeCancelled has the same shape as Inactive and differs only in name and
            // accessors.
            var info3 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Galtaro.Data.Dto.CustomFields.FilterAdminDto),
                Converter = null,
                Getter = static obj => ((Galtaro.Data.Dto.CustomFields.FilterAdminDto)obj).ExcludeCancelled,
                Setter = static (obj, value) => __set_FilterAdminDto_ExcludeCancelled((Galtaro.Data.Dto.CustomFields.FilterAdminDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExcludeCancelled",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.CustomFields.FilterAdminDto).GetProperty("ExcludeCancelled", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);

            // NameLike is a string like Name, but it keeps default nullability because the
            // IsGetNullable and IsSetNullable overrides are not applied after it is created.
            var info4 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(Galtaro.Data.Dto.CustomFields.FilterAdminDto),
                Converter = null,
                Getter = static obj => ((Galtaro.Data.Dto.CustomFields.FilterAdminDto)obj).NameLike,
                Setter = static (obj, value) => __set_FilterAdminDto_NameLike((Galtaro.Data.Dto.CustomFields.FilterAdminDto)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "NameLike",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.CustomFields.FilterAdminDto).GetProperty("NameLike", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)
            };

            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);
            // All five slots are filled before return; an unfilled slot would leave a null entry
            // in the metadata array.
            return properties;
        }

        /// <summary>
        /// Writes FilterAdminDto in a fixed key order taken from the PropName_ values, without
        /// per-property lookups. For example, Id 7, Name "Ops", Inactive false, ExcludeCancelled
        /// true and NameLike null give a five-member object whose last member holds a JSON null.
        /// </summary>
        private void FilterAdminDtoSerializeHandler(Utf8JsonWriter writer, Galtaro.Data.Dto.CustomFields.FilterAdminDto value)
        {
            // A null instance becomes a bare JSON null, with no start or end object written.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // Same member order as the metadata array. WriteString emits a JSON null for a null
            // string, so Name is not checked here against its non-nullable marking.
            writer.WriteNumber(PropName_id, value.Id);
            writer.WriteString(PropName_name, value.Name);
            writer.WriteBoolean(PropName_inactive, value.Inactive);
            writer.WriteBoolean(PropName_excludeCancelled, value.ExcludeCancelled);
            writer.WriteString(PropName_nameLike, value.NameLike);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Lazily caches the AddressCandidateDto type info. The first read asks Options.GetTypeInfo
        /// and casts the result; later reads return the stored field, and no lock is taken around
        /// the assignment.
        /// </summary>
        public JsonTypeInfo<Galtaro.Data.Dto.Entities.AddressCandidateDto> AddressCandidateDto
        {
            get => _AddressCandidateDto ?? (_AddressCandidateDto = (JsonTypeInfo<Galtaro.Data.Dto.Entities.AddressCandidateDto>)Options.GetTypeInfo(typeof(Galtaro.Data.Dto.Entities.AddressCandidateDto)));
        }
    }
}
