#nullable enable
using Galtaro.Api.Client.Areas.Corkboard;
using Galtaro.Data.Dto.Corkboard;

namespace Galtaro.Shell.Services.Corkboard;

/// <summary>
/// An in-memory stand-in for <see cref="ICorkboardApi"/>, used when no live connection is available, and as the
/// demo board when one is asked for. It keeps the board in memory so a new user can still see what the Corkboard
/// is and press every button. There is no connection string, server or user in this file.
/// </summary>
public sealed partial class MockCorkboardApi : ICorkboardApi
{
	private readonly object _gate = new();
	private readonly List<CorkboardFolderDto> _folders = new();
	private readonly List<CorkboardCardDto> _cards = new();
	private readonly Dictionary<int, List<CorkboardNoteDto>> _notes = new();
	private readonly Dictionary<int, List<int>> _shares = new();
	private readonly List<CorkboardCardDto> _deleted = new();
	private readonly List<CorkboardCardDto> _sent = new();
	private readonly List<CorkboardUserDto> _users =
	[
		new CorkboardUserDto { EntityId = 9001, Name = "Robin" },
		new CorkboardUserDto { EntityId = 9002, Name = "Morgan" },
		new CorkboardUserDto { EntityId = 9003, Name = "Sasha" },
	];
	private bool _showJokes = true;
	private readonly List<CorkboardLinkDto> _links = new();
	private int _nextLinkId = 1;
	private int _nextCardId = 100;
	private int _nextFolderId = 10;
	private int _nextNoteId = 1;
	private readonly bool _demo;
	private bool _seeded;
	private int _jokeX;
	private int _jokeY;
	private int _jokeZ;

	/// <summary>The companies the demo knows, by entity id.</summary>
	internal static readonly Dictionary<int, DemoCustomer> DemoCustomers = new()
	{
		[DemoCustomerId] = new DemoCustomer(
			DemoCustomerId,
			"Lakeside Pet Resort",
			"Jordan Avery",
			"1420 Maple Hollow Road\nBrookside, OH 44000",
			"(555) 010-4477",
			[
				new DemoOrder(2041, DateTime.Today.AddDays(-41), "Pet fence install, 3 zones", 1849.00m, "Invoiced"),
				new DemoOrder(2042, DateTime.Today.AddDays(-6), "Two replacement collars", 239.90m, "Awaiting delivery"),
				new DemoOrder(2043, DateTime.Today.AddDays(-1), "Spring tune-up visit", 129.00m, "Quoted"),
			]),
	};

	/// <summary>Packaged pictures shown on photo cards, by card id.</summary>
	internal static readonly Dictionary<int, string> DemoPhotos = new();

	/// <summary>Pictures added as photo cards while the mock runs, by card id.</summary>
	internal static readonly Dictionary<int, byte[]> DemoPhotoBytes = new();

	public MockCorkboardApi(bool demo = false)
	{
		_demo = demo;
	}

	// A short delay, like a round trip, so loading states get exercised.
	private static Task Latency() => Task.Delay(60);

