using System.Runtime.InteropServices.WindowsRuntime;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;

namespace Galtaro.Shell.Presentation.Corkboard;

/// <summary>
/// A 256×256 seamless tileable cork texture, procedurally generated: grain cells
/// (Worley noise) with a per-pixel speckle providing the high-frequency break-up,
/// some cells weighted light, a low-frequency brightness field and sparse dust.
/// </summary>
public static class CorkTexture
{
    public const int TileSize = 256;

    private static ImageSource? _tile;
    private static Task<ImageSource?>? _building;

    public static ImageSource? Tile => _tile;

    /// <summary>
    /// The first call starts the build, and later calls share the same task. This is not
    /// thread-safe, so concurrent first calls could build twice.
    /// </summary>
    public static Task<ImageSource?> TileAsync() => _building ??= BuildAsync();

    private static async Task<ImageSource?> BuildAsync()
    {
        try
        {
            // Only the pixel math runs off-thread. The WriteableBitmap is created after the await,
            // on the caller's context.
            var px = await Task.Run(BuildPixels);
            var wb = new WriteableBitmap(TileSize, TileSize);
            using (var s = wb.PixelBuffer.AsStream())
                s.Write(px, 0, px.Length);

            wb.Invalidate();
            _tile = wb;
        }
        catch (Exception) { }

        // On failure _tile stays null, and the cached task keeps returning null without retrying.
        return _tile;
    }

