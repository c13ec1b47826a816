using System.Collections.Generic;

namespace Galtaro.Data.Dto.Messaging;

/// <summary>
/// Twilio's message error codes translated into something a person can act on.
///
/// Only a set of codes with a clear, durable meaning is listed. A code that matches nothing here is
/// still described by its number, so an unlisted failure stays diagnosable rather than turning into
/// a fabricated reason.
/// </summary>
public static class SmsErrorCodes
{
	/// <summary>
	/// Plain-English form of a carrier error code, or null when no code was given.
	/// </summary>
	public static string? Describe(int? code)
	{
		// Zero is treated like null: nothing to report, so callers fall back to their own text.
		if (code is null or 0)
		{
			return null;
		}

		// A listed code keeps its number: 30007 gives "Filtered by the carrier as spam (30007)",
		// while an unlisted 12345 gives "Error 12345".
		return Meanings.TryGetValue(code.Value, out var meaning) ? $"{meaning} ({code.Value})" : $"Error {code.Value}";
	}

	/// <summary>
	/// Index initializers overwrite, so a repeated key would silently keep only the later text.
	/// </summary>
	private static readonly Dictionary<int, string> Meanings = new()
	{
		// Request-side problems.
		[21211] = "Not a valid phone number",
		[21408] = "Sending to this region isn't enabled",
		[21610] = "The customer replied STOP to this number",
		[21612] = "This number can't be reached from your texting number",
		[21614] = "Not a mobile number",

		// Carrier-side failures.
		[30001] = "Too many messages queued; try again later",
		[30002] = "The texting account is suspended",
		[30003] = "Phone is off or out of service",
		[30004] = "Blocked by the customer or their carrier",
		[30005] = "The number doesn't exist",
		[30006] = "Landline or a carrier that can't receive texts",
		[30007] = "Filtered by the carrier as spam",
		[30008] = "Unknown error from the carrier",
		[30010] = "Message price exceeded the limit",
		[30023] = "Daily message limit reached",
		[30032] = "Toll-free number isn't verified",
		[30034] = "Texting number isn't registered for business texting (10DLC)",
	};
}