	/// <summary>
	/// Seeds once, on the first call that needs the board. Callers hold _gate, so two first calls
	/// cannot both seed. The flag is set before seeding, so a seed that throws part way is not
	/// tried again.
	/// </summary>
	private void EnsureSeeded()
	{
		if (_seeded)
		{
			return;
		}

		// Set before seeding, so a seed that throws part way through is not run a second time.
		_seeded = true;
		if (_demo)
		{
			SeedDemo();
			return;
		}

		// The current customer, when one is open, so "Attached" cards are demonstrated against live context.
		var entityId = 0;
		var customerName = "Meadowlark Animal Supply";
		try
		{
			// Any failure to reach the current record leaves entity id 0, and the attached cards
			// then carry no entity.
			var dto = ServiceLocator.GetService<ICurrentEntityService>()?.CurrentGeneralInfo?.EntityDto;
			if (dto != null && dto.Id > 0)
			{
				entityId = dto.Id;
				customerName = string.IsNullOrWhiteSpace(dto.FileAs) ? customerName : dto.FileAs;
			}
		}
		catch
		{
			// No context (for example the offline mock outside a shell). Attached cards then point at no record.
		}

		// Zero or less means no record, so EntityId is null rather than 0.
		int? attachedEntity = entityId <= 0 ? null : entityId;
		var today = DateTime.Today;

		_folders.Add(new CorkboardFolderDto { Id = 1, Name = "Follow-ups" });
		_folders.Add(new CorkboardFolderDto { Id = 2, Name = "Ideas" });

		// A spread of card kinds across the board.
		Add(new CorkboardCardDto
		{
			Title = "Call the fence supplier",
			Text = "Ask about the spring price list.",
			Irl = Plain,
			Kind = CorkboardCardKindEnum.Stickie,
			X = 30,
			Y = 34,
		});

		Add(new CorkboardCardDto
		{
			Title = "Send the quote",
			Text = "They want the 3-zone layout priced both ways.",
			Irl = $"Galtaro:Entity:Open:{entityId}",
			Kind = CorkboardCardKindEnum.Attached,
			EntityId = attachedEntity,
			RecordCaption = customerName,
			DueDate = today.AddDays(1),
			X = 236,
			Y = 30,
		});

		Add(new CorkboardCardDto
		{
			Title = "Collars back-ordered",
			Text = "Check the ship date and let the customer know.",
			Irl = "Galtaro:Order:Open:10482",
			Kind = CorkboardCardKindEnum.Order,
			EntityId = attachedEntity,
			RecordCaption = "Order #10482",
			DueDate = today.AddDays(-3),
			NoteCount = 3,
			X = 446,
			Y = 38,
		});

		Add(new CorkboardCardDto
		{
			Title = "Install walkthrough",
			Text = "Bring the flags and the spare transmitter.",
			Irl = "Galtaro:Event:Open:5521",
			Kind = CorkboardCardKindEnum.Event,
			EntityId = attachedEntity,
			RecordCaption = "Install, Thu 9:00 AM",
			DueDate = today.AddDays(5),
			X = 656,
			Y = 30,
		});

		Add(new CorkboardCardDto
		{
			Title = "Reply about the gate",
			Text = "\"Can you come Friday instead?\"",
			Irl = $"Galtaro:Entity:Open:{entityId}:conversation=77",
			Kind = CorkboardCardKindEnum.Conversation,
			EntityId = attachedEntity,
			ConversationId = 77,
			RecordCaption = customerName,
			AuthorKind = CorkboardAuthorKindEnum.Contact,
			AuthorName = "Robin",
			IsOwner = false,
			IsNew = true,
			IsShared = true,
			X = 866,
			Y = 36,
		});

		// A second row, still inside the visible width.
		Add(new CorkboardCardDto
		{
			Title = "Truck checklist",
			Text = "Before Monday:\n[x] Wire spools\n[ ] Flags\n[ ] Charge the locator\n[ ] Print the route",
			Irl = Plain,
			Kind = CorkboardCardKindEnum.Stickie,
			DueDate = today.AddDays(2),
			X = 30,
			Y = 250,
		});

		Add(new CorkboardCardDto
		{
			Title = "Renewal coming up",
			Text = "Stage: Renewal due. The plan ends this month.",
			Irl = $"Galtaro:Entity:Open:{entityId}:opportunity=12&stage=3",
			Kind = CorkboardCardKindEnum.Attached,
			EntityId = attachedEntity,
			RecordCaption = customerName,
			AuthorKind = CorkboardAuthorKindEnum.CrmRule,
			AuthorName = "Renewals",
			DueDate = today.AddDays(9),
			X = 236,
			Y = 262,
		});

		Add(new CorkboardCardDto
		{
			Title = "What's new in Galtaro",
			Text = "Cross-tab reports are here. Pivot any report by two fields.",
			Irl = "Galtaro:Reminder:Open:0:system=42",
			Kind = CorkboardCardKindEnum.News,
			AuthorKind = CorkboardAuthorKindEnum.System,
			AuthorName = "Galtaro",
			IsOwner = false,
			Url = "https://www.vendor.example/blog",
			X = 446,
			Y = 246,
		});

		// A long note.
		Add(new CorkboardCardDto
		{
			Title = "Notes from the site visit",
			Text =
				"Back yard slopes toward the creek, so the loop has to stay ten feet up from the bank. Two gates, "
				+ "both on the east side. The neighbor's dog digs along the shared fence line: run the wire a foot "
				+ "inside it. Owner wants the flower beds excluded, and the dogs kept off the pool deck. The "
				+ "transmitter goes in the garage by the breaker panel. They asked about a second collar for a "
				+ "puppy arriving in March, and whether the plan covers it.",
			Irl = $"Galtaro:Entity:Open:{entityId}",
			Kind = CorkboardCardKindEnum.Attached,
			EntityId = attachedEntity,
			RecordCaption = customerName,
			IsShared = true,
			NoteCount = 1,
			X = 656,
			Y = 240,
		});

		// A resolved card, faded and struck through, like the done basket in Outlook Tasks.
		Add(new CorkboardCardDto
		{
			Title = "Order the yard signs",
			Text = "Done and delivered.",
			Irl = Plain,
			Kind = CorkboardCardKindEnum.Stickie,
			DoneTime = DateTime.Now.AddDays(-1),
		});

		// A pale hex colour rather than a palette choice.
		Add(new CorkboardCardDto
		{
			Title = "Ask about referrals",
			Text = "Picked pink so it stands out.",
			Irl = Plain,
			Kind = CorkboardCardKindEnum.Stickie,
			Color = "#F9C5D5",
			X = 962,
			Y = 262,
		});

		// A title with no note, so the empty state can be seen next to a full stickie.
		Add(new CorkboardCardDto
		{
			Title = "Lunch with Morgan",
			Irl = Plain,
			Kind = CorkboardCardKindEnum.Stickie,
		});

		// An attached card filed in a folder.
		Add(new CorkboardCardDto
		{
			Title = "Check in after install",
			Text = "A week after, by phone.",
			Irl = $"Galtaro:Entity:Open:{entityId}",
			Kind = CorkboardCardKindEnum.Attached,
			EntityId = attachedEntity,
			RecordCaption = customerName,
			DueDate = today.AddDays(12),
			FolderId = 1,
			X = 30,
			Y = 34,
		});

		// One conversation thread of three notes, so the conversation view is visible without being asked for.
		// The third is the most recent.
		_notes[_cards[2].Id] = [
			new CorkboardNoteDto { Id = _nextNoteId++, Text = "Supplier says two weeks.", AuthorName = "Robin", CreateTime = DateTime.Now.AddDays(-2) },
			new CorkboardNoteDto { Id = _nextNoteId++, Text = "Customer is fine waiting.", AuthorName = "You", IsMine = true, CreateTime = DateTime.Now.AddDays(-1) },
			new CorkboardNoteDto { Id = _nextNoteId++, Text = "Ship date slipped again.", AuthorName = "Robin", CreateTime = DateTime.Now.AddHours(-3) },
		];
	}

