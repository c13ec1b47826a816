using System.Text.Json.Serialization;

namespace Galtaro.Data.Dto.Products
{
    public class ProductViewHistoryDto
    {
        public int Id { get; set; }
        public int ProductId { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Sku { get; set; } = string.Empty;
        public DateTime ViewTime { get; set; }

        // SKU is the tell — a same-named lookalike is only distinguishable by SKU,
        // so it heads the line on "Recently Viewed" exactly as it does on every
        // product result card; a blank SKU falls back to the name.
        [JsonIgnore]
        public string Title => !string.IsNullOrWhiteSpace(Sku) ? Sku! : Name;

        /// <summary>
        /// For example SKU "EX-15" with Name "Widget" gives "Widget  ·  " plus the time. With a
        /// blank SKU, or one equal to the name, only the time shows, because the title already
        /// holds the name.
        /// </summary>
        [JsonIgnore]
        public string SubTitle =>
            !string.IsNullOrWhiteSpace(Sku) && Sku != Name
                ? $"{Name}  ·  {ViewTime:g}"
                : ViewTime.ToString("g");
    }
}
