namespace Galtaro.Shell.Services.Notifications;

/// <summary>
/// The words the data set itself spells a customer's two parts with (an entity's company and its
/// person), for text a customer reads, rather than the labels the screens show.
/// </summary>
public static class DataSetTerms
{
    public const string CompanyWord = "company";

    public const string PersonWord = "person";
}
