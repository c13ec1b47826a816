using System;
using System.Collections.Generic;

namespace Galtaro.Data.Dto.Corkboard {
    /// <summary>
    /// The active user's own corkboard: their folders, cards and links. Owner editable.
    /// </summary>
    public class CorkboardDto {
        ///<summary>True when the board is shown read-only.</summary>
        public bool IsReadOnly { get; set; }
        ///<summary>The board owner's full name, shown in the board header. Empty for a user's own board.</summary>
        public string OwnerName { get; set; }
        /// <summary>
        /// Each list starts empty, so a board with nothing on it can be enumerated without a null
        /// check unless a caller assigns null.
        /// </summary>
        public List<CorkboardFolderDto> Folders { get; set; } = new List<CorkboardFolderDto>();
        public List<CorkboardCardDto> Cards { get; set; } = new List<CorkboardCardDto>();
        /// <summary>
        /// Each link joins two cards by their Id, so a link only makes sense for cards in Cards.
        /// </summary>
        public List<CorkboardLinkDto> Links { get; set; } = new List<CorkboardLinkDto>();
        ///<summary>The user's "Hear a joke" preference.</summary>
        public bool ShowJokes { get; set; } = true;
        ///<summary>The user's "Show me pets" preference.</summary>
        public bool ShowPetOfTheDay { get; set; } = true;
        /// <summary>True when a pet-of-the-day image is available, so its menu entry can be shown.</summary>
        public bool PetOfTheDayAvailable { get; set; }
        /// <summary>True when there are jokes available, so the Jokes menu entry can be shown.</summary>
        public bool JokesAvailable { get; set; }
    }

    /// <summary>
    /// One card (Post-it). Cards are a discriminated amalgam: a card is one of several
    /// <see cref="CorkboardCardKindEnum"/> variants. <see cref="Irl"/> is the stored,
    /// polymorphic subtype for custom/person/separator/document cards, serialised once on
    /// save and read verbatim. For the typed variants (Task/Order/Quote/Bumper) the typed
    /// <see cref="EntityId"/> is the source of truth instead.
    /// </summary>
    public class CorkboardCardDto {
        public int Id { get; set; }
        public string Text { get; set; }
        /// <summary>The card face colour.</summary>
        public string Color { get; set; }
        ///<summary>The card discriminator — which of the amalgam variants this card is.</summary>
        public CorkboardCardKindEnum Kind { get; set; }
        ///<summary>Typed CRM task/order/quote id, where applicable.</summary>
        public int? EntityId { get; set; }
        ///<summary>Order id for a typed Order card.</summary>
        public int? OrderId { get; set; }
        ///<summary>Bumper appointment id for a typed Bumper card.</summary>
        public int? EventId { get; set; }
        ///<summary>Communication conversation id for Email/Sms cards.</summary>
        public int? ConversationId { get; set; }
        ///<summary>Knowledge Base article id (DocToHelpFiles.Id as string) for a
        /// CorkboardCardKindEnum.Article card. Null for any other kind.</summary>
        public string KbArticleKey { get; set; }
        ///<summary>The record's reference (Task.RecordCaption / order ref / quote number /
        /// event.RecordCaption) shown as a Post-it's caption, blown up at the left. The single
        /// constant on every linked card, distinct from the editable <see cref="Title"/>: Text
        /// and Title are free text, RecordCaption is the link to the CRM record. Null for
        /// custom/person/email/sms cards, which have no record.</summary>
        public string RecordCaption { get; set; }
        /// <summary>
        /// Starts empty rather than null, unlike Text, so a new card always has a title string
        /// until something assigns null.
        /// </summary>
        public string Title { get; set; } = string.Empty;
        ///<summary>Serialised polymorphic subtype for custom/person/separator/document cards.
        /// Empty for the typed variants, whose identity is EntityId.</summary>
        public string Irl { get; set; } = string.Empty;
        /// <summary>When this card was captured onto the board (snapshot card data or the
        /// creation date of a Document card).</summary>
        public DateTime CreateTime { get; set; }
        /// <summary>For a Document card: the URL of the associated online resource.</summary>
        public string Url { get; set; }
        public int FolderId { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        ///<summary>Legacy z-order. Fanning order now comes from <see cref="StackId"/>.</summary>
        public int ZOrder { get; set; }
        ///<summary>The card's stack - the order it sits within its fanned stack (0 = topmost).</summary>
        public int StackId { get; set; }
        /// <summary>The owner has hidden this card until this time; null when not snoozed.</summary>
        public DateTime? SnoozeUntil { get; set; }
        /// <summary>The target date for a CorkboardCardKindEnum.Task card. Null for any other kind.</summary>
        public DateTime? DueDate { get; set; }
        /// <summary>When a CorkboardCardKindEnum.Task card was marked done. Null while open.</summary>
        public DateTime? DoneTime { get; set; }
        ///<summary>True when the active user owns the board this card is on.</summary>
        public bool IsOwner { get; set; }
        /// <summary>How this card came to be on its board (see CorkboardAuthorKindEnum).
        /// Used only to explain provenance, never to drive behaviour. Joins work the
        /// same whoever added the card.</summary>
        public CorkboardAuthorKindEnum AuthorKind { get; set; }
        /// <summary>Who added the card: the user who added the CRM record for a linked
        /// card, or the person who shared a share-copy. Empty for custom cards and records
        /// added by the master account.</summary>
        public string AuthorName { get; set; }
        /// <summary>True when the user has never seen this card. Clears on first open
        /// and on marking the card done. For a missed event the card's own creation is the
        /// new moment, so it shows from creation, as a bumper the user missed has the same
        /// problem and shows from the card's date.</summary>
        public bool IsNew { get; set; }
        /// <summary>True when the card came by sharing rather than being added locally. Only a
        /// copy card made by sharing (or a copy card owned by the master account, which has no
        /// copies of its own) can be re-shared onward; a directly added card can only be
        /// dropped straight into somebody's corkboard.</summary>
        public bool IsShared { get; set; }
        /// <summary>Notes recorded on this card, read from the CorkboardCardNotes entity
        /// in the same query that was already fetching cards. Only the count is carried here,
        /// the panel fetches the actual notes.</summary>
        public int NoteCount { get; set; }
        /// <summary>Opportunity id for a CorkboardCardKindEnum.Opportunity card. Null for any
        /// other kind.</summary>
        public int? OpportunityId { get; set; }
        /// <summary>Pipeline stage the opportunity has reached. Null for non-opportunity cards.</summary>
        public int? StageId { get; set; }
        /// <summary>Display name of the stage for this opportunity card (may be null for unknown stages).</summary>
        public string StageName { get; set; }
        /// <summary>Days the opportunity has been in its current stage; null for non-opportunity cards.</summary>
        public int? DaysInStage { get; set; }
        /// <summary>
        /// A card with a done time sits on the Done tab.
        /// </summary>
        public bool IsDone => DoneTime.HasValue;
    }

