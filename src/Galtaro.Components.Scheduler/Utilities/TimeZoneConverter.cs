using System;
using System.Collections.Generic;

using Galtaro.Components.Scheduler.Models;

namespace Galtaro.Components.Scheduler.Utilities
{
	/// <summary>
	/// Converts UTC instants into the time of a viewed zone given by an id (e.g. an IANA id like
	/// America/New_York or Etc/GMT+5), and back. Unknown or empty zone ids leave values unchanged.
	/// </summary>
	public static class TimeZoneConverter
	{
		/// <summary>
		/// Keyed case-insensitively, so "america/new_york" and "America/New_York" share one entry.
		/// The dictionary is not synchronized, so callers must stay on one thread.
		/// </summary>
		private static readonly Dictionary<string, TimeZoneInfo> Cache = new Dictionary<string, TimeZoneInfo>(StringComparer.OrdinalIgnoreCase);

		/// <summary>Convert a UTC date/time to the given zone. Returns the input unchanged for an unknown zone.</summary>
		public static DateTime ToZone(DateTime utc, string ianaId)
		{
			if (string.IsNullOrWhiteSpace(ianaId)) return utc;
			TimeZoneInfo tz = Resolve(ianaId);
			if (tz is null) return utc;
			// The Kind is forced to Utc because ConvertTimeFromUtc throws for a Local-kind value.
			// A Local value therefore has its clock reading treated as UTC rather than shifted.
			return TimeZoneInfo.ConvertTimeFromUtc(DateTime.SpecifyKind(utc, DateTimeKind.Utc), tz);
		}

		/// <summary>Convert a zone-local date/time back to UTC. Returns the input unchanged for an unknown zone.</summary>
		public static DateTime FromZone(DateTime zoned, string ianaId)
		{
			if (string.IsNullOrWhiteSpace(ianaId)) return zoned;
			TimeZoneInfo tz = Resolve(ianaId);
			if (tz is null) return zoned;
			// The Kind is forced to Unspecified because ConvertTimeToUtc throws when a Utc or
			// Local kind disagrees with tz. A value that falls in a skipped spring-forward hour
			// throws ArgumentException.
			return TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(zoned, DateTimeKind.Unspecified), tz);
		}

		/// <summary>
		/// Returns a copy of an appointment with its Start/End shifted onto the viewed zone; the original
		/// appointment is not modified.
		/// </summary>
		internal static AppointmentModel ToZone(AppointmentModel appointment, string ianaId)
		{
			// The clone is shifted so that shared appointments keep their UTC times for other
			// views.
			AppointmentModel clone = appointment.Clone();
			clone.Start = ToZone(appointment.Start, ianaId);
			clone.End = ToZone(appointment.End, ianaId);
			return clone;
		}

		/// <summary>A short, human-readable label for a zone (IANA leaf name, e.g. America/New_York -&gt; New York).</summary>
		public static string ShortLabel(string ianaId)
		{
			if (string.IsNullOrWhiteSpace(ianaId)) return null;
			int idx = ianaId.LastIndexOf('/');
			// Ids without a slash are kept whole, e.g. "UTC" stays "UTC" and "Etc/GMT+5" gives
			// "GMT+5".
			return (idx >= 0 ? ianaId.Substring(idx + 1) : ianaId).Replace('_', ' ');
		}

		private static TimeZoneInfo Resolve(string ianaId)
		{
			// A cached null counts as a hit here, so an unknown id is looked up only once.
			if (Cache.TryGetValue(ianaId, out TimeZoneInfo cached)) return cached;

			TimeZoneInfo tz = null;
			try
			{
				tz = TimeZoneInfo.FindSystemTimeZoneById(ianaId);
			}
			catch (TimeZoneNotFoundException)
			{
				// Try mapping an IANA id to a Windows zone id if the platform supports it.
				try
				{
					// This fallback runs only when the direct lookup fails, for platforms whose
					// zone store holds Windows ids.
					if (TimeZoneInfo.TryConvertIanaIdToWindowsId(ianaId, out string windowsId) && windowsId != null)
						tz = TimeZoneInfo.FindSystemTimeZoneById(windowsId);
				}
				catch (TimeZoneNotFoundException) { tz = null; }
			}
			catch (InvalidTimeZoneException) { tz = null; }

			// Storing null means later calls return the unchanged value without repeating the
			// lookup and exception path.
			Cache[ianaId] = tz; // cache misses too
			return tz;
		}
	}
}
