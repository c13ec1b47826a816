/*
 * Immutable record reporting whether a geography API key has a problem, with a message and
 * separate state strings for Places and Geocoding. Every string starts empty rather than null.
 * Each value can be set only in an object initializer or a with expression.
 */
namespace Galtaro.Data.Dto.Geography
{
    public sealed record GeographyKeyStatusDto
    {
        private readonly bool _HasProblem;
        private readonly string _Message = string.Empty;
        private readonly string _PlacesState = string.Empty;
        private readonly string _GeocodingState = string.Empty;

        public bool HasProblem
        {
            get { return _HasProblem; }
            init { _HasProblem = value; }
        }

        public string Message
        {
            get { return _Message; }
            init { _Message = value; }
        }

        public string PlacesState
        {
            get { return _PlacesState; }
            init { _PlacesState = value; }
        }

        public string GeocodingState
        {
            get { return _GeocodingState; }
            init { _GeocodingState = value; }
        }
    }
}