	private void Add(CorkboardCardDto card)
	{
		card.Id = _nextCardId++;
		// Seeding order sets stacking: each card gets its position in the list plus one, so a
		// later card sits over an earlier one until a layout save changes it.
		card.ZOrder = _cards.Count + 1;
		// Each seeded card is a day older than the one added before it.
		card.CreateTime = DateTime.Now.AddDays(-_cards.Count);
		if (card.AuthorKind is CorkboardAuthorKindEnum.Owner or CorkboardAuthorKindEnum.CrmRule)
		{
			card.IsOwner = true;
		}

		_cards.Add(card);
	}

	private CorkboardCardDto Find(int cardId) =>
		_cards.FirstOrDefault(c => c.Id == cardId)
		?? throw new InvalidOperationException($"Card {cardId} is not on this board.");

	private static CorkboardCardDto Clone(CorkboardCardDto c) => new()
	{
		Id = c.Id,
		Title = c.Title,
		Text = c.Text,
		Irl = c.Irl,
		Kind = c.Kind,
		EntityId = c.EntityId,
		OrderId = c.OrderId,
		EventId = c.EventId,
		ConversationId = c.ConversationId,
		RecordCaption = c.RecordCaption,
		Url = c.Url,
		FolderId = c.FolderId,
		X = c.X,
		Y = c.Y,
		Width = c.Width,
		Height = c.Height,
		ZOrder = c.ZOrder,
		DueDate = c.DueDate,
		DoneTime = c.DoneTime,
		Color = c.Color,
		IsOwner = c.IsOwner,
		AuthorKind = c.AuthorKind,
		AuthorName = c.AuthorName,
		IsNew = c.IsNew,
		IsShared = c.IsShared,
		NoteCount = c.NoteCount,
		CreateTime = c.CreateTime,
		KbArticleKey = c.KbArticleKey,
		StackId = c.StackId,
		SnoozeUntil = c.SnoozeUntil,
		OpportunityId = c.OpportunityId,
		StageId = c.StageId,
		StageName = c.StageName,
		DaysInStage = c.DaysInStage,
	};

	/// <summary>A card snoozed until a time that is still to come.</summary>
	private static bool IsSnoozed(CorkboardCardDto c) => c.SnoozeUntil is { } until && until > DateTime.Now;

	private static void Apply(CorkboardCardSaveDto from, CorkboardCardDto to)
	{
		to.Title = from.Title;
		to.Text = from.Text;
		to.FolderId = from.FolderId;
		to.DueDate = from.DueDate;
		to.Color = from.Color;
		to.X = from.X;
		to.Y = from.Y;
		to.Width = from.Width;
		to.Height = from.Height;
	}

	public async Task<CorkboardDto> GetBoardAsync()
	{
		await Latency();
		lock (_gate)
		{
			EnsureSeeded();
			// A snoozed card is left off the board, and so are the strings tied to it; the joke's visibility is
			// the user's preference.
			var board = new CorkboardDto
			{
				Folders = _folders.Select(f => new CorkboardFolderDto { Id = f.Id, Name = f.Name, Description = f.Description }).ToList(),
				Cards = _cards.Where(c => !IsSnoozed(c)).Select(Clone).ToList(),
				JokesAvailable = true,
				PetOfTheDayAvailable = false,
				ShowJokes = _showJokes,
			};

			// Strings are kept only when both ends are on the board, so a string to a snoozed card
			// is hidden but not cut, and comes back when the card wakes.
			var onBoard = _cards.Where(c => !IsSnoozed(c)).Select(c => c.Id).ToHashSet();
			board.Links = _links
				.Where(l => onBoard.Contains(l.FromCardId) && onBoard.Contains(l.ToCardId))
				.Select(l => new CorkboardLinkDto { Id = l.Id, FromCardId = l.FromCardId, ToCardId = l.ToCardId, Label = l.Label })
				.ToList();

			if (_showJokes)
			{
				// The synthetic joke card, with a negative id.
				board.Cards.Add(new CorkboardCardDto
				{
					Id = -1446,
					Kind = CorkboardCardKindEnum.Joke,
					Title = "Joke of the day",
					Text = "I'm reading a book about anti-gravity. It's impossible to put down.",
					X = _jokeX,
					Y = _jokeY,
					ZOrder = _jokeZ,
					Url = "https://icanhazdadjoke.com/",
					RecordCaption = "icanhazdadjoke.com",
					AuthorKind = CorkboardAuthorKindEnum.System,
					AuthorName = "icanhazdadjoke.com",
				});
			}

			return board;
		}
	}

