/*
 * Sealed immutable record holding a created entity's id, file-as value and name.
 */
namespace Galtaro.Data.Dto.Entities
{
    public sealed record CreateEntityResponseDto
    {
        public int EntityId { get; init; }

        public string FileAs { get; init; } = string.Empty;

        public string Name { get; init; } = string.Empty;

    }

}
