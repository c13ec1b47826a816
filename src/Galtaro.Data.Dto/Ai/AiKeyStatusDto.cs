using System;

namespace Galtaro.Data.Dto.Ai;

/// <summary>
/// One member of the gateway's key pool. Position orders the pool, and a null ExhaustedUntil means
/// the key is not currently marked exhausted.
/// </summary>
public class AiKeyStatusDto
{
	/// <summary>
	/// The vault name of the key.
	/// </summary>
	public string Name { get; set; } = string.Empty;


	/// <summary>
	/// Which member of the pool, zero-based, in the order the gateway tries them.
	/// </summary>
	public int Position { get; set; }


	/// <summary>
	/// True when the gateway found a key stored under the name.
	/// </summary>
	public bool IsConfigured { get; set; }


	/// <summary>
	/// Until when the key counts as exhausted, or null where it has not been found exhausted.
	/// </summary>
	public DateTime? ExhaustedUntil { get; set; }
}
