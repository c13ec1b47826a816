using System.Collections.Immutable;
using Uno.Extensions.Reactive;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Documents;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Documents
{
	/// <summary>
	/// MVUX Model for the reusable document container (EAP-483).
	///
	/// Follows the currently-selected entity (EAP-502).  When no entity is
	/// selected the document list is cleared immediately by returning an empty
	/// result from the feed — avoiding a two-state flicker.
	///
	/// Publishes grouped document rows + the include-children toggle + refresh.
	/// </summary>
	public partial record DocumentModel
	{
		private readonly IGaltaroClient _client;
		private readonly ICurrentEntityService _entityContext;

		public DocumentModel(IGaltaroClient client, ICurrentEntityService entityContext)
		{
			_client = client;
			_entityContext = entityContext;
		}

		// ----- public state --------------------------------------------------

		public IState<bool> IsBusy            => State<bool>     .Value(this, () => false);
		public IState<bool> ShowThumbnails    => State<bool>     .Value(this, () => false);
		public IState<bool> IncludeChildren   => State<bool>     .Value(this, () => true);
		/// <summary>
		/// Only changes to this value matter: RefreshAsync bumps it so Combine re-runs the fetch
		/// with the same entity and toggle.
		/// </summary>
		private IState<int> RefreshTick      => State<int>      .Value(this, () => 0);

		/// <summary>Grouped document list.  Empty immediately when no entity is selected.</summary>
		public IFeed<ImmutableList<DocumentGroup>> Groups => _entityContext
			.CurrentEntity
			.Combine(IncludeChildren, RefreshTick)
			.SelectAsync(async (t, ct) =>
			{
				// The third tuple item is the refresh tick; only its change is used, never its
				// value.
				var entity        = t.Item1;
				var includeChildren = t.Item2;
				var parentId      = entity?.Id ?? 0;

				// A null entity maps to id 0, so no selection returns an empty list straight away,
				// without calling the client or setting IsBusy.
				if (parentId == 0) return ImmutableList<DocumentGroup>.Empty;

				// IsBusy is cleared in the finally block, so a failed fetch does not leave the
				// busy flag set.
				await State.SetAsync(IsBusy, true, ct);
				try
				{
					var items = await _client.GaltaroTenant.Document.GetForParentAsync(
						DocumentParentType.Entity, parentId, includeChildren);
					// Groups are ordered by the parent-type enum value, and rows within a group by
					// parent id, then name.
					return GroupItems(items);
				}
				finally { await State.SetAsync(IsBusy, false, CancellationToken.None); }
			});

		/// <summary>True when the current scope has no documents (empty state view).</summary>
		public IFeed<bool> IsEmpty => Groups
			.Select(g => g.Count == 0);

		// ----- pellebex: optimize progress scope -------------------------------

		/// <summary>
		/// True when at least one document in the list has not yet been processed
		/// by the image-optimize pipeline.  Drives the prominent progress strip
		/// above the grid in Pellebex.Shell.  (EAP-504 / EAP-506)
		/// </summary>
		public IFeed<bool> IsOptimizing => Groups.Select(g =>
			g.SelectMany(grp => grp.Items).Any(i => !i.Document.Processed));

		/// <summary>Count of documents already processed in the current scope.</summary>
		public IFeed<int> OptimizeReady => Groups.Select(g =>
			g.SelectMany(grp => grp.Items).Count(i => i.Document.Processed));

		/// <summary>Total document count in the current scope.</summary>
		public IFeed<int> OptimizeTotal => Groups.Select(g =>
			g.SelectMany(grp => grp.Items).Count());

		/// <summary>Human-readable count line, e.g. "3 of 5 ready".</summary>
		public IFeed<string> OptimizeCountText => Groups.Select(g =>
		{
			// The list is built once and counted twice; an empty scope gives an empty string
			// instead of "0 of 0 ready".
			var all = g.SelectMany(grp => grp.Items).ToList();
			return all.Count == 0
				? string.Empty
				: $"{all.Count(i => i.Document.Processed)} of {all.Count} ready";
		});

		// ----- group by parent type ------------------------------------------

		static ImmutableList<DocumentGroup> GroupItems(IEnumerable<DocumentListItemDto> items)
			=> items
				.GroupBy(i => i.ParentType)
				.OrderBy(g => g.Key)
				.Select(g =>
					new DocumentGroup(
						Header: GroupHeader(g.Key),
						Items:  g.OrderBy(i => i.ParentId)
								  .ThenBy(i => i.Document.Name)
								  .Select(DocumentListItemVM.From)
								  .ToImmutableList()))
				.ToImmutableList();

		/// <summary>
		/// Parent types without their own case fall back to the generic header.
		/// </summary>
		static string GroupHeader(DocumentParentType type) => type switch
		{
			DocumentParentType.Entity => "Entity Documents",
			DocumentParentType.Order  => "Order Documents",
			DocumentParentType.Event  => "Event Documents",
			_                         => "Documents"
		};

		// ----- imperative helpers -------------------------------------------

		/// <summary>Reload for the current entity scope.</summary>
		public ValueTask RefreshAsync(CancellationToken ct = default)
			=> State.UpdateAsync(RefreshTick, t => t + 1, ct);
	}

	/// <summary>One visual group of documents belonging to a single parent type.</summary>
	public record DocumentGroup(string Header, ImmutableList<DocumentListItemVM> Items);

	/// <summary>View-model for one document row.</summary>
	public sealed record DocumentListItemVM(
		string Name,
		string MetaLine,
		string? Description,
		bool   HasDescription,
		string? ThumbnailUrl,
		DocumentDto Document)
	{
		public string Glyph
		{
			get
			{
				var d = Document;
				return GlyphFor(d);
			}
		}

		static string GlyphFor(DocumentDto d)
		{
			// content_type may be empty on legacy rows; fall back to name guess.
			var ct = d.ContentType;
			if (string.IsNullOrEmpty(ct))
				ct = DocumentContentTypeHelper.GuessFromFileName(d.Name);

			if (ct.StartsWith("video/", StringComparison.OrdinalIgnoreCase)) return "\uE714";
			return "\uE8A5";
		}

		public static DocumentListItemVM From(DocumentListItemDto item)
		{
			var d = item.Document;
			// Missing parts are filtered out so the " · " separator never doubles; with none
			// present the meta line is empty.
			var metaParts = new[]
			{
				FormatSize(d.FileSize),
				FormatDimensions(d.Width, d.Height),
				FormatDate(d.CreateTime),
			}.Where(s => !string.IsNullOrWhiteSpace(s));

			// Whitespace-only descriptions become null, which also sets HasDescription to false.
			var desc = string.IsNullOrWhiteSpace(d.Description)
				? null
				: d.Description.Trim();

			return new DocumentListItemVM(
				Name:           DocumentContentTypeHelper.CleanDisplayName(d.Name),
				MetaLine:       string.Join(" · ", metaParts),
				Description:    desc,
				HasDescription: desc is not null,
				ThumbnailUrl:   d.ThumbnailUrl,
				Document:       d);
		}

		/// <summary>
		/// Both dimensions must be positive, otherwise nothing is shown.
		/// </summary>
		static string? FormatDimensions(int? w, int? h)
			=> w is > 0 && h is > 0 ? $"{w}×{h}" : null;

		/// <summary>
		/// A default DateTime counts as no date.
		/// </summary>
		static string? FormatDate(DateTime t)
			=> t == default ? null : t.ToString("yyyy-MM-dd");

		static string? FormatSize(long? bytes)
		{
			// Null, zero and negative sizes give null, so they are left out of the meta line.
			if (bytes is not > 0) return null;
			string[] units = { "B", "KB", "MB", "GB" };
			double v = bytes.Value;
			int i = 0;
			// Divides by 1024 and stops at GB, so 1536 bytes gives "1.5 KB" and 1 TB gives "1024
			// GB".
			while (v >= 1024 && i < units.Length - 1) { v /= 1024; i++; }
			return $"{v:0.#} {units[i]}";
		}
	}
}
