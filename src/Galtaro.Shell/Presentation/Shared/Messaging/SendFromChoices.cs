using Galtaro.Data.Dto.Messaging;

namespace Galtaro.Shell.Presentation.Shared.Messaging;

// One send-from address in a dropdown, with the label as it appears there.
public sealed record EmailFromChoice(EmailSenderOptionDto Option, string Label)
{
    public EmailFromEnum From => Option.From;
}

// What the tenant can send from, per message type, and what to pick by default.
public static class SendFromChoices
{
    const string PreferenceLocation = "SendMessage";

    public const string SmsLinePreference = "Channel";

    const string EmailFromPreference = "EmailFrom";

    // 'Mine' is the signed-in user's own mailbox - a personal send, never a
    // marketing one.
    public static List<EmailFromChoice> For(EmailSenderOptionsDto? options, MessageTypeFlags type)
    {
        var choices = new List<EmailFromChoice>();
        if (options is null)
            return choices;

        var marketing = type == MessageTypeFlags.Marketing;
        var tenant = marketing ? options.Marketing : options.Transactional;

        if (tenant is not null)
        {
            // A blank name, or one that only repeats the address, shows the bare address instead
            // of "x@y (x@y)".
            var label = string.IsNullOrWhiteSpace(tenant.Name) || tenant.Name == tenant.Address
                ? tenant.Address
                : $"{tenant.Name} ({tenant.Address})";

            choices.Add(new EmailFromChoice(tenant, label));
        }

        // Marketing mail never offers the personal mailbox; only transactional sends add it, after
        // the tenant sender.
        if (!marketing && options.Mine is { } mine)
        {
            choices.Add(new EmailFromChoice(mine, $"My mailbox ({mine.Address})"));
        }

        return choices;
    }

    // The choice to open with: the open window's own value wins (reopening
    // the dialog must not reset what was picked), then what was picked last
    // time, then the first available.
    public static EmailFromChoice? Pick(IReadOnlyList<EmailFromChoice> choices, EmailFromEnum? current)
    {
        // A current value absent from this type's list falls through, so switching to marketing
        // drops a picked "Mine".
        if (current is { } wanted &&
            choices.FirstOrDefault(x => x.From == wanted) is { } exact)
        {
            return exact;
        }

        // A stored name that no longer parses, or names a sender not offered now, is ignored
        // rather than failing.
        if (Preferences()?.TryGetMapValueSync(PreferenceLocation, EmailFromPreference, out var raw) == true &&
            Enum.TryParse<EmailFromEnum>(raw, out var remembered) &&
            choices.FirstOrDefault(x => x.From == remembered) is { } kept)
        {
            return kept;
        }

        return choices.FirstOrDefault();
    }

    public static string NoSenderReason(EmailSenderOptionsDto? options, MessageTypeFlags type)
    {
        if (options is null)
            return "The email senders couldn't be loaded.";

        // Only marketing gets the short message; every other type is treated as automated mail,
        // where a personal mailbox would also have served.
        return type == MessageTypeFlags.Marketing
            ? "No marketing sender is set up for this tenant."
            : "No email channel is set up for automated mail, and you have no mailbox of your own. Add one under Maintenance > Messaging > Channels.";
    }

    public static int? RememberedSmsLine()
    {
        return Preferences()?.TryGetMapValueSync(PreferenceLocation, SmsLinePreference, out var raw) == true &&
               int.TryParse(raw, out var id)
            ? id
            : null;
    }

    public static void RememberSmsLine(int channelId)
    {
        // Fire-and-forget: the write is not awaited, and with no preference service nothing is
        // remembered.
        Preferences()?.SetMapValueAsync(PreferenceLocation, SmsLinePreference, channelId.ToString());
    }

    public static void RememberEmailFrom(EmailFromEnum from)
    {
        Preferences()?.SetMapValueAsync(PreferenceLocation, EmailFromPreference, from.ToString());
    }

    // Resolved lazily, so previewing the dialog in isolation still draws.
    static Services.LocalStorage.IUiPreferenceService? Preferences()
    {
        // Any failure to resolve the service counts as "no preferences", so every caller must
        // tolerate null.
        try
        {
            return Services.ServiceLocator.GetService<Services.LocalStorage.IUiPreferenceService>();
        }
        catch
        {
            return null;
        }
    }
}