    /// <summary>
    /// A card plus the records the user has left on it, for the card-detail panel.
    /// Read-only context around a card: everyone who has been shared in (each of whom
    /// left their own annotation, not a reply) and the user's own records
    /// on the card. Back comes from history's existing read-only drill: a dashboard,
    /// an order, a quote or a trade-in read screen.
    /// </summary>
    public class CorkboardCardDetailDto {
        /// <summary>
        /// Starts as a blank card rather than null, so a detail object is never missing its card
        /// unless it is replaced with null.
        /// </summary>
        public CorkboardCardDto Card { get; set; } = new CorkboardCardDto();
        /// <summary>
        /// The full list of notes for the panel; the card itself carries only NoteCount.
        /// </summary>
        public List<CorkboardNoteDto> Notes { get; set; } = new List<CorkboardNoteDto>();
        /// <summary>Everyone this card has been shared with, whether the card is still sitting
        /// in their corkboard or has already been tidied away. Read from
        /// DLR_INFO_DmiIssue, the copy tracking field, so the count and list never come
        /// from a join onto whatever the other person later did with their card.</summary>
        public List<CorkboardUserDto> SharedWith { get; set; } = new List<CorkboardUserDto>();
    }

    public class CorkboardSnoozeDto {
        /// <summary>
        /// Nullable to match CorkboardCardDto.SnoozeUntil, where null means the card is not
        /// snoozed.
        /// </summary>
        public DateTime? Until { get; set; }
    }

    /// <summary>Done state for a card.</summary>
    public class CorkboardDoneDto {
        /// <summary>
        /// Matches CorkboardCardDto.DoneTime, which is null while a card is open and set once it is
        /// marked done; marking done also clears IsNew.
        /// </summary>
        public bool Done { get; set; }
    }

    public class CorkboardSendDto {
        /// <summary>
        /// A single recipient, unlike CorkboardShareDto, which takes a list of them.
        /// </summary>
        public int ToEntityId { get; set; }
    }

    public class CorkboardShareDto {
        /// <summary>
        /// Starts empty rather than null; a List does not stop the same id appearing more than
        /// once.
        /// </summary>
        public List<int> EntityIds { get; set; } = new List<int>();
    }

    public class CorkboardNoteSaveDto {
        public string Text { get; set; } = string.Empty;
    }

    public class CorkboardUserDto {
        /// <summary>
        /// An int, so an unset recipient reads as 0 rather than null.
        /// </summary>
        public int EntityId { get; set; }
        public string Name { get; set; } = string.Empty;
    }

    public class CorkboardPinnedDto {
        public int BoardCount { get; set; }
        public List<int> MyCardIds { get; set; } = new List<int>();
    }

    public class CorkboardBadgeDto {
        /// <summary>
        /// One count covering both states, whereas CorkboardMorningSummaryDto keeps Overdue and
        /// DueToday apart.
        /// </summary>
        public int DueOrOverdue { get; set; }
        ///<summary>Corkboard cards added since the viewing user last opened their board,
        /// indicating how many have been added and/or rearranged and of those not yet viewed.</summary>
        public int NewCards { get; set; }
    }

