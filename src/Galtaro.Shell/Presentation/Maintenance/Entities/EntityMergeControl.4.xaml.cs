/*
 * Merges duplicate records of one entity kind into a single record. Factory methods turn
 * contact-type, event-type and event-status feeds into a common candidate feed, then pass it to
 * the main constructor along with the panel's definition, list panel and column. The constructor
 * captures display labels and stores the feed as both Supplied and _roster. It also reads static
 * "Models" and "LabelSet" values from the definition's view-model type by reflection, then
 * initializes bindings and hooks Loaded, which wires the history cache before starting the render.
 * Static helpers turn table counts and timestamps from the DTOs into display strings for the
 * preview, history and duplicate views.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.UI;
using Windows.Foundation;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Events;
using Galtaro.Shell;
using Galtaro.Shell.Application;
using Galtaro.Shell.Presentation.Entity;
using Galtaro.Shell.Presentation.Maintenance.Merge;
using Galtaro.Shell.Security;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Entities
{
    public sealed partial class EntityMergeControl : UserControl, IClosableControl
    {
        /// <summary>
        /// A null list is treated as an empty sequence, so callers can enumerate the result without
        /// checking for null; the two table helpers below do the same.
        /// </summary>
        private static IEnumerable<PossibleDuplicateDto> Dups(PossibleDuplicateListDto list) =>
            list.PossibleDuplicates ?? Enumerable.Empty<PossibleDuplicateDto>();

        private static IEnumerable<EntityMergeTableCountDto> PreviewTables(EntityMergePreviewDto p) => p.Tables ?? Enumerable.Empty<EntityMergeTableCountDto>();

        private static IEnumerable<EntityMergeTableCountDto> HistoryTables(EntityMergeHistoryDto h) => h.Tables ?? Enumerable.Empty<EntityMergeTableCountDto>();

        private static string HistorySourceLabel(EntityMergeHistoryDto m) => $"{m.SourceName} #{m.SourceEntityId}";

        private static string HistorySourceIdLabel(EntityMergeHistoryDto m) => $"#{m.SourceEntityId}";

        /// <summary>One "&lt;table&gt;: N rows" summary line per table name ("n/a" when there are none).</summary>
        internal static string TableSummary(IEnumerable<EntityMergeTableCountDto> tables)
        {
            var rows = (tables ?? Enumerable.Empty<EntityMergeTableCountDto>()).ToList();
            // Null names are mapped to "", so unnamed rows form their own group with an empty key.
            // For example, rows A(3 moved, 1 deleted), A(2, 0) and B(0, 5) give "A: 6 rows · B: 5
            // rows".
            var groups = rows.GroupBy(t => t.SourceName ?? "").OrderBy(g => g.Key, StringComparer.Ordinal).ToList();
            // Only empty or null input yields "n/a"; any row at all produces at least one group.
            return groups.Count == 0 ? "n/a"
                : string.Join(" · ", groups.Select(g => $"{g.Key}: {g.Sum(t => t.MovedRows + t.DeletedRows)} rows"));
        }

        internal static IReadOnlyList<ChangedTableViewModel> ChangedTables(IEnumerable<EntityMergeTableCountDto> tables)
        {
            var rows = (tables ?? Enumerable.Empty<EntityMergeTableCountDto>()).ToList();
            // Unlike TableSummary, rows with a null or empty SourceName are dropped here, not
            // grouped under "".
            var named = rows.Where(t => !string.IsNullOrEmpty(t.SourceName)).ToList();
            var groups = named.GroupBy(t => t.SourceName!).OrderBy(g => g.Key, StringComparer.Ordinal).ToList();
            if (groups.Count == 0)
                return Array.Empty<ChangedTableViewModel>();
            // This is the total of moved rows over every named group, and each view model receives
            // it next to its own group's moved count.
            var migratedCount = groups.Sum(g => g.Sum(t => t.MovedRows));
            // Each group uses its first non-empty FieldChanges string. A group whose JSON is
            // missing or fails ChangedTableNames.TryFromJson becomes null and is filtered out, so
            // the result can hold fewer entries than there are groups.
            return groups.Select(g => (g.Select(t => t.FieldChanges ?? "").FirstOrDefault(s => s.Length > 0) is { Length: > 0 } json
                && ChangedTableNames.TryFromJson(json, out var c))
                    ? new ChangedTableViewModel(g.Key, g.Sum(t => t.MovedRows), migratedCount, TargetRowCount.Of(c))
                    : null!)
                .Where(cv => cv is not null).ToList()!;
        }

        /// <summary>"N minutes/hours/days/months/years ago", or "NOW" under a minute.</summary>
        internal static string RelativeTime(DateTime when) =>
            RelativeSpan(when) is var (n, unit) ? $"{n} {unit}{(n == 1 ? "" : "s")} ago" : "NOW";

        /// <summary>
        /// Elapsed whole hours are truncated, so 30.7 hours shows "(30 h)". A time in the future
        /// gives a negative span and falls into "(less than an hour)".
        /// </summary>
        internal static string DuplicateAgeBadge(DateTime when)
        {
            // Local and Unspecified kinds go through ToUniversalTime, which treats Unspecified as
            // local time.
            var utc = when.Kind == DateTimeKind.Utc ? when : when.ToUniversalTime();
            var elapsed = DateTime.UtcNow - utc;
            return elapsed.TotalHours < 1 ? "(less than an hour)"
                : elapsed.TotalHours < 12 ? "(<12 hours)"
                : $"({(int)elapsed.TotalHours} h)";
        }

        /// <summary>
        /// Months are 30-day blocks and years are 365-day blocks, so 45 days gives (1, "month") and
        /// 400 days gives (1, "year"). Spans under a minute, including future times, return null,
        /// which RelativeTime shows as "NOW".
        /// </summary>
        private static (int N, string Unit)? RelativeSpan(DateTime when)
        {
            var utc = when.Kind == DateTimeKind.Utc ? when : when.ToUniversalTime();
            var elapsed = DateTime.UtcNow - utc;
            if (elapsed.TotalMinutes < 1)
                return null;
            if (elapsed.TotalHours < 1)
                return ((int)elapsed.TotalMinutes, "minute");
            if (elapsed.TotalDays < 1)
                return ((int)elapsed.TotalHours, "hour");
            if (elapsed.TotalDays < 30)
                return ((int)elapsed.TotalDays, "day");
            if (elapsed.TotalDays < 365)
                return ((int)(elapsed.TotalDays / 30), "month");
            return ((int)(elapsed.TotalDays / 365), "year");
        }

        /// <summary>Item template of the table list: one wrapped text line per item.</summary>
        private static UIElement BuildTableLine()
        {
            var line = new TextBlock { TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 0, 0, 2) };
            // A binding with no path binds to the item itself, so each item's string form becomes
            // the line's text.
            line.SetBinding(TextBlock.TextProperty, new Binding());
            return line;
        }

        /// <summary>
        /// The template is built once and shared by every instance of the control.
        /// </summary>
        private static readonly DataTemplate TableLineTemplate = new(BuildTableLine);

        /// <summary>
        /// A null name becomes "", and the second argument embeds the numeric id; the event-type
        /// and event-status factories below follow the same pattern.
        /// </summary>
        public static EntityMergeControl ForContactTypes(
            Galtaro.Shell.Presentation.Settings.ContactTypeMergePanel panel,
            IFeed<System.Collections.Immutable.IImmutableList<ContactTypeDto>> contactTypeFeed) =>
            new EntityMergeControl(panel.Definition, panel.ListPanel, panel.Column, contactTypeFeed.ToRecordCandidates(
                c => new RecordMergeCandidate(c.ContactTypeName ?? "", $"ContactTypeId={c.ContactTypeId}", c.ContactTypeId)));

        public static EntityMergeControl ForEventTypes(
            Galtaro.Shell.Presentation.Events.EntityMergeEventsControl panel,
            IFeed<System.Collections.Immutable.IImmutableList<EventTypeDto>> eventTypeFeed) =>
            new EntityMergeControl(panel.Definition, panel.ListPanel, panel.Column, eventTypeFeed.ToRecordCandidates(
                t => new RecordMergeCandidate(t.EventTypeName ?? "", $"EventTypeId={t.EventTypeId}", t.EventTypeId)));

        public static EntityMergeControl ForEventStatuses(
            Galtaro.Shell.Presentation.Events.EntityMergeEventStatusControl panel,
            IFeed<System.Collections.Immutable.IImmutableList<EventStatusDto>> eventStatusFeed) =>
            new EntityMergeControl(panel.Definition, panel.ListPanel, panel.Column, eventStatusFeed.ToRecordCandidates(
                e => new RecordMergeCandidate(e.EventStatusName ?? "", $"EventStatusId={e.EventStatusId}", e.EventStatusId)));

        public EntityMergeControl(
            RecordMergeDefinition definition,
            EntityMergePanel panel,
            MergeEntityColumnRegistration column,
            IFeed<System.Collections.Immutable.IImmutableList<RecordMergeCandidate>> candidateFeed)
        {
            Definition = definition;
            Panel = panel;
            Column = column;
            var set = panel.SetColumn;
            LabelText = set.Label;
            // With exactly one record this reads "the shown <noun>"; with three it reads "all 3
            // <noun>".
            GroupText = panel.RecordGroup.Count == 1 ? $"the shown {panel.GroupNoun}" : $"all {panel.RecordGroup.Count} {panel.GroupNoun}";
            Supplied = candidateFeed;
            _roster = candidateFeed;
            var vmType = Definition.ViewModelType;
            // Both values are read as static properties through GetValue(null). If the type lacks
            // the property, the field stays null.
            _pickerModel = vmType.GetProperty("Models")?.GetValue(null);
            _labelSetModel = vmType.GetProperty("LabelSet")?.GetValue(null);
            // The fields are assigned first, so Bindings.Update pushes their values rather than
            // defaults.
            this.InitializeComponent();
            this.Bindings.UpdateResources();
            this.Bindings.Update();
            Loaded += OnLoaded;
        }

        internal RecordMergeDefinition Definition { get; }
        internal EntityMergePanel Panel { get; }
        internal MergeEntityColumnRegistration Column { get; }
        private readonly object? _pickerModel;
        private readonly object? _labelSetModel;

        /// <summary>
        /// Only values that are candidate feeds replace _roster; any other value is stored in
        /// Supplied but leaves the previous roster in place.
        /// </summary>
        public object? Supplied
        {
            get => field;
            set
            {
                field = value;
                _roster = value as IFeed<System.Collections.Immutable.IImmutableList<RecordMergeCandidate>> ?? _roster;
            }
        }

        /// <summary>
        /// This constructor leaves Definition, Panel, Column and the roster unset.
        /// </summary>
        public EntityMergeControl()
        {
            this.InitializeComponent();
            this.Bindings.UpdateResources();
            this.Bindings.Update();
            Loaded += OnLoaded;
        }

        private void OnLoaded(object? sender, RoutedEventArgs e)
        {
            WireHistoryCache();
            // The render task is discarded, so OnLoaded returns before rendering finishes.
            _ = RenderAsync();
        }
    }
}
