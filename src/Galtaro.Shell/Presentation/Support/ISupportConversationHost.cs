/*
 * Declares the operations a support conversation calls into: sending a reply, resetting the attach
 * target, attaching a file to the last sent message, listing topic areas, promoting a ticket, and
 * claiming, resolving or closing it.
 */
using System.Collections.Immutable;
using Galtaro.Data.Dto.Support;

namespace Galtaro.Shell.Presentation.Support;

/// <summary>
/// The callbacks SupportConversationView routes its controls through.
/// </summary>
public interface ISupportConversationHost
{
    ValueTask SendReply(int ticketId, string body);
    ValueTask ResetAttachTarget();
    ValueTask<int?> GetLastSentMessageIdAsync();
    /// <summary>
    /// Returns whether the attachment was added; the file bytes are passed whole as an array.
    /// </summary>
    ValueTask<bool> AttachToLastSent(string fileName, string contentType, byte[] content);

    Task<ImmutableList<SupportTargetCandidateDto>> GetTopicAreasAsync();

    ValueTask PromoteTicket(int ticketId, string subject, int? topicAreaGroupId);

    ValueTask Claim(int ticketId);

    ValueTask Resolve(int ticketId);

    ValueTask Close(int ticketId);
}
