using System;
using System.Collections.Generic;
using System.Linq;
using Galtaro.Data.Dto.Reporting;

namespace Galtaro.Shell.Presentation.Reports
{
    /// <summary>
    /// Pure display/selection rules for the reports landing page — no UI, so they are unit-testable.
    /// </summary>
    public static class ReportLanding
    {
        public const string OtherName = "Other";
        public const string DefaultGlyph = "\uE8A5";
        public const int RecentlyEditedCount = 10;

        /// <summary>The ds-theme code point for an <c>Icon</c> row value ("Orders" → orders glyph).</summary>
        private static readonly Dictionary<string, string> Glyphs =
            new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                ["orders"] = "\uE7BF", ["payments"] = "\uE8C7", ["batteries"] = "\uE83F",
                ["inventory"] = "\uE7B8", ["scheduling"] = "\uE787", ["customers"] = "\uE716",
                ["marketing"] = "\uE715", ["billing"] = "\uE8C7", ["accounting"] = "\uE8EF",
                ["employees"] = "\uE77B", ["reports"] = "\uE9D2", ["general"] = "\uE8A5",
            };

        /// <summary>
        /// An unknown, null or blank icon falls back to DefaultGlyph. Surrounding spaces and letter
        /// case are ignored.
        /// </summary>
        public static string Glyph(string? icon)
            => icon != null && Glyphs.TryGetValue(icon.Trim(), out var glyph) ? glyph : DefaultGlyph;