	public async Task<CorkboardCardDetailDto> GetCardAsync(int cardId)
	{
		await Latency();
		lock (_gate)
		{
			EnsureSeeded();
			var card = Find(cardId);
			card.IsNew = false;
			return new CorkboardCardDetailDto
			{
				Card = Clone(card),
				Notes = _notes.TryGetValue(cardId, out var notes) ? notes.ToList() : [],
				SharedWith = _shares.TryGetValue(cardId, out var ids) ? _users.Where(u => ids.Contains(u.EntityId)).ToList() : [],
			};
		}
	}

	public async Task<CorkboardCardDto> CreateCardAsync(CorkboardCardSaveDto card)
	{
		await Latency();
		lock (_gate)
		{
			EnsureSeeded();
			var created = new CorkboardCardDto
			{
				Irl = string.IsNullOrWhiteSpace(card.Irl) ? Plain : card.Irl,
				Kind = CorkboardCardKindEnum.Stickie,
				IsOwner = true,
			};
			Apply(card, created);
			ResolveLink(created);
			created.Id = _nextCardId++;
			// One above the highest z-order, so a new card lands on top even after layout saves
			// have raised z-orders past the card count. An empty board starts at 1.
			created.ZOrder = _cards.Count == 0 ? 1 : _cards.Max(c => c.ZOrder) + 1;
			created.CreateTime = DateTime.Now;
			_cards.Add(created);
			return Clone(created);
		}
	}

	public async Task<CorkboardCardDto> UpdateCardAsync(int cardId, CorkboardCardSaveDto card)
	{
		await Latency();
		lock (_gate)
		{
			// Unlike the read calls, this does not seed first. A card id used before the board has
			// loaded is not found and throws.
			var existing = Find(cardId);
			// Only cards marked as owned may be edited. Seeded cards with an owner or CRM-rule
			// author are marked in Add; contact and system cards stay read-only.
			if (!existing.IsOwner)
			{
				throw new InvalidOperationException("Only the card's owner can edit it.");
			}

			Apply(card, existing);
			// A blank link keeps the card's current link. The record is looked up again only when
			// the link really changes, so an unchanged link keeps any kind and caption set at
			// seeding.
			if (!string.IsNullOrWhiteSpace(card.Irl) && card.Irl != existing.Irl)
			{
				existing.Irl = card.Irl;
				ResolveLink(existing);
			}

			return Clone(existing);
		}
	}

	public async Task SaveLayoutAsync(List<CorkboardCardLayoutDto> layout)
	{
		await Latency();
		lock (_gate)
		{
			foreach (var item in layout)
			{
				// The joke card is not stored, so only its place is remembered.
				if (item.Id == -1446)
				{
					_jokeX = item.X;
					_jokeY = item.Y;
					_jokeZ = item.ZOrder;
				}
				else
				{
					// Ids not on the board, such as sent or deleted cards, are skipped rather than
					// thrown on, so a stale layout still saves.
					var card = _cards.FirstOrDefault(c => c.Id == item.Id);
					if (card != null)
					{
						card.StackId = item.StackId;
						card.FolderId = item.FolderId;
						card.X = item.X;
						card.Y = item.Y;
						card.Width = item.Width;
						card.Height = item.Height;
						card.ZOrder = item.ZOrder;
					}
				}
			}
		}
	}

	/// <summary>
	/// The first four colon-separated parts of a link, used to compare a card's link with a pinned record's.
	/// </summary>
	internal static string IrlKey(string value)
	{
		// Anything after the fourth part is cut, so `Galtaro:Order:Open:10482` and `Galtaro:Order:Open:10482:entity=12`
		// are the same order.
		var parts = value.Split(':');
		// Fewer than four parts: the whole value is the key, so short links only match exactly.
		// For example a:b:c:d:e and a:b:c:d give a:b:c:d for both.
		return parts.Length < 4 ? value : string.Join(':', parts.Take(4));
	}

	/// <summary>One company in the demo, its contact and its orders.</summary>
	public sealed record DemoCustomer(int EntityId, string Name, string Contact, string Address, string Phone, IReadOnlyList<DemoOrder> Orders);

	/// <summary>An order as the demo shows it.</summary>
	public sealed record DemoOrder(int OrderId, DateTime Date, string Description, decimal Total, string Status);

	public async Task<CorkboardPinnedDto> GetPinnedAsync(string irl)
	{
		await Latency();
		lock (_gate)
		{
			EnsureSeeded();
			// Compared by the first four parts of the link.
			var ids = _cards
				.Where(c => string.Equals(IrlKey(c.Irl), IrlKey(irl), StringComparison.OrdinalIgnoreCase))
				.Select(c => c.Id)
				.ToList();
			// The mock has a single board, so the count is 1 when any card matches and 0
			// otherwise.
			return new CorkboardPinnedDto { MyCardIds = ids, BoardCount = ids.Count > 0 ? 1 : 0 };
		}
	}

	public async Task<CorkboardBadgeDto> GetBadgeAsync()
	{
		await Latency();
		lock (_gate)
		{
			EnsureSeeded();
			// Due within two days counts. For example, on the 10th a card due on the 12th counts,
			// and one due on the 13th does not. Done cards never count.
			var soon = DateTime.Today.AddDays(2);
			return new CorkboardBadgeDto
			{
				DueOrOverdue = _cards.Count(c => c.DoneTime is null && c.DueDate.HasValue && c.DueDate.Value.Date <= soon),
				NewCards = _cards.Count(c => c.IsNew),
			};
		}
	}

