/*
 * Byte-backed enums for support tickets: who sends, who is targeted, ticket status and activity
 * kind. Each starts at 1, so zero matches no member.
 */
namespace Galtaro.Data.Dto.Support;

public enum SupportSenderKindEnum : byte
{
    User = 1,

    Agent = 2,

    PowerUser = 3,

    System = 4,

    Admin = 5,
}

public enum SupportTargetKindEnum : byte
{
    Agent = 1,

    Group = 2,

    PowerUser = 3,
}

public enum SupportTicketStatusEnum : byte
{
    Open = 1,

    AwaitingAgent = 2,

    AwaitingUser = 3,

    Resolved = 4,

    Closed = 5,
}

// Kinds of per-ticket activity.
public enum SupportTicketActivityKind : byte
{
    Created = 1,

    NewMessage = 2,
}