        /// <summary>"Orders/Load" → "Orders"; a report with no group → "".</summary>
        public static string TopGroup(string? group)
        {
            if (string.IsNullOrWhiteSpace(group))
                return string.Empty;
            // Trimming and dropping empty entries make "/ Orders /Load" give "Orders". A group
            // made only of slashes gives "".
            var parts = group.Split(['/'], StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            return parts.Length == 0 ? string.Empty : parts[0];
        }

        /// <summary>The configured category a report falls under via its top group, if any.</summary>
        public static ReportCategoryDto? CategoryFor(ReportCatalogItem report, IReadOnlyList<ReportCategoryDto> categories)
        {
            var top = TopGroup(report.Group);
            if (top.Length == 0)
                return null;

            // A match on the category's own Name wins over a match in another category's Groups
            // list. Among several Groups matches, the first in list order wins, not the lowest
            // Order.
            return categories.FirstOrDefault(c => string.Equals(c.Name, top, StringComparison.CurrentCultureIgnoreCase))
                ?? categories.FirstOrDefault(c => c.Groups.Any(g => string.Equals(g, top, StringComparison.CurrentCultureIgnoreCase)));
        }

        /// <summary>
        /// Group reports into card sections — A–Z within each, section order by <c>Order</c>,
        /// unmatched reports gathered into a trailing "Other" layout section. With no categories
        /// (pre-migration) the groups fall back to one section per top group of <c>Group</c>.
        /// </summary>
        public static List<ReportCardGroup> Group(
            IEnumerable<ReportCatalogItem> reports, IReadOnlyList<ReportCategoryDto> categories)
        {
            var list = reports.ToList();
            var sections = new List<ReportCardGroup>();

            if (categories.Count == 0)
            {
                // The fallback keys on the top group alone, so "Orders/Load" and "orders/Daily"
                // fall into one section. The key of the first report seen in each group becomes
                // the section name.
                foreach (var g in list.GroupBy(r =>
                             { var top = TopGroup(r.Group); return top.Length == 0 ? OtherName : top; },
                         StringComparer.CurrentCultureIgnoreCase)
                             .OrderBy(g => g.Key == OtherName ? 1 : 0)
                             .ThenBy(g => g.Key, StringComparer.CurrentCultureIgnoreCase))
                {
                    sections.Add(new ReportCardGroup(
                        new ReportCategoryDto { Name = g.Key, Icon = "reports" },
                        AToZ(g)));
                }

                return sections;
            }

            // Keys use the category Name, so two categories whose names differ only in case share
            // one bucket and both would show the same rows.
            var matched = list.ToLookup(r => CategoryFor(r, categories)?.Name ?? string.Empty, StringComparer.CurrentCultureIgnoreCase);
            foreach (var c in categories.OrderBy(c => c.Order))
            {
                // The lookup returns an empty sequence for a missing key, so a category with no
                // reports is skipped rather than shown as an empty section.
                var rows = matched[c.Name].ToList();
                if (rows.Count > 0)
                    sections.Add(new ReportCardGroup(c, AToZ(rows)));
            }

            // Reports whose top group matches no category, and reports with no group at all, share
            // the empty key, so they all land in the trailing "Other" section. A category whose
            // Name is empty would also pick these rows up above.
            var unmatched = matched[string.Empty].ToList();
            if (unmatched.Count > 0)
                sections.Add(new ReportCardGroup(
                    new ReportCategoryDto { Name = OtherName, Icon = "reports", Description = "Reports not in a category yet." },
                    AToZ(unmatched)));

            return sections;
        }

        /// <summary>The single search box matches name / answer question / description / group / tags (never the code).</summary>
        public static bool Matches(ReportCatalogItem report, string? term)
        {
            // A blank term matches every report, so an empty search box shows the full list.
            if (string.IsNullOrWhiteSpace(term))
                return true;
            var t = term.Trim();
            return Has(report.Name, t) || Has(report.Answers, t) || Has(report.Description, t)
                || Has(report.Group, t) || report.Tags.Any(tag => Has(tag, t));
        }

        /// <summary>Resolve the recently-run codes against the authorized catalog, in the given order, de-duped.</summary>
        public static List<ReportCatalogItem> Pick(IEnumerable<ReportCatalogItem> catalog, IEnumerable<string> codes)
        {
            var byCode = new Dictionary<string, ReportCatalogItem>(StringComparer.OrdinalIgnoreCase);
            // If codes repeat in the catalog, the first row wins, because TryAdd ignores later
            // ones.
            foreach (var r in catalog)
                byCode.TryAdd(r.ReportCode, r);

            var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            var picks = new List<ReportCatalogItem>();
            foreach (var code in codes)
            {
                // A code is marked as seen even when the catalog lacks it. Codes not in the
                // authorized catalog are dropped silently, so the result can be shorter than the
                // input.
                if (seen.Add(code) && byCode.TryGetValue(code, out var hit))
                    picks.Add(hit);
            }
            return picks;
        }

        /// <summary>Prepend a run to the recent list — re-running moves it to the top, bounded at <paramref name="max"/>.</summary>
        public static List<ReportRecentRunDto> WithRun(
            IEnumerable<ReportRecentRunDto> recent, string reportCode, DateTime runTime, int max = 5)
        {
            // Earlier runs of the same code are removed first, so the list holds each code once,
            // with the newest run on top. With max = 5 and five entries, re-running the third
            // gives it, 1, 2, 4, 5.
            var list = recent.Where(r => !string.Equals(r.ReportCode, reportCode, StringComparison.OrdinalIgnoreCase)).ToList();
            list.Insert(0, new ReportRecentRunDto { ReportCode = reportCode, RunTime = runTime });
            // A max of zero or less returns an empty list.
            return list.Take(max).ToList();
        }

        /// <summary>Admin catalog row → the shape every shared card/filter rule takes.</summary>
        public static ReportCatalogItem AsCatalogItem(ReportMetadata m) => new()
        {
            ReportCode = m.ReportCode, Name = m.Name, Description = m.Description, Answers = m.Answers,
            ReportKey = m.ReportKey, Group = m.Group, Tags = m.Tags, RenderEngine = m.RenderEngine,
        };

        /// <summary>The Audience column value for a row: Ungated, SomeDealers, or Off.</summary>
        public static ReportAudience AudienceFor(bool isActive, bool isGated)
            => !isActive ? ReportAudience.Off : isGated ? ReportAudience.SomeDealers : ReportAudience.Ungated;

        public static string AudienceLabel(ReportAudience audience) => audience switch
        {
            ReportAudience.SomeDealers => "Some dealers",
            ReportAudience.Off => "Off",
            _ => "Ungated",
        };

        /// <summary>The inventory filter — name / question / description / group / tags via <see cref="Matches"/>,
        /// plus the admin-only code / key search.</summary>
        public static bool MatchesForAdmin(ReportMetadata report, string? term)
        {
            if (string.IsNullOrWhiteSpace(term))
                return true;
            var t = term.Trim();
            // The term is trimmed here, and Matches trims it again, which changes nothing.
            return Matches(AsCatalogItem(report), t) || Has(report.ReportCode, t) || Has(report.ReportKey, t);
        }

        /// <summary>The editor's default read (Drafting) is most-recently-saved first, bounded.</summary>
        public static List<ReportMetadata> RecentlyEdited(IEnumerable<ReportMetadata> reports, int max = RecentlyEditedCount)
            => reports
                .Where(r => r.ModifiedUtc != null)
                .OrderByDescending(r => r.ModifiedUtc)
                .ThenBy(r => r.Name, StringComparer.CurrentCultureIgnoreCase)
                .Take(max)
                .ToList();

        private static List<ReportCatalogItem> AToZ(IEnumerable<ReportCatalogItem> rows)
            => rows.OrderBy(r => r.Name, StringComparer.CurrentCultureIgnoreCase).ToList();

        /// <summary>
        /// Null text never matches. The comparison follows the current culture.
        /// </summary>
        private static bool Has(string? text, string term) => text?.Contains(term, StringComparison.CurrentCultureIgnoreCase) == true;
    }
}