	public async Task<List<CorkboardUserDto>> GetUsersAsync()
	{
		await Latency();
		// This reads the list outside _gate, while SeedDemo can replace its contents.
		return _users.Where(u => u.EntityId != -1).ToList();
	}

	public async Task<CorkboardCardDto> SetDoneAsync(int cardId, bool done)
	{
		await Latency();
		lock (_gate)
		{
			var card = Find(cardId);
			// Marking a card not done clears the time, so the done state is just whether DoneTime
			// is set.
			card.DoneTime = done ? DateTime.Now : null;
			return Clone(card);
		}
	}

	public async Task DeleteCardAsync(int cardId)
	{
		await Latency();
		lock (_gate)
		{
			// Deleting the joke switches jokes off; any other card is remembered so it can be put back.
			if (cardId == -1446)
			{
				_showJokes = false;
			}

			// Remove first, then a card with that id can be restored; any copies with the id all
			// move to the deleted list. The joke id matches no stored card, so nothing is kept for
			// it.
			_deleted.AddRange(_cards.Where(c => c.Id == cardId));
			_cards.RemoveAll(c => c.Id == cardId);
		}
	}

	public async Task<CorkboardLinkDto> TieAsync(CorkboardLinkSaveDto link)
	{
		await Latency();
		lock (_gate)
		{
			// A string has no direction: the ends are stored lowest id first, so tying A to B and
			// B to A find the same link and never make a duplicate.
			var low = Math.Min(link.FromCardId, link.ToCardId);
			var high = Math.Max(link.FromCardId, link.ToCardId);
			var existing = _links.FirstOrDefault(l => l.FromCardId == low && l.ToCardId == high);
			if (existing is null)
			{
				existing = new CorkboardLinkDto { Id = _nextLinkId++, FromCardId = low, ToCardId = high };
				_links.Add(existing);
			}

			// A blank label keeps the label already on an existing string; only RelabelLinkAsync
			// can clear it.
			if (!string.IsNullOrWhiteSpace(link.Label))
			{
				existing.Label = link.Label.Trim();
			}

			return new CorkboardLinkDto { Id = existing.Id, FromCardId = existing.FromCardId, ToCardId = existing.ToCardId, Label = existing.Label };
		}
	}

	public async Task<CorkboardLinkDto> RelabelLinkAsync(int linkId, string? label)
	{
		await Latency();
		lock (_gate)
		{
			var existing = _links.FirstOrDefault(l => l.Id == linkId)
				?? throw new InvalidOperationException("That string is not on your board.");
			// Unlike TieAsync, a blank label here clears the label.
			existing.Label = string.IsNullOrWhiteSpace(label) ? null : label.Trim();
			return new CorkboardLinkDto { Id = existing.Id, FromCardId = existing.FromCardId, ToCardId = existing.ToCardId, Label = existing.Label };
		}
	}

	// A string between two pins is a tie between their cards.
	public Task<CorkboardLinkDto> JoinStringAsync(int cardId, CorkboardStringRequestDto request)
		=> TieAsync(new CorkboardLinkSaveDto { FromCardId = cardId, ToCardId = request.OtherCardId });

	public async Task CutLinkAsync(int linkId)
	{
		await Latency();
		lock (_gate)
		{
			_links.RemoveAll(l => l.Id == linkId);
		}
	}

	public async Task<CorkboardPreferencesDto> SetPreferencesAsync(CorkboardPreferencesDto preferences)
	{
		await Latency();
		lock (_gate)
		{
			// A null preference keeps the current setting, so a partial save does not switch jokes
			// off.
			_showJokes = preferences.ShowJokes ?? _showJokes;
		}

		// This reads the setting after the lock is released.
		return new CorkboardPreferencesDto { ShowJokes = _showJokes };
	}

	public async Task SendCardAsync(int cardId, int toEntityId)
	{
		await Latency();
		lock (_gate)
		{
			// Sending moves the card off your board; it is remembered so it can be taken back.
			_sent.AddRange(_cards.Where(c => c.Id == cardId));
			_cards.RemoveAll(c => c.Id == cardId);
		}
	}

	public async Task SetSharesAsync(int cardId, List<int> entityIds)
	{
		await Latency();
		lock (_gate)
		{
			var card = Find(cardId);
			// The list is copied, so later changes to the caller's list do not reach the board. An
			// empty list means shared with nobody.
			_shares[cardId] = entityIds.ToList();
			card.IsShared = entityIds.Count > 0;
		}

		if (entityIds.Count > 0)
		{
			CorkboardDemo.Say("Shared. In the demo nobody else sees it; in Galtaro it shows on their board too.");
		}
	}

	public async Task<CorkboardNoteDto> AddNoteAsync(int cardId, string text)
	{
		await Latency();
		lock (_gate)
		{
			var card = Find(cardId);
			var note = new CorkboardNoteDto
			{
				Id = _nextNoteId++,
				Text = text,
				AuthorName = "You",
				IsMine = true,
				CreateTime = DateTime.Now,
			};

			if (!_notes.TryGetValue(cardId, out var thread))
			{
				_notes[cardId] = thread = [];
			}

			thread.Add(note);
			// The count comes from the stored thread. Seeded counts that were set by hand get
			// corrected on the first added note.
			card.NoteCount = thread.Count;
			return note;
		}
	}

