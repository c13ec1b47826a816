using System.Collections.Generic;

namespace Galtaro.Data.Dto.ESignature;

/// <summary>
/// The send modal's recipient prefill, built from the already-resolved
/// e-signature capability and a template's stored provider data: nothing here
/// is a parameter from the client.
/// </summary>
public class ESignRecipientOptionsDto
{
    /// <summary>
    /// The template's default recipient name.
    /// </summary>
    public string DefaultName { get; set; } = string.Empty;

    /// <summary>
    /// Teammates' email addresses, in the provider list's order, case-
    /// insensitively deduplicated; empty when the provider returned none.
    /// </summary>
    public List<string> Emails { get; set; } = new();
}
