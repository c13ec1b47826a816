/*
 * Where a document is attached and how its content is stored. Both enums start at 1, so zero
 * matches no member.
 */
namespace Galtaro.Data.Dto.Documents
{
    public enum DocumentParentType
    {
        Entity = 1,
        Order = 2,
        Event = 3,
        Pet = 4
    }

    public enum DocumentStorageType
    {
        Blob = 1,
        ExternalReference = 2
    }
}