	public async Task<List<CorkboardCardDto>> GetSnoozedAsync()
	{
		await Latency();
		lock (_gate)
		{
			EnsureSeeded();
			// Soonest wake time first. Cards whose time has passed are already back on the board
			// and are not listed.
			return _cards.Where(IsSnoozed).OrderBy(c => c.SnoozeUntil).Select(Clone).ToList();
		}
	}

	public async Task<CorkboardCardDto> SnoozeCardAsync(int cardId, DateTime? until)
	{
		await Latency();
		lock (_gate)
		{
			var card = Find(cardId);
			// A time still in the future means snooze; blank or past means wake it.
			card.SnoozeUntil = until is { } at && at > DateTime.Now ? at : null;
			return Clone(card);
		}
	}

	public async Task<CorkboardCardDto> RestoreCardAsync(int cardId)
	{
		await Latency();
		lock (_gate)
		{
			// The joke is a toggle, not a deletion, so bringing it back is switching it on again.
			if (cardId == -1446)
			{
				_showJokes = true;
				return new CorkboardCardDto { Id = cardId, Kind = CorkboardCardKindEnum.Joke };
			}

			// The most recently deleted copy is the one brought back. A restored card keeps its
			// old z-order and position.
			var card = _deleted.LastOrDefault(c => c.Id == cardId)
				?? throw new InvalidOperationException("That card can no longer be brought back.");
			_deleted.Remove(card);
			_cards.Add(card);
			return Clone(card);
		}
	}

	public async Task<CorkboardCardDto> RecallCardAsync(int cardId)
	{
		await Latency();
		lock (_gate)
		{
			// The most recently sent copy is the one taken back.
			var card = _sent.LastOrDefault(c => c.Id == cardId)
				?? throw new InvalidOperationException("That card can no longer be taken back.");
			_sent.Remove(card);
			_cards.Add(card);
			return Clone(card);
		}
	}

	public async Task<CorkboardCardDto> CreatePhotoCardAsync(byte[] bytes, string fileName, string contentType, string caption, string irl, int folderId, int x, int y)
	{
		await Latency();
		lock (_gate)
		{
			EnsureSeeded();
			var created = new CorkboardCardDto
			{
				Title = string.IsNullOrWhiteSpace(caption) ? string.Empty : caption.Trim(),
				Irl = $"{Plain}:photo={_nextCardId}",
				Kind = CorkboardCardKindEnum.Photo,
				IsOwner = true,
				FolderId = folderId,
				X = x,
				Y = y,
			};
			created.Id = _nextCardId++;
			created.CreateTime = DateTime.Now;
			created.ZOrder = _cards.Count == 0 ? 1 : _cards.Max(c => c.ZOrder) + 1;
			_cards.Add(created);
			// The bytes are kept in a static map, so they outlive this instance and are shared by
			// every mock.
			DemoPhotoBytes[created.Id] = bytes;
			return Clone(created);
		}
	}

	public async Task<CorkboardFolderDto> CreateFolderAsync(CorkboardFolderDto folder)
	{
		await Latency();
		lock (_gate)
		{
			var created = new CorkboardFolderDto { Id = _nextFolderId++, Name = folder.Name, Description = folder.Description };
			_folders.Add(created);
			return new CorkboardFolderDto { Id = created.Id, Name = created.Name, Description = created.Description };
		}
	}

	public async Task<CorkboardFolderDto> UpdateFolderAsync(int folderId, CorkboardFolderDto folder)
	{
		await Latency();
		lock (_gate)
		{
			var existing = _folders.FirstOrDefault(f => f.Id == folderId)
				?? throw new InvalidOperationException($"Folder {folderId} does not exist.");
			existing.Name = folder.Name;
			existing.Description = folder.Description;
			return new CorkboardFolderDto { Id = existing.Id, Name = existing.Name, Description = existing.Description };
		}
	}

	public async Task DeleteFolderAsync(int folderId)
	{
		await Latency();
		lock (_gate)
		{
			// A folder id that does not exist removes nothing, and no card is touched.
			_folders.RemoveAll(f => f.Id == folderId);
			// Detach cards rather than deleting them, so nothing is lost silently.
			foreach (var card in _cards.Where(c => c.FolderId == folderId))
			{
				// Folder 0 means the card is not in a folder.
				card.FolderId = 0;
			}
		}
	}

