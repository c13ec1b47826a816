/*
 * SMTP host, port, credentials and sender address for SmtpEmailService, which refuses to send
 * while Username or Password is blank.
 */
namespace Galtaro.Common.Email;

public class SmtpSettings
{
    public const string SectionName = "Smtp";

    public string Host { get; set; } = "smtp.gmail.com";
    public int Port { get; set; } = 587;
    public string Username { get; set; } = string.Empty;
    public string Password { get; set; } = string.Empty;
    /// <summary>
    /// When blank or whitespace, SmtpEmailService sends from Username instead.
    /// </summary>
    public string FromAddress { get; set; } = string.Empty;
}
