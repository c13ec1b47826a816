using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace Galtaro.Shell.Helpers;

/// <summary>Persists the last-good avatar image to disk. The signed URL's path is the
/// user's stable blob path; <c>?v=</c> is a content stamp. The cache file is named
/// <c>{sha256(path)}_{stamp}.jpg</c>, so <see cref="WriteAsync"/> can delete every other
/// stamp's file for the same path after placing the newly-fetched image. No-ops on
/// browser/WASM and on failure. The absolute path is never stored.</summary>
internal static class AvatarDiskCache
{
    // Memoized: the cache folder is resolved once per process.
    private static readonly Lazy<string?> Folder = new(ResolveFolder);

    public static async Task<byte[]?> TryReadAsync(string signedUrl)
    {
        try
        {
            var folder = Folder.Value;
            // A URL without a numeric v stamp is never cached, so reads and writes both no-op.
            if (folder is null || Parse(signedUrl) is not var (key, file))
            {
                return null;
            }

            var path = Path.Combine(folder, file);
            if (!File.Exists(path))
            {
                return null;
            }

            var bytes = await File.ReadAllBytesAsync(path);
            // An empty file counts as a miss, matching WriteAsync never storing zero bytes.
            return bytes.Length == 0 ? null : bytes;
        }
        catch
        {
            return null;
        }
    }

    public static async Task WriteAsync(string signedUrl, byte[] bytes)
    {
        try
        {
            if (bytes.Length == 0)
            {
                return;
            }

            var folder = Folder.Value;
            if (folder is null || Parse(signedUrl) is not var (key, file))
            {
                return;
            }

            // Write the new file first, then sweep every other stamp's file for
            // this same path-key.
            var path = Path.Combine(folder, file);
            // Writing to a temp file and then moving it means readers never see a half-written
            // image under the final name.
            var temp = path + ".tmp";
            await File.WriteAllBytesAsync(temp, bytes);
            File.Move(temp, path, overwrite: true);

            // The sweep runs only after the new file is in place, so a failed write leaves the
            // previous stamp's image readable.
            foreach (var other in Directory.EnumerateFiles(folder, key + "_*.jpg"))
            {
                if (!string.Equals(Path.GetFileName(other), file, StringComparison.OrdinalIgnoreCase))
                {
                    File.Delete(other);
                }
            }
        }
        catch
        {
        }
    }

    private static (string Key, string File)? Parse(string signedUrl)
    {
        if (!Uri.TryCreate(signedUrl, UriKind.Absolute, out var uri))
        {
            return null;
        }

        string? tenant = null;
        long? stamp = null;
        // Only tenant and v are read; other query parameters, such as signature fields, do not
        // affect the key, and a later duplicate overwrites an earlier one.
        foreach (var pair in uri.Query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            var idx = pair.IndexOf('=');
            if (idx <= 0)
            {
                continue;
            }

            var name = pair[..idx];
            var value = Uri.UnescapeDataString(pair[(idx + 1)..]);
            if (name == "tenant")
            {
                tenant = value;
            }
            else if (name == "v" && long.TryParse(value, out var parsed))
            {
                stamp = parsed;
            }
        }

        if (stamp is null)
        {
            return null;
        }

        // Host, path and tenant are lowercased together, so the same blob under another tenant
        // gets its own key; a missing tenant leaves an empty segment after the pipe.
        var canonical = (uri.Authority + uri.AbsolutePath + "|" + tenant).ToLowerInvariant();
        // Keeps 32 hex characters, that is 128 bits of the hash, which keeps file names short.
        var hash = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(canonical)))[..32];
        return (hash, $"{hash}_{stamp}.jpg");
    }

    /// <summary>Resolves this platform's avatar cache directory.</summary>
    /// <returns>The directory path, or <c>null</c> when no per-user cache location is available.</returns>
    private static string? ResolveFolder()
    {
        // Browser/WASM has no usable local cache folder, so every operation no-ops there.
        if (OperatingSystem.IsBrowser())
        {
            return null;
        }

        try
        {
            var folder = Path.Combine(Windows.Storage.ApplicationData.Current.LocalCacheFolder.Path, "avatars");
            Directory.CreateDirectory(folder);
            return folder;
        }
        catch
        {
            return null;
        }
    }
}
