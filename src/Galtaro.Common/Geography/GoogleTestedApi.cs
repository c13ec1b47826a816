namespace Galtaro.Common.Geography;

/// <summary>The Google APIs the key tester reports on.</summary>
public enum GoogleTestedApi
{
    /// <summary>
    /// Numbered apart from GoogleSku: Geocoding is 2 here but 3 there.
    /// </summary>
    PlacesNew = 1,
    Geocoding = 2,
    Routes = 3,
    Directions = 4,
    DistanceMatrix = 5,

    // Names the Google key tester probes by; the same values as the APIs above.
    AutocompleteApi = PlacesNew,
    FindAddressApi = Geocoding,
    RouteApi = Routes,
    RouteDirectionApi = Directions,
    DistanceMatrixApi = DistanceMatrix,
}
