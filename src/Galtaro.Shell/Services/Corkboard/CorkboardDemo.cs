using Microsoft.UI.Xaml.Media.Imaging;
using System.Diagnostics.CodeAnalysis;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Corkboard;

namespace Galtaro.Shell.Services.Corkboard;

/// <summary>
/// Corkboard demo mode — <c>?demo=corkboard</c> (or <see cref="Activate"/>). It swaps the board's API for the bundled
/// demo data, so the board can be shown with full, varied cards without a live backend. Off by default: with the flag
/// unset every demo branch below short-circuits and the real API applies unchanged.
/// </summary>
public static class CorkboardDemo
{
    public const string QueryValue = "corkboard";

    public static bool IsActive { get; private set; }

    /// <summary>Switches the board to the bundled demo data. Harmless to call more than once.</summary>
    public static void Activate()
    {
        // IsActive is never reset here, so once activated the demo stays on for the life of the
        // process.
        IsActive = true;
        CorkboardApiSource.UseDemo();
    }

    /// <summary>True when the raw query string asks for the Corkboard demo, e.g. <c>"?demo=corkboard"</c> or
    /// <c>"demo=corkboard"</c> (query order is unconstrained — <c>?theme=dark&amp;demo=corkboard</c> qualifies too).
    /// Anything that is not <c>demo=corkboard</c> returns false, leaving the live path unchanged.</summary>
    public static bool IsRequested(string? query)
    {
        if (string.IsNullOrWhiteSpace(query)) return false;
        // A leading "?" is optional and empty pieces such as "&&" are skipped.
        foreach (var part in query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            // Splits on the first "=" only, so a value containing "=" stays whole; a bare "demo"
            // with no "=" never qualifies.
            var kv = part.Split('=', 2);
            // Key and value are unescaped and compared case-insensitively, and the value is
            // trimmed, so "DEMO=%20Corkboard" qualifies.
            if (kv.Length == 2
                && string.Equals(Uri.UnescapeDataString(kv[0]), "demo", StringComparison.OrdinalIgnoreCase)
                && string.Equals(Uri.UnescapeDataString(kv[1]).Trim(), QueryValue, StringComparison.OrdinalIgnoreCase))
                return true;
        }

        return false;
    }

    /// <summary>Launch-URL counterpart of <see cref="IsRequested(string?)"/>; never asks for the demo.</summary>
    public static bool IsRequestedByLaunchUrl() => false;

    /// <summary>Receives the on-screen notice shown where the backend would make a real change, so the demo never meets a
    /// silent no-op.</summary>
    public static Action<string>? Notice { get; set; }

    /// <summary>Opens a demo card's customer (entity id, order id).</summary>
    public static Action<int, int>? OpenCustomer { get; set; }

    public static void Say(string message)
    {
        // Outside demo mode, or with no Notice receiver, the message is dropped.
        if (IsActive) Notice?.Invoke(message);
    }

    /// <summary>Handles a card's jump in demo mode, otherwise returns false so the live path runs untouched.</summary>
    public static bool TryJump(int entityId, int orderId, int eventId, int conversationId)
    {
        if (!IsActive) return false;
        // Event links take precedence over text conversations, which take precedence over the
        // customer; a known demo customer opens only when OpenCustomer is set.
        if (eventId > 0)
            Say("In the demo, this would open the appointment on the schedule.");
        else if (conversationId > 0)
            Say("In the demo, this would open the text conversation with the customer.");
        else if (MockCorkboardApi.DemoCustomers.ContainsKey(entityId) && OpenCustomer is { } openCustomer)
            openCustomer(entityId, orderId);
        else if (orderId > 0)
            Say("In the demo, this would open the order.");
        else
            Say("In the demo, this would open the customer.");
        // Returns true on every demo branch, even when only a notice is shown, so the live jump
        // never runs in demo mode.
        return true;
    }

    /// <summary>The card-shaped launch point for <see cref="TryJump(int,int,int,int)"/>.</summary>
    public static bool TryJump(CorkboardCardDto card) => TryJump(
        card.EntityId ?? 0,
        card.OrderId ?? 0,
        card.Kind == CorkboardCardKindEnum.Event ? card.EventId ?? 0 : 0,
        card.Kind == CorkboardCardKindEnum.Text ? card.ConversationId ?? 0 : 0);

    /// <summary>Demo card art: bundled bytes or a packaged image for the card; cards without one fall back to their
    /// avatar/glyph. <c>null</c> outside demo mode preserves the live API path.</summary>
    public static async Task<byte[]?> PhotoAsync(int cardId)
    {
        if (!IsActive) return null;
        // Inline bytes win over a packaged image for the same card id.
        if (MockCorkboardApi.DemoPhotoBytes.TryGetValue(cardId, out var inline)) return inline;
        if (!MockCorkboardApi.DemoPhotos.TryGetValue(cardId, out var packageUri)) return null;
        try
        {
            // Package paths are relative and prefixed with the ms-appx scheme.
            var file = await Windows.Storage.StorageFile.GetFileFromApplicationUriAsync(new Uri("ms-appx:///" + packageUri));
            var buffer = await Windows.Storage.FileIO.ReadBufferAsync(file);
            var bytes = new byte[buffer.Length];
            using var reader = Windows.Storage.Streams.DataReader.FromBuffer(buffer);
            reader.ReadBytes(bytes);
            return bytes;
        }
        catch
        {
            return null;
        }
    }
}
