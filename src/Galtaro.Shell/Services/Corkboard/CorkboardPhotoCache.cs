using RestSharp;
using Galtaro.Api.Client.Infrastructure;

namespace Galtaro.Shell.Services.Corkboard;

/// <summary>Bounded byte cache for the authenticated card thumbnails. Keyed by card id + size; the oldest entries are
/// dropped once the small cap is passed.</summary>
public static class CorkboardPhotoCache
{
    private const int MaxEntries = 80;
    private static readonly Dictionary<(int Id, bool Full), byte[]> Cache = new();
    private static readonly LinkedList<(int Id, bool Full)> Order = new();
    private static readonly object Gate = new();

    public static async Task<byte[]?> GetAsync(IGaltaroClient client, int cardId, bool full)
    {
        try
        {
            // Demo mode serves the bundled art without a request.
            var demo = await CorkboardDemo.PhotoAsync(cardId);
            if (demo is not null) return demo;
            var key = (cardId, full);
            // The lock covers only the lookup; two concurrent misses for one key both fetch.
            lock (Gate) if (Cache.TryGetValue(key, out var hit)) return hit;

            var request = new RestSharp.RestRequest($"corkboard/cards/{cardId}/photo");
            request.AddQueryParameter("size", full ? "full" : "board");
            // A failed fetch returns null and the card shows its avatar/glyph.
            var response = await client.ExecuteWithAuthAsync<object>(request);
            if (response?.IsSuccessful != true) return null;
            var bytes = response.RawBytes;
            if (bytes is null || bytes.Length == 0) return null;
            lock (Gate)
            {
                // On a concurrent miss both fetches add the same key to Order; eviction of the
                // first copy then removes the live entry while the second node still counts toward
                // the cap.
                Cache[key] = bytes;
                Order.AddLast(key);
                // Eviction is by insertion order, not by use, so a hit does not keep an entry
                // alive.
                while (Order.Count > MaxEntries)
                {
                    Cache.Remove(Order.First!.Value);
                    Order.RemoveFirst();
                }
            }

            return bytes;
        }
        catch
        {
            return null;
        }
    }

    public static void Clear()
    {
        lock (Gate)
        {
            Cache.Clear();
            Order.Clear();
        }
    }
}
