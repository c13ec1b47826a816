/*
 * Flat data holder for an entity's details, user, companies, addresses, contacts and tag links,
 * with no behaviour of its own.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.Entities
{
    public class EntityInformationDto
    {
        public int Id { get; set; }
        public int EntityTypeId { get; set; }
        /// <summary>
        /// The string members and UserDto have no initializer, so they stay null until set.
        /// </summary>
        public string Name { get; set; }
        public string FileAs { get; set; }
        public string Prefix { get; set; }
        public string Suffix { get; set; }
        public string Notes { get; set; }
        public string PopupNote { get; set; }
        public bool IsInactive { get; set; }
        public string Directions { get; set; }
        public int TaxCodeId { get; set; }
        public string Territory { get; set; }
        public string County { get; set; }
        public EntityUserDto UserDto { get; set; }
        /// <summary>
        /// Starts as an empty dictionary from integers to strings; adding a key that is already
        /// present through Add throws.
        /// </summary>
        public Dictionary<int, string> EntityCompanies { get; set; } = new Dictionary<int, string>();
        /// <summary>
        /// These three lists also start empty, so code can append to a new instance without a null
        /// check.
        /// </summary>
        public List<Galtaro.Data.Dto.Entities.EntityAddressDto> EntityAddressDtos { get; set; } = [];
        public List<Galtaro.Data.Dto.Entities.EntityContactDto> EntityContactDtos { get; set; } = [];
        public List<Galtaro.Data.Dto.Entities.EntityTagEntityDto> EntityTagEntityDtos { get; set; } = [];
    }
}
