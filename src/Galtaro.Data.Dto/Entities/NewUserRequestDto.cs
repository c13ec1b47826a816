/*
 * UserName has no storage of its own. It reads and writes GetOrAddEntityInfo.EmailAddress, so
 * setting either one changes both.
 */
namespace Galtaro.Data.Dto.Entities;

public class NewUserRequestDto {
	public int? EntityId { get; set; }
	public GetOrAddEntityInfoDto GetOrAddEntityInfo { get; set; } = new();
	public string UserName {
		get => GetOrAddEntityInfo.EmailAddress;
		set => GetOrAddEntityInfo.EmailAddress = value;
	}
	public string Password { get; set; } = string.Empty;
}
