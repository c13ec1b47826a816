/*
 * Plain classes mirror Google Places response JSON: autocomplete predictions with matched-text
 * ranges and terms, and place details with address parts, geometry and metadata. The lowercase
 * snake_case property names match the JSON keys as written. Every array and nested object defaults
 * to empty or to a new instance, so an absent field yields an empty value rather than null.
 */
namespace Galtaro.Data.Dto.Geography;

public class PlacePerdictionsResult
{
    public Prediction[] predictions { get; set; } = [];
    public string status { get; set; } = string.Empty;
}

public class Prediction
{
    public string description { get; set; } = string.Empty;
    /// <summary>
    /// Each entry marks a span of the text by offset and length: offset 3 with length 5 covers five
    /// characters starting at position 3.
    /// </summary>
    public Matched_Substrings[] matched_substrings { get; set; } = [];
    public string place_id { get; set; } = string.Empty;
    public string reference { get; set; } = string.Empty;
    public Structured_Formatting structured_formatting { get; set; } = new();
    public Term[] terms { get; set; } = [];
    public string[] types { get; set; } = [];
}

public class Structured_Formatting
{
    public string main_text { get; set; } = string.Empty;
    public Main_Text_Matched_Substrings[] main_text_matched_substrings { get; set; } = [];
    public string secondary_text { get; set; } = string.Empty;
}

public class Main_Text_Matched_Substrings
{
    public int length { get; set; }
    public int offset { get; set; }
}

public class Matched_Substrings
{
    public int length { get; set; }
    public int offset { get; set; }
}

public class Term
{
    public int offset { get; set; }
    public string value { get; set; } = string.Empty;
}

public class PlaceResult
{
    /// <summary>
    /// Typed as object[] so attribution elements of any shape can be held without a fixed type.
    /// </summary>
    public object[] html_attributions { get; set; } = [];
    public Result result { get; set; } = new();
    public string status { get; set; } = string.Empty;
}

public class Result
{
    public int utc_offset { get; set; }
    public Address_Components[] address_components { get; set; } = [];
    public string adr_address { get; set; } = string.Empty;
    public string formatted_address { get; set; } = string.Empty;
    public Geometry geometry { get; set; } = new();
    public string icon { get; set; } = string.Empty;
    public string icon_background_color { get; set; } = string.Empty;
    public string icon_mask_base_uri { get; set; } = string.Empty;
    public string name { get; set; } = string.Empty;
    public string place_id { get; set; } = string.Empty;
    public string reference { get; set; } = string.Empty;
    public string[] types { get; set; } = [];
    public string url { get; set; } = string.Empty;
    public string vicinity { get; set; } = string.Empty;
}

public class Geometry
{
    public Location location { get; set; } = new();
    public Viewport viewport { get; set; } = new();
}

public class Location
{
    /// <summary>
    /// Single-precision floats keep about seven significant digits, so 51.5073509 comes back near
    /// 51.50735.
    /// </summary>
    public float lat { get; set; }
    public float lng { get; set; }
}

public class Viewport
{
    /// <summary>
    /// The two corner points bound the place; Northeast and Southwest share the same lat/lng layout
    /// but are separate types.
    /// </summary>
    public Northeast northeast { get; set; } = new();
    public Southwest southwest { get; set; } = new();
}

public class Northeast
{
    public float lat { get; set; }
    public float lng { get; set; }
}

public class Southwest
{
    public float lat { get; set; }
    public float lng { get; set; }
}

public class Address_Components
{
    public string long_name { get; set; } = string.Empty;
    public string short_name { get; set; } = string.Empty;
    /// <summary>
    /// A component can carry several type tags, so check for membership rather than relying on
    /// position.
    /// </summary>
    public string[] types { get; set; } = [];
}
