namespace Galtaro.Data.Dto.Querying
{
    /// <summary>
    /// A queryable entity exposed to the analytics designer - a base table or a view.
    /// The admin designer picks a source entity from this list.
    /// </summary>
    public sealed record ModelEntityInfo
    {
        /// <summary>The table / view name.</summary>
        public string Name { get; init; } = string.Empty;

        /// <summary>A human label shown in the designer's source picker.</summary>
        public string Label { get; init; } = string.Empty;

        /// <summary>The underlying table name.</summary>
        public string TableName { get; init; }
    }
}
