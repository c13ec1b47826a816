/*
 * Describes how System.Text.Json reads and writes AdvancedEntityAddressDto and gives a cached way
 * to get the type metadata for AdvancedEntityContactDto. The property-init method builds one
 * JsonPropertyInfo per address field, each with static getter and setter delegates, so the
 * serializer reaches the values without reflection. The serialize handler writes the same seven
 * fields straight to a Utf8JsonWriter, in the same order. The contact-DTO accessor resolves its
 * JsonTypeInfo through Options once and reuses it on later calls.
 */
using System.CodeDom.Compiler;
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Tracing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Converters;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.CustomFields;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Entities.Search;

namespace Galtaro.Api.Client.Serialization
{
    /// <summary>
    /// Source-generated JSON metadata for entity-management DTOs and API wrapper types.
    /// </summary>
    public partial class EntityJsonContext : JsonSerializerContext
    {
        /// <summary>
        /// Returns the seven property descriptors for AdvancedEntityAddressDto. Each one pairs a
        /// CLR property with typed accessors and settings, then registers it against the supplied
        /// options.
        /// </summary>
        private static JsonPropertyInfo[] AdvancedEntityAddressDtoPropInit(JsonSerializerOptions options)
        {
            // The length is fixed at 7 and must equal the number of infoN blocks below. Adding an
            // eighth DTO property means changing this to 8, filling properties[7], and adding a
            // matching write in the serialize handler.
            var properties = new JsonPropertyInfo[7];
            // IgnoreCondition, NumberHandling and Converter are left at their defaults. The int is
            // then written as a JSON number with the options' default int converter, and it is
            // never skipped.
            var info0 = new JsonPropertyInfoValues<int>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AdvancedEntityAddressDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto)obj).AddressTypeId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto)obj).AddressTypeId = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "AddressTypeId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto).GetProperty("AddressTypeId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };
            // CreatePropertyInfo binds the values to these options. The array slot equals the info
            // index, so slot 0 holds AddressTypeId and slot 6 holds PostalCodeExtension.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);
            // Street and the five string descriptors after it share one shape. JsonPropertyName is
            // null because no explicit JSON name is set, and the getter casts the boxed object
            // back to the DTO before reading the property.
            var info1 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AdvancedEntityAddressDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto)obj).Street,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto)obj).Street = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Street",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto).GetProperty("Street", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Order in this array sets the default property order when serializing from metadata,
            // so reordering slots changes JSON field order.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
            // The AttributeProviderFactory finds the property by name, exact return type and an
            // empty index-parameter list. It runs only when attribute data is requested, so the
            // reflection cost is deferred.
            var info2 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AdvancedEntityAddressDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto)obj).SubStreet,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto)obj).SubStreet = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "SubStreet",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto).GetProperty("SubStreet", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Slot 2 is SubStreet, written between Street and City, which matches its position in
            // the serialize handler.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);
            // City follows the same pattern. Renaming the DTO property means updating the getter,
            // setter, PropertyName and the GetProperty lookup string together, or the attribute
            // lookup returns null.
            var info3 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AdvancedEntityAddressDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto)obj).City,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto)obj).City = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "City",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto).GetProperty("City", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Slot 3, City.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info3);
            // State is read and written as a plain string. No number handling applies to string
            // values.
            var info4 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AdvancedEntityAddressDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto)obj).State,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto)obj).State = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "State",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto).GetProperty("State", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Slot 4, State.
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info4);
            // PostalCode stays a string here, so values with leading zeros keep them through a
            // round trip.
            var info5 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AdvancedEntityAddressDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto)obj).PostalCode,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto)obj).PostalCode = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "PostalCode",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto).GetProperty("PostalCode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Slot 5, PostalCode.
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info5);
            // PostalCodeExtension is the last descriptor, which is why its slot index is the array
            // length minus one.
            var info6 = new JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AdvancedEntityAddressDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto)obj).PostalCodeExtension,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto)obj).PostalCodeExtension = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "PostalCodeExtension",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto).GetProperty("PostalCodeExtension", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Slot 6 fills the last position; every index from 0 to 6 is now assigned before the
            // array is returned.
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info6);
            // The caller receives the array as built; no slot is left null.
            return properties;
        }

        /// <summary>
        /// Writes an AdvancedEntityAddressDto to the writer without consulting
        /// JsonSerializerOptions. Naming policies, ignore conditions and converters in the options
        /// do not change what these lines emit; only the field order and PropName_ constants do.
        /// </summary>
        private void AdvancedEntityAddressDtoSerializeHandler(Utf8JsonWriter writer, global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto value)
        {
            // A null DTO becomes a JSON null literal rather than an empty object, so callers never
            // get {} for a missing address.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }
            // All seven fields are always written, even when a string is null.
            // Utf8JsonWriter.WriteString emits JSON null for a null string value, so the output
            // shape does not vary.
            writer.WriteStartObject();
            // AddressTypeId is written as a raw JSON number; for example, 3 appears as 3, not "3".
            writer.WriteNumber(PropName_addressTypeId, value.AddressTypeId);
            // Each string goes through the writer's default encoder, which escapes characters such
            // as quotes before output.
            writer.WriteString(PropName_street, value.Street);
            writer.WriteString(PropName_subStreet, value.SubStreet);
            writer.WriteString(PropName_city, value.City);
            writer.WriteString(PropName_state, value.State);
            writer.WriteString(PropName_postalCode, value.PostalCode);
            // The order here mirrors the descriptor array: AddressTypeId, Street, SubStreet, City,
            // State, PostalCode, PostalCodeExtension.
            writer.WriteString(PropName_postalCodeExtension, value.PostalCodeExtension);
            // Closes the object opened above; an exception thrown mid-way leaves the writer with
            // an unclosed object.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Gives typed metadata for AdvancedEntityContactDto, which can be passed to JsonSerializer
        /// overloads that take a JsonTypeInfo.
        /// </summary>
        public JsonTypeInfo<AdvancedEntityContactDto> AdvancedEntityContactDto
        {
            get
            {
                // The backing field caches the first resolution. The check takes no lock, so two
                // threads calling at once may both resolve and each store a result.
                if (this._AdvancedEntityContactDto != null)
                {
                    return this._AdvancedEntityContactDto;
                }
                // Options.GetTypeInfo resolves the metadata through the options' resolver chain.
                // The cast throws InvalidCastException if the resolver returns metadata for a
                // different type; otherwise the result is stored and returned in one expression.
                return this._AdvancedEntityContactDto = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityContactDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityContactDto));
            }
        }
    }
}
