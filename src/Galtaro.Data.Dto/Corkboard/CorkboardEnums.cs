namespace Galtaro.Data.Dto.Corkboard
{
    public enum CorkboardCardKindEnum : byte
    {
        /// <summary>
        /// Note is 0, so a default card is a note.
        /// </summary>
        Note = 0,
        Entity = 1,
        Order = 2,
        Event = 3,
        Message = 4,
        System = 5,
        Joke = 6,
        Photo = 7,
        PetOfTheDay = 8,
        Text = 9,
        Stickie = 10,
        Attached = 11,
        Conversation = 12,
        News = 13,
        PhotoStack = 14,
        Lined = 15,
        Opportunity = 16,
        Person = 17,
        Company = 18,
        Chat = 19,
        SupportTicket = 20
    }

    public enum CorkboardAuthorKindEnum : byte
    {
        Me = 0,
        OtherUser = 1,
        Pipeline = 2,
        Galtaro = 3,
        System = 4,
        Contact = 5,
        CrmRule = 6,
        Owner = 7,
        Assistant = 8,
        Reactor = 9
    }

    /// <summary>
    /// The Joke of the Day isn't a stored row: it's a virtual once-a-day card the Corkboard service
    /// synthesises (one per card pull, so each consumer gets their own joke) and returns alongside the
    /// stored cards. Its id is a fixed sentinel that never collides with a real
    /// Pipelines_Corkboards.Id (which is positive).
    /// </summary>
    public static class CorkboardJoke
    {
        /// <summary>
        /// Negative so it can never equal a stored card id, which is positive; keep it distinct
        /// from the pet card's -1452.
        /// </summary>
        public const int CardId = -1446;
    }

    /// <summary>
    /// The daily pet photo is a virtual corkboard card the Corkboard service synthesises (one per card
    /// pull) with a client-only data-URI photo. Its fixed sentinel id never collides with a real
    /// Pipelines_Corkboards.Id (which is positive).
    /// </summary>
    public static class CorkboardPetOfTheDayCard
    {
        /// <summary>
        /// Also negative, and must stay different from CorkboardJoke.CardId.
        /// </summary>
        public const int CardId = -1452;
    }
}
