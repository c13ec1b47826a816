/*
 * Request body with a single IsInactive flag, which is false by default.
 */
namespace Galtaro.Data.Dto.Entities;

public class SetEquipmentInactiveRequest {
    public bool IsInactive { get; set; }
}
