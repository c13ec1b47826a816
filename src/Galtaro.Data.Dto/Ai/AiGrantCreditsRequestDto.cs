using System.Text.Json;

namespace Galtaro.Data.Dto.Ai;

/// <summary>
/// Request body for an administrator granting credits; a negative amount withdraws credits.
/// </summary>
public class AiGrantCreditsRequestDto
{
	/// <summary>
	/// The organization to grant credits to.
	/// </summary>
	public int TenantId { get; set; }


	/// <summary>
	/// Credits to add. Pass a negative amount only to take back a mistaken grant.
	/// </summary>
	public int Credits { get; set; }
}
