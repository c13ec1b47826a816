namespace Galtaro.Shell.Presentation.Reports;

/// <summary>
/// The recipient line an address is sent on.
/// </summary>
public enum RecipientField
{
    /// <summary>
    /// To, Cc and Bcc lines of the outgoing report email.
    /// </summary>
    To,
    Cc,
    Bcc
}
