/*
 * Builds an event's display name by replacing placeholder tokens in a format string with values
 * from an entity's general info and its contacts. Each contact is classified by looking up its
 * type id in the supplied type list to get a mapping id, which is then compared with enum values.
 * Any missing value becomes an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Entities.Enums;

namespace Galtaro.Shell.Presentation.Events
{
    public static class EventNameFormatter
    {
        public static string Format(string format, EntityGeneralInfoDto info, IReadOnlyList<ContactTypeDto> contactTypes)
        {
            var fileAs = info.EntityDto.FileAs ?? string.Empty;
            // A null or whitespace format skips the substitutions and returns FileAs, or an empty
            // string if FileAs is null.
            if (string.IsNullOrWhiteSpace(format)) return fileAs;

            // A contact whose type id is not in contactTypes maps to 0, so no placeholder matches
            // it.
            int GetMapping(EntityContactDto c)
                => contactTypes.FirstOrDefault(t => t.Id == c.ContactTypeId)?.ContactTypeMappingId ?? 0;

            // Returns the first contact in ContactDtos order that matches any of the given
            // mappings. The order of the arguments sets no priority, so {HomeOrMobilePhone} takes
            // whichever phone comes first in the list.
            string GetContact(params ContactTypeMappingEnum[] mappings)
                => info.ContactDtos.FirstOrDefault(c => mappings.Any(m => GetMapping(c) == (int)m))?.Contact ?? string.Empty;

            // Unlike GetContact, this ranks by mapping id. OrderByDescending is stable, so two
            // contacts of the same type keep their list order.
            string GetPrimaryPhone()
                => info.ContactDtos
                    .Where(c => GetMapping(c) == (int)ContactTypeMappingEnum.HomePhone ||
                                GetMapping(c) == (int)ContactTypeMappingEnum.MobilePhone)
                    .OrderByDescending(GetMapping)  // MobilePhone(2) beats HomePhone(1)
                    .FirstOrDefault()?.Contact ?? string.Empty;

            // Replacements are ordinal, case-sensitive and chained. A value inserted earlier, such
            // as a FileAs containing "{Email}", is itself replaced by later steps. Tokens the
            // chain does not list stay in the output as they are.
            return format
                .Replace("{Territory}", info.CustomerCardDto?.Territory ?? string.Empty)
                .Replace("{FileAs}", fileAs)
                .Replace("{EntityName}", info.EntityDto.Name ?? string.Empty)
                .Replace("{HomePhone}", GetContact(ContactTypeMappingEnum.HomePhone))
                .Replace("{MobilePhone}", GetContact(ContactTypeMappingEnum.MobilePhone))
                .Replace("{HomeOrMobilePhone}", GetContact(ContactTypeMappingEnum.HomePhone, ContactTypeMappingEnum.MobilePhone))
                .Replace("{MobileOrHomePhone}", GetPrimaryPhone())
                .Replace("{Email}", GetContact(ContactTypeMappingEnum.PersonalEmail, ContactTypeMappingEnum.ContactEmail));
        }
    }
}
