/*
 * Positional record describing one sandbox job; TtlHours may be omitted and then defaults to 0.
 */
using System;

namespace Galtaro.Data.Dto.Sandbox;

public record SandboxProvisionMessage(
	Guid JobId,
	int EnvironmentId,
	SandboxOperationEnum Operation,
	string CallerTenantKey,
	string CallerUserName,
	int ActorUserId,
	int TtlHours = 0);