    /// <summary>BGRA pixel data, top-down rows.</summary>
    private static byte[] BuildPixels()
    {
        const int N = TileSize;
        var red = new float[N * N];
        var green = new float[N * N];
        var blue = new float[N * N];

        // Grain centres: jittered per 4px cell. Colour is an rgb ramp: most grains a
        // warm mid-tone, some pale, some dark flecks.
        const int G = 4;
        // A fixed seed gives identical output on every run.
        var rnd = new Random(1428);
        (float r, float g, float b) warm = (202, 162, 116);
        (float r, float g, float b) cool = (136, 96, 62);
        var cells = new List<(double x, double y, float r, float g, float b)>[64 * 64];
        for (int cy = 0; cy < 64; cy++)
        for (int cx = 0; cx < 64; cx++)
        {
            var list = new List<(double, double, float, float, float)>();
            // Half the cells get two grains, giving about 6100 grains per tile.
            int count = rnd.NextDouble() < 0.5 ? 2 : 1;
            for (int k = 0; k < count; k++)
            {
                var x = (cx + rnd.NextDouble()) * G;
                var y = (cy + rnd.NextDouble()) * G;
                var t = (float)Math.Pow(rnd.NextDouble(), 1.2); // 0 = pale end … 1 = dark end
                if (rnd.NextDouble() < 0.07)
                    t = 1.2f + (float)rnd.NextDouble() * 0.4f; // dark fleck
                var jit = (float)(rnd.NextDouble() - 0.5) * 16f; // per-grain brightness jitter
                list.Add((x, y,
                    warm.r + (cool.r - warm.r) * t + jit,
                    warm.g + (cool.g - warm.g) * t,
                    warm.b + (cool.b - warm.b) * t - jit * 0.6f));
            }
            cells[cy * 64 + cx] = list;
        }

        for (int y = 0; y < N; y++)
        for (int x = 0; x < N; x++)
        {
            double d1 = double.MaxValue, d2 = double.MaxValue;
            double dx1 = 0, dy1 = 0;
            (double x, double y, float r, float g, float b) near = default;

            int cx0 = x / G, cy0 = y / G;
            // Searching ±2 cells (±8px) covers the nearest and second-nearest grains, because any
            // 4px cell holds at least one grain.
            for (int oy = -2; oy <= 2; oy++)
            for (int ox = -2; ox <= 2; ox++)
            {
                // Wrapping the cell index (mod 64, kept non-negative for negative offsets) makes
                // the Worley field tile seamlessly; 64 cells × 4px = 256 = TileSize, so this grid
                // only matches while TileSize stays 256.
                int cx = ((cx0 + ox) % 64 + 64) % 64;
                int cy = ((cy0 + oy) % 64 + 64) % 64;
                foreach (var p in cells[cy * 64 + cx])
                {
                    // The offset (cx0 + ox - cx) * G moves a wrapped grain back to the unwrapped
                    // side, so distances are measured across the tile edge. At x=0 with ox=-1, cx
                    // becomes 63 and the grain shifts by -256.
                    double ddx = x + 0.5 - (p.x + (cx0 + ox - cx) * G);
                    double ddy = y + 0.5 - (p.y + (cy0 + oy - cy) * G);
                    double d = Math.Sqrt(ddx * ddx + ddy * ddy);
                    // Keeps the two smallest distances: d2 - d1 drives the shadowed boundary, and
                    // the offset to the nearest grain drives directional lighting.
                    if (d < d1) { d2 = d1; d1 = d; near = p; dx1 = ddx; dy1 = ddy; }
                    else if (d < d2) d2 = d;
                }
            }

            // Grain body: raised near the centre, with a shadowed boundary —
            // the bump of a real grain.
            double wall = Math.Pow(Math.Clamp((d2 - d1) / 0.9, 0, 1), 0.7);
            // The shared Random is drawn in a fixed order, so changing or reordering any draw
            // changes the whole texture, even with the same seed.
            double shiny = rnd.NextDouble() < 0.75 ? 1 - (1 - wall) * 0.35 : 1;
            // Lighting comes from the up-left diagonal (0.707 ≈ 1/√2). Math.Min(1, d1 / 2) fades
            // it to zero at the grain centre.
            double lig = -(dx1 + dy1) * 0.70710678 / (d1 + 2) * Math.Min(1, d1 / 2);
            double bright = shiny * (1 + 0.08 * lig);

            // High-frequency per-pixel "roughness" — ±9 per channel white noise.
            var s = (float)(rnd.NextDouble() - 0.5) * 18f;
            int k = y * N + x;
            red[k] = (float)(near.r * bright) + s;
            green[k] = (float)(near.g * bright) + s * 0.9f;
            blue[k] = (float)(near.b * bright) + s * 0.7f;
        }

        // Dust flecks: soft circular darkenings.
        for (int i = 0; i < 1100; i++)
        {
            var cx = (int)(rnd.NextDouble() * N);
            var cy = (int)(rnd.NextDouble() * N);
            var rad = 0.5 + rnd.NextDouble();
            var alpha = 0.35 + rnd.NextDouble() * 0.35;
            for (int dy = -2; dy <= 2; dy++)
            for (int dx = -2; dx <= 2; dx++)
            {
                var dist = Math.Sqrt(dx * dx + dy * dy) / rad;
                if (dist > 1) continue;
                var m = (float)(1 - alpha * (1 - dist * dist));
                // Dust wraps around the edges like everything else, so specks near the border stay
                // seamless.
                int k = ((cy + dy) % N + N) % N * N + ((cx + dx) % N + N) % N;
                red[k] *= m; green[k] *= m; blue[k] *= m;
            }
        }

        // Cross-grain blend: a 3×3 box filter smooths the flat cell plateaus into each
        // other, mixed with the original pixel. Output is BGRA, top-down.
        var px2 = new byte[N * N * 4];
        for (int y = 0; y < N; y++)
        for (int x = 0; x < N; x++)
        {
            float sr = 0, sg = 0, sb = 0;
            for (int oy = -1; oy <= 1; oy++)
            for (int ox = -1; ox <= 1; ox++)
            {
                int k = ((y + oy) % N + N) % N * N + ((x + ox) % N + N) % N;
                sr += red[k]; sg += green[k]; sb += blue[k];
            }
            // Low-frequency brightness wander (range ≈ ±3.5%) so the surface never
            // looks like one flat slab; the sin terms are periodic over the tile.
            var ang = 2 * Math.PI * x / N;
            var angY = 2 * Math.PI * y / N;
            var wander = (float)(1 + 0.02 * Math.Sin(ang + 1.3) * Math.Cos(angY * 2 + 0.4)
                                   + 0.015 * Math.Sin(ang * 3 + angY * 2 + 2.1));
            int px = y * N + x;
            // The clamp matters because speckle and jitter can push values outside 0–255, and dark
            // flecks with t up to 1.6 can too. A cast alone would wrap.
            px2[px * 4]     = (byte)Math.Clamp((blue[px] * 0.45f + sb / 9 * 0.55f) * wander, 0, 255);
            px2[px * 4 + 1] = (byte)Math.Clamp((green[px] * 0.45f + sg / 9 * 0.55f) * wander, 0, 255);
            px2[px * 4 + 2] = (byte)Math.Clamp((red[px] * 0.45f + sr / 9 * 0.55f) * wander, 0, 255);
            px2[px * 4 + 3] = 255;
        }

        return px2;
    }
}
