/*
 * Describes a named filter whose type, tag and group lists hold ids, each flagged as included or
 * negated.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.Entities
{
    public record NegatableIdDto(int Id, bool IsNot);
    public record EntityFilterLiteDto(int Id, string Name, IReadOnlyList<NegatableIdDto> EntityTypes, IReadOnlyList<NegatableIdDto> EntityTags, IReadOnlyList<NegatableIdDto> EntityGroups);
}