	private void SeedDemo()
	{
		CorkboardCardDto At(CorkboardCardDto card, int x, int y, int z)
		{
			// Add sets a default z-order and create time first. The explicit position and z-order
			// overwrite that z-order afterwards.
			Add(card);
			card.X = x;
			card.Y = y;
			card.ZOrder = z;
			return card;
		}

		// The demo board: sample users, folders, cards, notes and one string.
		_users.Clear();
		_users.AddRange(
		[
			new CorkboardUserDto { EntityId = 9101, Name = "Dana Ortiz" },
			new CorkboardUserDto { EntityId = 9102, Name = "Marcus Lee" },
			new CorkboardUserDto { EntityId = 9103, Name = "Priya Shah" },
		]);
		_folders.Add(new CorkboardFolderDto { Id = 1, Name = "Follow-ups" });
		_folders.Add(new CorkboardFolderDto { Id = 2, Name = "Ideas" });

		var customer = DemoCustomers[DemoCustomerId];
		var today = DateTime.Today;
		var now = DateTime.Now;

		At(new CorkboardCardDto
		{
			Title = "Welcome to your Corkboard! Click me.",
			Text =
				"[ ] Check this box\n" +
				"[ ] Size me to fit content\n" +
				"[x] Open this card\n" +
				"[ ] Drag me somewhere\n" +
				"[ ] Tie me to another card with red string\n" +
				"[ ] Snooze me till tomorrow",
			Irl = Plain,
			Color = "#FFF3A3",
			Width = 230,
			Height = 190,
		}, 1348, 215, 56);

		At(new CorkboardCardDto
		{
			Title = "New here? Read the Corkboard guide",
			Text = "Everything the board can do, in one short article.",
			Irl = "Galtaro:Reminder:Open:0:kb=using-your-corkboard",
			KbArticleKey = "using-your-corkboard",
			Color = "#FFF3A3",
		}, 34, 308, 46);

		// A photo card showing a packaged picture.
		var mug = At(new CorkboardCardDto
		{
			Title = "Sam's mug shot!",
			Irl = "Galtaro:Reminder:Open:0:photo=1",
			Kind = CorkboardCardKindEnum.Photo,
		}, 281, 48, 38);
		DemoPhotos[mug.Id] = MugAsset;

		At(new CorkboardCardDto
		{
			Title = "Pin a customer from their record",
			Text = $"Open {customer.Name} with the button up top, then press the tack to pin the customer or one of its orders.",
			Irl = $"Galtaro:Entity:Open:{customer.EntityId}",
			Kind = CorkboardCardKindEnum.Attached,
			EntityId = customer.EntityId,
			RecordCaption = customer.Name,
			Color = "#C9F2C7",
		}, 1230, 600, 52);

		var renewal = At(new CorkboardCardDto
		{
			Title = "Call back about renewal",
			Text = $"{customer.Name} asked about renewing before the end of the month.",
			Irl = $"Galtaro:Entity:Open:{customer.EntityId}",
			Kind = CorkboardCardKindEnum.Attached,
			EntityId = customer.EntityId,
			RecordCaption = customer.Name,
			// Overdue, so the overdue highlight renders from the first load.
			DueDate = today.AddDays(-1),
		}, 0, 514, 35);

		var text = At(new CorkboardCardDto
		{
			Title = $"Text from {customer.Name}",
			Text = "“Can someone call me about the renewal? Mornings are best.”",
			// The conversation's own thread in the customer's record.
			Irl = $"Galtaro:Entity:Open:{customer.EntityId}:conversation=88",
			Kind = CorkboardCardKindEnum.Conversation,
			EntityId = customer.EntityId,
			ConversationId = 88,
			RecordCaption = customer.Name,
			AuthorKind = CorkboardAuthorKindEnum.Contact,
			AuthorName = "Dana Ortiz",
			IsNew = true,
		}, 364, 487, 49);

		At(new CorkboardCardDto
		{
			Title = "Order #2042: confirm delivery",
			Text = "Confirm the delivery window with the customer.",
			Irl = "Galtaro:Order:Open:2042",
			Kind = CorkboardCardKindEnum.Order,
			EntityId = customer.EntityId,
			OrderId = 2042,
			RecordCaption = "Order #2042",
			DueDate = today.AddDays(2),
		}, 480, 274, 37);

		At(new CorkboardCardDto
		{
			Title = $"Install checklist: {customer.Name}",
			Text = "[ ] Load the truck\n" +
				"[ ] Call 30 min ahead\n" +
				"[ ] Mark the utilities\n" +
				"[ ] Walk the line with the customer\n" +
				"[ ] Photos when done",
			Irl = "Galtaro:Event:Open:7001",
			Kind = CorkboardCardKindEnum.Event,
			EntityId = customer.EntityId,
			EventId = 7001,
			RecordCaption = $"Install, {today.AddDays(3):ddd} 9:00 AM",
			DueDate = today.AddDays(3),
		}, 645, 440, 54);

		// A card shared with Dana.
		var springPlan = At(new CorkboardCardDto
		{
			Title = "Spring plan: what Dana thinks",
			Text = "Shared between you and Dana. Add your notes in the log below.",
			Irl = Plain,
			Color = "#BFE0F8",
			IsShared = true,
		}, 510, 27, 53);
		// Shared only with the first demo user, 9101.
		_shares[springPlan.Id] = [9101];

		// A stack: the first card is the one the others pile on.
		CorkboardCardDto? stackBack = null;
		(string title, int z)[] ideas = [("Q1 idea: referral postcards", 30), ("Q1 idea: spring tune-up special", 31), ("Q1 idea: review requests by text", 55)];
		foreach (var (title, z) in ideas)
		{
			var idea = At(new CorkboardCardDto
			{
				Title = title,
				Text = "Ideas for the first quarter.",
				Irl = Plain,
			}, 968, 502, z);
			// The first card in the list is the back of the pile, and the later ones point to it
			// through StackId.
			if (stackBack is null)
			{
				stackBack = idea;
			}
			else
			{
				idea.StackId = stackBack.Id;
			}
		}

		// News, so the built-in feed colour renders on this board.
		At(new CorkboardCardDto
		{
			Title = "New blog: Xander organizes your day",
			Text = "Check out the new blog about using Xander to organize your day!",
			// The shell's News and Updates category.
			Irl = "Galtaro:Reminder:Open:0:system=1",
			Kind = CorkboardCardKindEnum.News,
			AuthorKind = CorkboardAuthorKindEnum.System,
			AuthorName = "Galtaro",
			IsOwner = false,
			Url = "https://www.vendor.example/blog",
		}, 967, 36, 47);

		// Where the joke card sits on the demo board.
		_jokeX = 986;
		_jokeY = 308;
		_jokeZ = 51;

		// Two support tickets pinned as cards.
		(int id, string title, string company, string status, string ago)[] demoTickets =
		[
			(9001, "Packing slips print blank", "Brookside Fence Co.", "Open", "yesterday"),
			(9002, "How do I add a second technician?", "Harbor Dog Training", "Waiting on you", "this morning"),
		];
		for (var n = 0; n < demoTickets.Length; n++)
		{
			var ticket = demoTickets[n];
			At(new CorkboardCardDto
			{
				Title = ticket.title,
				Text = $"Ticket #{ticket.id} ({ticket.company}): {ticket.status}, last activity {ticket.ago}",
				Irl = $"{Plain}:supportTicket={ticket.id}",
				Color = EntityOrange,
			}, 30 + (370 * n), 1140, 10);
		}

		// So the Snoozed list is not empty on a fresh open. It wakes two minutes in, so watching the board (or
		// reopening it, which refetches) shows it come back.
		At(new CorkboardCardDto
		{
			Title = "Surprise! I was snoozed.",
			Text = "Snoozed for two minutes when the demo opened. Find me under Snoozed, or wait.",
			Irl = Plain,
			SnoozeUntil = now.AddMinutes(2),
		}, 770, 1140, 10);
		// One resolved card, faded and struck through, like the done basket in Outlook Tasks.
		At(new CorkboardCardDto
		{
			Title = "Shipped the Corkboard!",
			Text = "18 tickets. One board.",
			Irl = Plain,
			DoneTime = now.AddDays(-1),
		}, 1140, 1140, 10);

		// NoteCount is set by hand below so it matches the length of each seeded thread.
		_notes[renewal.Id] =
		[
			new CorkboardNoteDto { Id = _nextNoteId++, Text = "Left a voicemail this morning.", AuthorName = "Dana Ortiz", CreateTime = now.AddHours(-5) },
			new CorkboardNoteDto { Id = _nextNoteId++, Text = "They called back: wants the 3-year plan quoted.", AuthorName = "Dana Ortiz", CreateTime = now.AddHours(-2) },
		];
		renewal.NoteCount = 2;

		_notes[springPlan.Id] =
		[
			new CorkboardNoteDto { Id = _nextNoteId++, Text = "Pinned a few cards so you can see everything it does.", AuthorName = "Dana Ortiz", CreateTime = now.AddDays(-1) },
			new CorkboardNoteDto { Id = _nextNoteId++, Text = "Try dragging, piles, red string and snooze.", AuthorName = "Dana Ortiz", CreateTime = now.AddHours(-20) },
			new CorkboardNoteDto { Id = _nextNoteId++, Text = "Reply here when you've had a look!", AuthorName = "Dana Ortiz", CreateTime = now.AddHours(-3) },
		];
		springPlan.NoteCount = 3;

		// The first string: the renewal card to the customer's text, to show that one can be made.
		_links.Add(new CorkboardLinkDto
		{
			Id = _nextLinkId++,
			FromCardId = renewal.Id,
			ToCardId = text.Id,
			Label = "same customer",
		});
	}

