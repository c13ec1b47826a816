/*
 * Sends one message to several recipients as plain text or HTML, with an optional sender name and
 * attachments.
 */
namespace Galtaro.Common.Email;

public interface ISmtpEmailService
{
    Task<bool> SendAsync(string[] recipients, string subject, string body, bool isHtml = false, string? fromName = null);
    /// <summary>
    /// Takes attachments, and here isHtml and fromName have no defaults, so every caller must pass
    /// them.
    /// </summary>
    Task<bool> SendAsync(string[] recipients, string subject, string body, bool isHtml, string? fromName, IReadOnlyList<EmailAttachment> attachments);
}
