namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// How a customer candidate was matched.
/// </summary>
public enum QboCustomerMatchRank
{
    ExactName,
    PartialName,
    ExactContact,
    ContactMatch,
}
