/*
 * Builds a MessageRecipientSet from a contact-record search or an appointment search. Each factory
 * turns the result's counters into readable notes and maps its rows to MessageSubject entries. The
 * result's recipient contacts pass through unchanged. Record sets use the entity id as both
 * context and entity id. Appointment sets pair the event id with the contact's entity id and add a
 * date, type and employee subtitle.
 */
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.MessageTemplates;

namespace Galtaro.Shell.Presentation.Shared.Messaging;

// One record that triggered a send: a contact, or an individual appointment.
// Several rows can share one - a household.
public sealed record MessageSubject(int ContextId, int EntityId, string Title, string? Subtitle = null);

// The resolved answer from an action: who to message and how many records
// the answer is.
public sealed class MessageRecipientSet
{
    /// <summary>
    /// Entity by default; FromEvents sets Event.
    /// </summary>
    public TemplateSendContexts Context { get; init; } = TemplateSendContexts.Entity;

    public required IReadOnlyList<MessageSubject> Subjects { get; init; }

    public required IReadOnlyList<SearchRecipientDto> Contacts { get; init; }

    public IReadOnlyList<string> Notes { get; init; } = System.Array.Empty<string>();

    public bool Truncated { get; init; }

    public string? Title { get; init; }

    /// <summary>
    /// Plural noun for the subjects: "records" unless FromEvents sets "appointments".
    /// </summary>
    public string SubjectNoun { get; init; } = "records";

    public static MessageRecipientSet FromEntities(SearchRecipientsResultDto result)
    {
        var notes = new List<string>();

        if (result.Truncated)
            notes.Add("Only the first 5,000 matching records were resolved. Narrow the search to reach the rest.");

        if (result.EntitiesWithoutContacts > 0)
            notes.Add($"{result.EntitiesWithoutContacts:N0} of the matched records have no contact details.");

        // Grouping by EntityId folds several contact rows of one record into one subject; three
        // rows with EntityId 7 give one subject (7, 7, title).
        var subjects = result.Recipients
            .GroupBy(r => r.EntityId)
            .Select(g =>
            {
                // The title comes from the group's first row; the other rows' FileAs values are
                // ignored.
                var record = g.First();
                return new MessageSubject(g.Key, g.Key, Name(record.FileAs));
            })
            .ToList();

        return new MessageRecipientSet
        {
            Context = TemplateSendContexts.Entity,
            Subjects = subjects,
            Contacts = result.Recipients,
            Notes = notes,
            Truncated = result.Truncated
        };
    }

    public static MessageRecipientSet FromEvents(EventRecipientsResultDto result, string? title = null)
    {
        var notes = new List<string>();

        if (result.Truncated)
            notes.Add("Only the first 5,000 appointments were resolved.");

        // Each counter adds a note only when it is above zero, so clean results carry no notes.
        if (result.CancelledEvents > 0)
            notes.Add($"{result.CancelledEvents:N0} cancelled appointments are left out.");

        if (result.EventsWithoutContact > 0)
            notes.Add($"{result.EventsWithoutContact:N0} appointments have no contact to message.");

        // An appointment nobody is named on cannot be messaged, so it stays out.
        var subjects = result.Subjects
            .Where(s => s.ContactEntityId > 0)
            .Select(s => new MessageSubject(s.EventId, s.ContactEntityId, Name(s.ContactFileAs), Describe(s)))
            .ToList();

        return new MessageRecipientSet
        {
            Context = TemplateSendContexts.Event,
            Subjects = subjects,
            Contacts = result.Recipients,
            Notes = notes,
            Truncated = result.Truncated,
            Title = title,
            SubjectNoun = "appointments"
        };
    }

    /// <summary>
    /// Null, empty or whitespace-only names show as "(no name)".
    /// </summary>
    static string Name(string? fileAs) => string.IsNullOrWhiteSpace(fileAs) ? "(no name)" : fileAs!;

    static string Describe(EventRecipientSubjectDto s)
    {
        // The start date always leads, e.g. "Tue 3/4 2:05 PM" in an English culture, since
        // formatting follows the current culture.
        var parts = new List<string>
        {
            s.StartDate.ToString("ddd M/d h:mm tt")
        };

        // A blank type or employee is dropped rather than leaving an empty piece between
        // separators.
        if (!string.IsNullOrWhiteSpace(s.EventTypeName)) parts.Add(s.EventTypeName!);
        if (!string.IsNullOrWhiteSpace(s.EmployeeName))  parts.Add(s.EmployeeName!);

        return string.Join(" · ", parts);
    }
}
