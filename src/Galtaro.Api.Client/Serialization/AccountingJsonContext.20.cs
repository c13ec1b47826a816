#pragma warning disable CS0618

namespace Galtaro.Api.Client.Serialization
{
    using System;
    using System.Linq.Expressions;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    using Galtaro.Data.Dto.Accounting;
    using Galtaro.Data.Dto.Accounting.Enums;
    using Galtaro.Data.Dto.Accounting.QuickBooks;

    public partial class AccountingJsonContext : JsonSerializerContext
    {
        /// <summary>
        ///   Type metadata initialization for type <seealso cref="QbVendorDto" />.
        /// </summary>
        private static JsonPropertyInfo[] QbVendorDtoPropInit(JsonSerializerOptions options)
        {
            #pragma warning disable CA1869
            // The length matches the number of entries built below, and each slot from 0 through
            // 19 is filled exactly once. Slot order is the order the properties are handed to the
            // serializer. With no order setting, it is also the order they appear in written JSON,
            // so inserting a property means shifting every later index and growing this length
            // together.
            var properties = new JsonPropertyInfo[20];
            // Describes Id as an int. Converter is null, so CreatePropertyInfo takes the int
            // converter from the options. IgnoreCondition and NumberHandling are left null and
            // defer to the options: if the options say WriteAsString, an Id of 42 is written as
            // "42". JsonPropertyName is null, so the JSON key is PropertyName run through the
            // options' naming policy, for example "id" under camel case. Passing any object that
            // is not a QbVendorDto to the getter or setter throws InvalidCastException.
            var jsonPropertyInfoValues1 = new JsonPropertyInfoValues<int>
            {
                #pragma warning disable CS0618
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(QbVendorDto),
                Converter = null,
                Getter = 
                static obj => ((QbVendorDto)obj).Id,
                Setter = 
                static (obj, value) => ((QbVendorDto)obj).Id = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(QbVendorDto).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Int32), global::System.Array.Empty<global::System.Type>(), null)!,
                #pragma warning restore 
            };
            // Slot 0. Id is a value type, so no nullability flags follow. A JSON null for Id fails
            // in the int converter instead of being stored.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<global::System.Int32>(options, jsonPropertyInfoValues1);
            // CompanyId follows the same pattern as Id. Only the name and the accessor lambdas
            // differ, so a rename of the property must be reflected in the getter, the setter,
            // PropertyName and the reflection lookup string together.
            var jsonPropertyInfoValues2 = new JsonPropertyInfoValues<int>
            {
                #pragma warning disable CS0618
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(QbVendorDto),
                Converter = null,
                Getter = 
                static obj => ((QbVendorDto)obj).CompanyId,
                Setter = 
                static (obj, value) => ((QbVendorDto)obj).CompanyId = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "CompanyId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(QbVendorDto).GetProperty("CompanyId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Int32), global::System.Array.Empty<global::System.Type>(), null)!,
                #pragma warning restore 
            };
            // Slot 1, the second int entry. It again carries no nullability flags, because an int
            // cannot hold null.
            properties[1] = JsonMetadataServices.CreatePropertyInfo<global::System.Int32>(options, jsonPropertyInfoValues2);
            // ListId is the first string entry. The attribute lookup matches on name, on String as
            // the property type and on an empty index-parameter list. If the property's type
            // changes, the typeof argument here must change with it, or the factory finds nothing.
            var jsonPropertyInfoValues3 = new JsonPropertyInfoValues<string>
            {
                #pragma warning disable CS0618
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(QbVendorDto),
                Converter = null,
                Getter = 
                static obj => ((QbVendorDto)obj).ListId,
                Setter = 
                static (obj, value) => ((QbVendorDto)obj).ListId = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ListId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(QbVendorDto).GetProperty("ListId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null)!,
                #pragma warning restore 
            };
            // Slot 2. Because string is a reference type, the two flags set next apply to this
            // entry.
            properties[2] = JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, jsonPropertyInfoValues3);
            // With IsGetNullable false and RespectNullableAnnotations enabled on the options,
            // serializing a vendor whose ListId is null throws instead of writing null. When that
            // option is off, this flag changes nothing.
            properties[2].IsGetNullable = false;
            // IsSetNullable false makes reading "ListId": null throw under the same option instead
            // of assigning null. A key that is simply absent never reaches this check, and the
            // property keeps whatever the constructor left in it.
            properties[2].IsSetNullable = false;
            // EditSequence is described exactly like ListId: a string with no per-property
            // overrides and its JSON name taken from the naming policy.
            var jsonPropertyInfoValues4 = new JsonPropertyInfoValues<string>
            {
                #pragma warning disable CS0618
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(QbVendorDto),
                Converter = null,
                Getter = 
                static obj => ((QbVendorDto)obj).EditSequence,
                Setter = 
                static (obj, value) => ((QbVendorDto)obj).EditSequence = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "EditSequence",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(QbVendorDto).GetProperty("EditSequence", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null)!,
                #pragma warning restore 
            };
            // Slot 3. The index is written by hand on each assignment, so it must stay one less
            // than the numbered descriptor variable, here 4 minus 1.
            properties[3] = JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, jsonPropertyInfoValues4);
            // Under RespectNullableAnnotations, a null EditSequence makes serialization of the
            // whole vendor throw.
            properties[3].IsGetNullable = false;
            // Under the same option, a JSON null for EditSequence makes deserialization throw
            // instead of storing null.
            properties[3].IsSetNullable = false;
            // Name is another string entry. The getter reads it through a cast and the setter
            // assigns it directly, with no validation in either direction.
            var jsonPropertyInfoValues5 = new JsonPropertyInfoValues<string>
            {
                #pragma warning disable CS0618
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(QbVendorDto),
                Converter = null,
                Getter = 
                static obj => ((QbVendorDto)obj).Name,
                Setter = 
                static (obj, value) => ((QbVendorDto)obj).Name = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(QbVendorDto).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null)!,
                #pragma warning restore 
            };
            // Slot 4 receives the Name entry built from its descriptor and the options.
            properties[4] = JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, jsonPropertyInfoValues5);
            // With RespectNullableAnnotations on, writing a vendor whose Name is null throws here.
            properties[4].IsGetNullable = false;
            // With that option on, reading a JSON null for Name is rejected instead of assigned.
            properties[4].IsSetNullable = false;
            // IsActive is the only bool entry. JSON values must be the literals true or false.
            // Number handling applies only to numbers, so a quoted "true" is not accepted by the
            // default bool converter.
            var jsonPropertyInfoValues6 = new JsonPropertyInfoValues<bool>
            {
                #pragma warning disable CS0618
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(QbVendorDto),
                Converter = null,
                Getter = 
                static obj => ((QbVendorDto)obj).IsActive,
                Setter = 
                static (obj, value) => ((QbVendorDto)obj).IsActive = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "IsActive",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(QbVendorDto).GetProperty("IsActive", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Boolean), global::System.Array.Empty<global::System.Type>(), null)!,
                #pragma warning restore 
            };
            // Slot 5. Like the two int entries, this value-typed entry skips the nullability
            // flags.
            properties[5] = JsonMetadataServices.CreatePropertyInfo<global::System.Boolean>(options, jsonPropertyInfoValues6);
            // FileAs is a string entry with the same layout as the other strings. Its JSON key
            // comes from the naming policy because JsonPropertyName is null.
            var jsonPropertyInfoValues7 = new JsonPropertyInfoValues<string>
            {
                #pragma warning disable CS0618
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(QbVendorDto),
                Converter = null,
                Getter = 
                static obj => ((QbVendorDto)obj).FileAs,
                Setter = 
                static (obj, value) => ((QbVendorDto)obj).FileAs = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "FileAs",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(QbVendorDto).GetProperty("FileAs", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null)!,
                #pragma warning restore 
            };
            // Slot 6 receives FileAs.
            properties[6] = JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, jsonPropertyInfoValues7);
            // A null FileAs is rejected on write when the options respect nullable annotations.
            properties[6].IsGetNullable = false;
            // A JSON null for FileAs is rejected on read under the same option.
            properties[6].IsSetNullable = false;
            // OriginalFriendlyName is a string entry. Its long name becomes the JSON key after the
            // naming policy, for example "originalFriendlyName" under camel case.
            var jsonPropertyInfoValues8 = new JsonPropertyInfoValues<string>
            {
                #pragma warning disable CS0618
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(QbVendorDto),
                Converter = null,
                Getter = 
                static obj => ((QbVendorDto)obj).OriginalFriendlyName,
                Setter = 
                static (obj, value) => ((QbVendorDto)obj).OriginalFriendlyName = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "OriginalFriendlyName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(QbVendorDto).GetProperty("OriginalFriendlyName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null)!,
                #pragma warning restore 
            };
            // Slot 7 receives OriginalFriendlyName.
            properties[7] = JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, jsonPropertyInfoValues8);
            // A null value on write throws only when RespectNullableAnnotations is enabled.
            properties[7].IsGetNullable = false;
            // A JSON null on read throws only when that same option is enabled.
            properties[7].IsSetNullable = false;
            // FirstName begins the run of string entries, and each one through Email repeats the
            // same descriptor shape. Only the name, the accessors and the lookup string change.
            var jsonPropertyInfoValues9 = new JsonPropertyInfoValues<string>
            {
                #pragma warning disable CS0618
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(QbVendorDto),
                Converter = null,
                Getter = 
                static obj => ((QbVendorDto)obj).FirstName,
                Setter = 
                static (obj, value) => ((QbVendorDto)obj).FirstName = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "FirstName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(QbVendorDto).GetProperty("FirstName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null)!,
                #pragma warning restore 
            };
            // Slot 8 receives FirstName.
            properties[8] = JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, jsonPropertyInfoValues9);
            // Writing a null FirstName throws when the options respect nullable annotations.
            properties[8].IsGetNullable = false;
            // Reading a null FirstName throws under that option.
            properties[8].IsSetNullable = false;
            // LastName is described like FirstName. Its reflection lookup runs only when its
            // attributes are first requested, not while this array is being built.
            var jsonPropertyInfoValues10 = new JsonPropertyInfoValues<string>
            {
                #pragma warning disable CS0618
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(QbVendorDto),
                Converter = null,
                Getter = 
                static obj => ((QbVendorDto)obj).LastName,
                Setter = 
                static (obj, value) => ((QbVendorDto)obj).LastName = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "LastName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(QbVendorDto).GetProperty("LastName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null)!,
                #pragma warning restore 
            };
            // Slot 9 receives LastName.
            properties[9] = JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, jsonPropertyInfoValues10);
            // Writing a null LastName throws under RespectNullableAnnotations.
            properties[9].IsGetNullable = false;
            // Reading a null LastName throws under RespectNullableAnnotations.
            properties[9].IsSetNullable = false;
            // Address1 is a string entry. The setter replaces the whole value, so a partial JSON
            // object without this key leaves Address1 as the constructor set it.
            var jsonPropertyInfoValues11 = new JsonPropertyInfoValues<string>
            {
                #pragma warning disable CS0618
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(QbVendorDto),
                Converter = null,
                Getter = 
                static obj => ((QbVendorDto)obj).Address1,
                Setter = 
                static (obj, value) => ((QbVendorDto)obj).Address1 = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Address1",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(QbVendorDto).GetProperty("Address1", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null)!,
                #pragma warning restore 
            };
            // Slot 10 receives Address1.
            properties[10] = JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, jsonPropertyInfoValues11);
            // Writing a null Address1 throws when nullable annotations are respected.
            properties[10].IsGetNullable = false;
            // Reading a null Address1 throws when nullable annotations are respected.
            properties[10].IsSetNullable = false;
            // Address2 is described the same way as Address1, with its own lookup string and
            // accessors.
            var jsonPropertyInfoValues12 = new JsonPropertyInfoValues<string>
            {
                #pragma warning disable CS0618
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(QbVendorDto),
                Converter = null,
                Getter = 
                static obj => ((QbVendorDto)obj).Address2,
                Setter = 
                static (obj, value) => ((QbVendorDto)obj).Address2 = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Address2",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(QbVendorDto).GetProperty("Address2", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null)!,
                #pragma warning restore 
            };
            // Slot 11 receives Address2.
            properties[11] = JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, jsonPropertyInfoValues12);
            // Writing a null Address2 throws under RespectNullableAnnotations.
            properties[11].IsGetNullable = false;
            // Reading a null Address2 throws under RespectNullableAnnotations.
            properties[11].IsSetNullable = false;
            // City is a string entry with no JsonPropertyName override and no per-property ignore
            // rule.
            var jsonPropertyInfoValues13 = new JsonPropertyInfoValues<string>
            {
                #pragma warning disable CS0618
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(QbVendorDto),
                Converter = null,
                Getter = 
                static obj => ((QbVendorDto)obj).City,
                Setter = 
                static (obj, value) => ((QbVendorDto)obj).City = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "City",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(QbVendorDto).GetProperty("City", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null)!,
                #pragma warning restore 
            };
            // Slot 12 receives City.
            properties[12] = JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, jsonPropertyInfoValues13);
            // Writing a null City throws when the option is on.
            properties[12].IsGetNullable = false;
            // Reading a null City throws when the option is on.
            properties[12].IsSetNullable = false;
            // State is a string entry here. The string type is what the lookup below must match.
            var jsonPropertyInfoValues14 = new JsonPropertyInfoValues<string>
            {
                #pragma warning disable CS0618
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(QbVendorDto),
                Converter = null,
                Getter = 
                static obj => ((QbVendorDto)obj).State,
                Setter = 
                static (obj, value) => ((QbVendorDto)obj).State = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "State",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(QbVendorDto).GetProperty("State", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null)!,
                #pragma warning restore 
            };
            // Slot 13 receives State.
            properties[13] = JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, jsonPropertyInfoValues14);
            // Writing a null State throws under RespectNullableAnnotations.
            properties[13].IsGetNullable = false;
            // Reading a null State throws under RespectNullableAnnotations.
            properties[13].IsSetNullable = false;
            // PostalCode is held as a string, so a JSON number such as 12345 fails in the string
            // converter. The options' NumberHandling does not apply to string-typed properties.
            var jsonPropertyInfoValues15 = new JsonPropertyInfoValues<string>
            {
                #pragma warning disable CS0618
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(QbVendorDto),
                Converter = null,
                Getter = 
                static obj => ((QbVendorDto)obj).PostalCode,
                Setter = 
                static (obj, value) => ((QbVendorDto)obj).PostalCode = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "PostalCode",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(QbVendorDto).GetProperty("PostalCode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null)!,
                #pragma warning restore 
            };
            // Slot 14 receives PostalCode.
            properties[14] = JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, jsonPropertyInfoValues15);
            // Writing a null PostalCode throws when nullable annotations are respected.
            properties[14].IsGetNullable = false;
            // Reading a null PostalCode throws when nullable annotations are respected.
            properties[14].IsSetNullable = false;
            // HomePhone is the first of three phone-style string entries, and all three share the
            // same layout.
            var jsonPropertyInfoValues16 = new JsonPropertyInfoValues<string>
            {
                #pragma warning disable CS0618
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(QbVendorDto),
                Converter = null,
                Getter = 
                static obj => ((QbVendorDto)obj).HomePhone,
                Setter = 
                static (obj, value) => ((QbVendorDto)obj).HomePhone = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "HomePhone",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(QbVendorDto).GetProperty("HomePhone", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null)!,
                #pragma warning restore 
            };
            // Slot 15 receives HomePhone.
            properties[15] = JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, jsonPropertyInfoValues16);
            // Writing a null HomePhone throws under RespectNullableAnnotations.
            properties[15].IsGetNullable = false;
            // Reading a null HomePhone throws under RespectNullableAnnotations.
            properties[15].IsSetNullable = false;
            // MobilePhone is described like HomePhone, differing only in the name and the
            // accessors.
            var jsonPropertyInfoValues17 = new JsonPropertyInfoValues<string>
            {
                #pragma warning disable CS0618
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(QbVendorDto),
                Converter = null,
                Getter = 
                static obj => ((QbVendorDto)obj).MobilePhone,
                Setter = 
                static (obj, value) => ((QbVendorDto)obj).MobilePhone = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "MobilePhone",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(QbVendorDto).GetProperty("MobilePhone", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null)!,
                #pragma warning restore 
            };
            // Slot 16 receives MobilePhone.
            properties[16] = JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, jsonPropertyInfoValues17);
            // Writing a null MobilePhone throws when the option is enabled.
            properties[16].IsGetNullable = false;
            // Reading a null MobilePhone throws when the option is enabled.
            properties[16].IsSetNullable = false;
            // Fax is a string entry, and no extension-data or include flag is set for it.
            var jsonPropertyInfoValues18 = new JsonPropertyInfoValues<string>
            {
                #pragma warning disable CS0618
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(QbVendorDto),
                Converter = null,
                Getter = 
                static obj => ((QbVendorDto)obj).Fax,
                Setter = 
                static (obj, value) => ((QbVendorDto)obj).Fax = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Fax",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(QbVendorDto).GetProperty("Fax", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null)!,
                #pragma warning restore 
            };
            // Slot 17 receives Fax.
            properties[17] = JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, jsonPropertyInfoValues18);
            // Writing a null Fax throws under RespectNullableAnnotations.
            properties[17].IsGetNullable = false;
            // Reading a null Fax throws under RespectNullableAnnotations.
            properties[17].IsSetNullable = false;
            // Email is the last string entry. Its value is written as the raw string, without any
            // format check in this metadata.
            var jsonPropertyInfoValues19 = new JsonPropertyInfoValues<string>
            {
                #pragma warning disable CS0618
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(QbVendorDto),
                Converter = null,
                Getter = 
                static obj => ((QbVendorDto)obj).Email,
                Setter = 
                static (obj, value) => ((QbVendorDto)obj).Email = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Email",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(QbVendorDto).GetProperty("Email", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null)!,
                #pragma warning restore 
            };
            // Slot 18 receives Email.
            properties[18] = JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, jsonPropertyInfoValues19);
            // Writing a null Email throws when nullable annotations are respected.
            properties[18].IsGetNullable = false;
            // Reading a null Email throws when nullable annotations are respected.
            properties[18].IsSetNullable = false;
            // Batch holds a nested QbBatchDto object. Converter is null, so its contract is
            // resolved through the type info resolver on these options. QbBatchDto must therefore
            // be known to that resolver, or using this property fails with a
            // NotSupportedException.
            var jsonPropertyInfoValues20 = new JsonPropertyInfoValues<QbBatchDto>
            {
                #pragma warning disable CS0618
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(QbVendorDto),
                Converter = null,
                Getter = 
                static obj => ((QbVendorDto)obj).Batch,
                Setter = 
                static (obj, value) => ((QbVendorDto)obj).Batch = value,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Batch",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(QbVendorDto).GetProperty("Batch", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(QbBatchDto), global::System.Array.Empty<global::System.Type>(), null)!,
                #pragma warning restore 
            };
            // Slot 19 is the last index. A twenty-first property would need the array length
            // raised to 21 before it can be stored.
            properties[19] = JsonMetadataServices.CreatePropertyInfo<QbBatchDto>(options, jsonPropertyInfoValues20);
            // With RespectNullableAnnotations on, a vendor whose Batch is null cannot be
            // serialized. The serializer throws instead of writing "Batch": null.
            properties[19].IsGetNullable = false;
            // With that option on, reading "Batch": null throws instead of clearing the nested
            // object.
            properties[19].IsSetNullable = false;
            #pragma warning restore 
            // Each call builds a fresh array and fresh entries, and nothing is cached inside this
            // method. Reuse of the result depends on the caller, and the returned entries are tied
            // to the options passed in.
            return properties;
        }
    }
}
