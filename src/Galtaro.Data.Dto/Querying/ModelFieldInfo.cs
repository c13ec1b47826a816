namespace Galtaro.Data.Dto.Querying
{
    /// <summary>
    /// A queryable field on a <see cref="ModelEntityInfo"/> - a real column or a computed /
    /// navigating member. Carries what the designer needs to list and pick it, and the engine needs
    /// to type and validate a definition's expressions against it.
    /// </summary>
    public sealed record ModelFieldInfo
    {
        /// <summary>The field's path name on the entity (a column, or a navigation walk path).</summary>
        public string Name { get; init; } = string.Empty;

        /// <summary>A human label shown in the designer's field picker.</summary>
        public string Label { get; init; } = string.Empty;

        /// <summary>The field's value type.</summary>
        public FieldDataType DataType { get; init; }

        /// <summary>Whether the value may be null.</summary>
        public bool Nullable { get; init; }

        /// <summary>Whether this field is a navigation (related entity) rather than a scalar column.</summary>
        public bool IsNavigation { get; init; }

        /// <summary>Whether a navigation is one-to-many (aggregate it dataset-wise) rather than many-to-one.</summary>
        public bool IsCollection { get; init; }

        /// <summary>For a navigation, the related entity's name (empty for a scalar);
        /// the designer walks a path via <see cref="QueryFieldLink"/> joins to reach it.</summary>
        public string TargetEntity { get; init; } = string.Empty;
    }
}
