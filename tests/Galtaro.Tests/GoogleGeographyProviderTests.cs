/*
 * Drives the Google geography provider through a stub HTTP handler that returns a fixed Geocoding
 * reply. It then checks the parsed coordinates, the precision and the county, and checks that the
 * request URL carried the API key from the settings the provider was made with.
 */
using System.Net;
using System.Text;
using System.Text.Json;
using Galtaro.Data.Dto.Geography;
using Geography.Google;

namespace Galtaro.Tests;

public class GoogleGeographyProviderTests
{
    /// <summary>Answers every request with one canned body and keeps the URL it was asked for.</summary>
    private sealed class StubHandler(string body) : HttpMessageHandler
    {
        public Uri? LastUri { get; private set; }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken ct)
        {
            // The URL is kept so the test can inspect the query string the provider built.
            LastUri = request.RequestUri;
            return Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK)
            {
                Content = new StringContent(body, Encoding.UTF8, "application/json"),
            });
        }
    }

    [Fact]
    public async Task Geocode_reads_location_precision_and_county_from_the_Geocoding_answer()
    {
        // The assertions expect the ROOFTOP location type to map to Exact precision and the
        // administrative_area_level_2 component to give the county.
        const string answer = """
            {"status":"OK","results":[{
              "place_id":"p1","formatted_address":"1 Main St, Springfield, IL 62701, USA",
              "address_components":[
                {"long_name":"Sangamon County","short_name":"Sangamon County","types":["administrative_area_level_2","political"]}],
              "geometry":{"location":{"lat":39.78172631,"lng":-89.65014812},"location_type":"ROOFTOP"}}]}
            """;
        var handler = new StubHandler(answer);
        var provider = new GoogleGeographyProviderFactory(new HttpClient(handler), JsonSerializerOptions.Default)
            .GetProvider(new GeographyApiSettingsDto { ApiKey = "test-key" });

        var result = await provider.GeocodeAddressAsync("1 Main St, Springfield");

        Assert.NotNull(result);
        // The reply's eight-decimal coordinates are expected back at seven decimals: 39.78172631
        // becomes 39.7817263, and -89.65014812 becomes -89.6501481.
        Assert.Equal(39.7817263, result.Value.Latitude);
        Assert.Equal(-89.6501481, result.Value.Longitude);
        Assert.Equal(GeocodePrecisionEnum.Exact, result.Value.Precision);
        // The trailing "County" is dropped from the component's long name.
        Assert.Equal("Sangamon", result.Value.County);
        Assert.Contains("key=test-key", handler.LastUri!.Query);
    }
}
