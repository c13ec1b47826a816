/*
 * Holds one Signature string that starts empty.
 */
namespace Galtaro.Data.Dto.Entities;

public class SignatureDto {
	public string Signature { get; set; } = string.Empty;
}