    /// <summary>
    /// A live corkboard refresh: the published message when something on a participating
    /// board changed, or one carrying no Reason at all for the password-screen peek, where
    /// the long-poll still needs to resolve but nothing is safe to show.
    /// </summary>
    public class CorkboardChangedDto {
        /// <summary>One of the CorkboardChangeReasonEnum keys ("task_due", "card_shared",
        /// and so on), not text in a particular language: the client maps it to its own
        /// phrasing. Empty on the peek-only response.</summary>
        public string Reason { get; set; } = string.Empty;
        /// <summary>The specific card the change is about, where one exists; null otherwise.</summary>
        public int? CardId { get; set; }
        /// <summary>The other user's name for share-shaped reasons, so the client can phrase
        /// "Fred shared a card with you" without carrying text across the wire.</summary>
        public string FromName { get; set; }
        /// <summary>The card's title for the notifications the server reports itself, which
        /// identify a card that isn't necessarily on the board this message is about.</summary>
        public string Title { get; set; }
        /// <summary>A CRM entity id for the notifications the server reports itself, where the
        /// Reason's phrasing mentions a record (an order, a customer, a history entry).</summary>
        public int? EntityId { get; set; }
    }

    public class CorkboardPreferencesDto {
        /// <summary>
        /// Nullable, unlike the matching bools on CorkboardDto, which default to true, so an unset
        /// preference can be told apart from an explicit false.
        /// </summary>
        public bool? ShowJokes { get; set; }
        public bool? ShowPetOfTheDay { get; set; }
    }

    public class CorkboardLinkDto {
        public int Id { get; set; }
        public int FromCardId { get; set; }
        public int ToCardId { get; set; }
        /// <summary>
        /// No default, so it may be null, unlike a card's Title.
        /// </summary>
        public string Label { get; set; }
    }

    public class CorkboardSettingDto {
        public bool? ShowJokes { get; set; }
    }

    /// <summary>
    /// Asks for a string from one card's pin to the other card's.
    /// </summary>
    public class CorkboardStringRequestDto {
        public int OtherCardId { get; set; }
    }

    public class CorkboardLinkSaveDto {
        /// <summary>
        /// Carries no Id, so on its own it cannot point at an existing link, only describe the two
        /// ends and the label.
        /// </summary>
        public int FromCardId { get; set; }
        public int ToCardId { get; set; }
        public string Label { get; set; }
    }

    /// <summary>
    /// The personal Morning summary digest: how many cards are overdue, due today,
    /// who they're from, the new cards recently added, and the user's cards with recent
    /// activity. The dashboard banner headline is driven by the numeric counts, so it reads
    /// in the viewer's culture.
    /// </summary>
    public class CorkboardMorningSummaryDto {
        /// <summary>The morning this digest covers.</summary>
        public DateTime Date { get; set; }
        /// <summary>
        /// Counted separately from DueToday, whereas CorkboardBadgeDto.DueOrOverdue adds the two
        /// into one number.
        /// </summary>
        public int Overdue { get; set; }
        public int DueToday { get; set; }
        /// <summary>How many new cards have been added to the user's corkboard since last login
        /// (the CorkboardBadgeDto.NewCards count). The banner headline reads these four
        /// counts in the viewer's culture.</summary>
        public int NewCards { get; set; }
        /// <summary>
        /// One entry per sender, each a name with how many cards came from that person.
        /// </summary>
        public List<CorkboardMorningSenderDto> Senders { get; set; } = new List<CorkboardMorningSenderDto>();
        /// <summary>The banner headline text.</summary>
        public string Headline { get; set; } = string.Empty;
        /// <summary>The most time-bound cards (overdue, else due today, else nearest upcoming).</summary>
        public List<CorkboardMorningCardDto> TopCards { get; set; } = new List<CorkboardMorningCardDto>();
    }

    public class CorkboardMorningSenderDto {
        /// <summary>
        /// A count of cards, paired with the sender's Name below.
        /// </summary>
        public int Count {get; set;}
        public string Name { get; set; } = string.Empty;
    }

    /// <summary>
    /// One "HOT, here's what's on your board today" line: a card's title plus a short
    /// why ("Overdue", "Due today", the due date). Null Why when a due date gave nothing
    /// specific ("Recently added" is supplied by the client, not here).
    /// </summary>
    public class CorkboardMorningCardDto {
        public int Id { get; set; }
        /// <summary>
        /// Starts empty rather than null; the RecordCaption below has no default and may be null.
        /// </summary>
        public string Title { get; set; } = string.Empty;
        /// <summary>The record's titular reference (Task.RecordCaption / order ref / quote
        /// number / event.RecordCaption): the to-do's actual title, shown signed-post-it-style.
        /// The same constant as CorkboardCardDto.RecordCaption. Null for custom/person/email/sms.</summary>
        public string RecordCaption { get; set; }
        public string Why { get; set; } = string.Empty;
    }

    /// <summary>The user's showMorningSummary preference. Defaults on.</summary>
    public class CorkboardMorningSummaryPreferenceDto {
        public bool Show { get; set; } = true;
    }
}
