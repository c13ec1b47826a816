/*
 * A pet's photo gallery for a consumer, with the number of uploads still allowed.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.ConsumerAccounts;

public class ConsumerPetPhotosDto
{
    public int PetId { get; set; }
    public string PetName { get; set; } = string.Empty;
    public int RemainingUploads { get; set; }
    public List<ConsumerPetPhotoDto> Photos { get; set; } = new();
}
