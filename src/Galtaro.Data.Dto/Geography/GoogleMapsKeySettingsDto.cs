/*
 * Immutable records that carry Google Maps key settings and a request to test a key. Each property
 * is backed by a readonly field that is set only through init, so values come from object
 * initializers or with expressions. Any string left unset reads as empty rather than null.
 */
namespace Galtaro.Data.Dto.Geography
{
    public sealed record GoogleMapsKeySettingsDto
    {
        private readonly string _ApiKey = string.Empty;
        private readonly string _ApiKeyMasked = string.Empty;
        /// <summary>
        /// HasApiKey is stored on its own and is not computed from ApiKey, so whoever creates the
        /// record must keep the two consistent.
        /// </summary>
        private readonly bool _HasApiKey;
        private readonly string _AccountEmail = string.Empty;
        private readonly string _ProjectNumber = string.Empty;

        public string ApiKey
        {
            get { return _ApiKey; }
            init { _ApiKey = value; }
        }

        public string ApiKeyMasked
        {
            get { return _ApiKeyMasked; }
            init { _ApiKeyMasked = value; }
        }

        public bool HasApiKey
        {
            get { return _HasApiKey; }
            init { _HasApiKey = value; }
        }

        public string AccountEmail
        {
            get { return _AccountEmail; }
            init { _AccountEmail = value; }
        }

        public string ProjectNumber
        {
            get { return _ProjectNumber; }
            init { _ProjectNumber = value; }
        }
    }

    public sealed record GoogleKeyTestRequestDto
    {
        private readonly string _ApiKey = string.Empty;

        public string ApiKey
        {
            get { return _ApiKey; }
            init { _ApiKey = value; }
        }
    }
}
