/*
 * Mutable sandbox status holder; DatabaseName and StatusMessage have no default, so they stay null
 * unless assigned.
 */
using System;

namespace Galtaro.Data.Dto.Sandbox;

public class SandboxStatusDto
{
	public bool Exists { get; set; }

	public SandboxStatusEnum Status { get; set; }

	public string DatabaseName { get; set; }

	public DateTime? ExpiresAtUtc { get; set; }

	public string StatusMessage { get; set; }
}