	/// <summary>
	/// Fills in the record a card's link points at, so a card made in the mock gets the kind and caption of the
	/// demo record it names.
	/// </summary>
	private static void ResolveLink(CorkboardCardDto card)
	{
		// Split into at most five parts, so a query that contains colons stays whole in the fifth
		// part.
		var parts = (card.Irl ?? string.Empty).Split(':', 5);
		// Links with no positive numeric id in the fourth part leave the card as it is.
		if (parts.Length < 4 || !int.TryParse(parts[3], out var id) || id <= 0)
		{
			return;
		}

		var query = parts.Length == 5 ? parts[4] : string.Empty;
		// Any other area, such as Reminder, leaves the card unchanged.
		switch (parts[1])
		{
			case "Entity":
				// An entity id the demo does not know leaves the card unchanged.
				if (DemoCustomers.TryGetValue(id, out var customer))
				{
					card.EntityId = id;
					card.RecordCaption = customer.Name;
					card.Kind = query.Contains("conversation=", StringComparison.OrdinalIgnoreCase)
						? CorkboardCardKindEnum.Conversation
						: CorkboardCardKindEnum.Attached;
				}

				break;
			case "Order":
				// Find whichever demo company holds this order.
				var owner = DemoCustomers.Values.FirstOrDefault(c => c.Orders.Any(o => o.OrderId == id));
				card.Kind = CorkboardCardKindEnum.Order;
				card.OrderId = id;
				card.EntityId = owner?.EntityId;
				card.RecordCaption = $"Order #{id}";
				break;
			case "Event":
				card.Kind = CorkboardCardKindEnum.Event;
				card.EventId = id;
				card.RecordCaption = $"Appointment #{id}";
				break;
		}
	}
}
