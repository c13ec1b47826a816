/*
 * Decides whether a scheduler appointment passes an event filter; a null filter passes everything.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Galtaro.Data.Dto.Scheduler;

namespace Galtaro.Shell.Services.Scheduler;

/// <summary>Pure client-side evaluator for <see cref="EventFilterDto"/> rules.</summary>
internal static class CalendarFilterEvaluator {
    /// <summary>True when the appointment satisfies all rules in the filter.</summary>
    public static bool Matches(SchedulerAppointmentDto a, EventFilterDto? f) {
        if (f is null) return true;

        if (f.ExcludeCancelled && a.IsCancelled) return false;

        if (!string.IsNullOrEmpty(f.NameLike) && !LikeMatch(a.Subject, f.NameLike)) return false;

        if (f.TypeRules.Count > 0) {
            // Exclude rules win over include rules. Example, with rules Not 3 and 5: type 3 fails,
            // type 5 passes, and type 7 fails because an include list exists but does not contain
            // it.
            if (f.TypeRules.Any(r => r.IsNot && r.Id == a.EventTypeId)) return false;
            var includes = f.TypeRules.Where(r => !r.IsNot).Select(r => r.Id).ToList();
            if (includes.Count > 0 && !includes.Contains(a.EventTypeId)) return false;
        }

        if (f.CategoryRules.Count > 0) {
            if (a.EventCategoryId is int cat && f.CategoryRules.Any(r => r.IsNot && r.Id == cat)) return false;
            var includes = f.CategoryRules.Where(r => !r.IsNot).Select(r => r.Id).ToList();
            // An appointment with no category never matches an exclude rule, but it fails whenever
            // any include rule exists.
            if (includes.Count > 0 && !(a.EventCategoryId is int c2 && includes.Contains(c2))) return false;
        }

        return true;
    }

    /// <summary>
    /// Turns a LIKE-style pattern into an anchored, case-insensitive regex in which % matches any
    /// run of characters and _ matches one. Regex.Escape leaves both untouched. Example: Team%
    /// matches team sync.
    /// </summary>
    private static bool LikeMatch(string value, string pattern) {
        var regexPattern = "^" + Regex.Escape(pattern)
            .Replace("%", ".*")
            .Replace("_", ".") + "$";
        return Regex.IsMatch(value ?? string.Empty, regexPattern,
            RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
    }
}
