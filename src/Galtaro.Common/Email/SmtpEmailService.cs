using System.Net;
using System.Net.Mail;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace Galtaro.Common.Email;

public class SmtpEmailService : ISmtpEmailService
{
    private readonly ILogger<SmtpEmailService> _logger;
    private readonly SmtpSettings _settings;

    public SmtpEmailService(IOptions<SmtpSettings> options, ILogger<SmtpEmailService> logger)
    {
        _logger = logger;
        _settings = options.Value;
    }

    public Task<bool> SendAsync(string[] recipients, string subject, string body, bool isHtml = false, string? fromName = null)
        => SendAsync(recipients, subject, body, isHtml, fromName, Array.Empty<EmailAttachment>());

    public async Task<bool> SendAsync(string[] recipients, string subject, string body, bool isHtml, string? fromName, IReadOnlyList<EmailAttachment> attachments)
    {
        // Missing credentials end in false rather than an exception, the same result callers get
        // for a failed send.
        if (string.IsNullOrWhiteSpace(_settings.Username) || string.IsNullOrWhiteSpace(_settings.Password))
        {
            _logger.LogError("SMTP credentials not configured (Smtp:Username/Password). Add these to User Secrets or appsettings.");
            return false;
        }

        // Defense in depth: the outbound recipient guard refuses before the SmtpClient
        // is ever constructed; log subject + refusal reason only.
        var blocked = OutboundSendGuard.Refusal(recipients);
        if (blocked != null)
        {
            _logger.LogWarning("Email '{Subject}' {Blocked}", subject, blocked);
            return false;
        }

        // Gmail only honors From = the authenticated account, so we never impersonate
        // another domain. The sender-specific signature is conveyed by fromName, which
        // becomes the display name.
        var effectiveFrom = string.IsNullOrWhiteSpace(_settings.FromAddress)
            ? _settings.Username
            : _settings.FromAddress;

        try
        {
            // Disposing the message also disposes its attachments and their MemoryStreams.
            using var message = new MailMessage
            {
                From = new MailAddress(effectiveFrom, fromName ?? "Galtaro CRM"),
                Subject = subject,
                Body = body,
                IsBodyHtml = isHtml
            };

            // A malformed address throws here and is caught below, so one bad recipient fails the
            // whole send.
            foreach (var recipient in recipients)
                message.To.Add(new MailAddress(recipient));

            // Every caller builds its own byte[] and hands it over whole — the
            // mail has to exist in memory anyway.
            foreach (var attachment in attachments)
                message.Attachments.Add(new System.Net.Mail.Attachment(
                    new MemoryStream(attachment.Content), attachment.FileName, attachment.ContentType));

            // EnableSsl makes SmtpClient upgrade via STARTTLS, which matches the default port 587;
            // it does not speak implicit TLS.
            using var client = new SmtpClient
            {
                Host = _settings.Host,
                Port = _settings.Port,
                EnableSsl = true,
                Credentials = new NetworkCredential(_settings.Username, _settings.Password)
            };

            await client.SendMailAsync(message);
            return true;
        }
        catch (Exception ex)
        {
            // Every failure after the guard, address parsing included, is logged here and reported
            // as false instead of thrown.
            _logger.LogError(ex, "Failed to send email to {Recipients}: {Subject}", string.Join(", ", recipients), subject);
            return false;
        }
    }
}
