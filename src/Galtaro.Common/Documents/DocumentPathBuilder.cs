namespace Galtaro.Common.Documents;

/// <summary>
/// Builds the container-relative paths for the hashed document store. The directory
/// fan-out uses the last four digits of the zero-padded document id, reversed, in two
/// levels of two characters each.
/// </summary>
public static class DocumentPathBuilder
{
    /// <summary>Default per-tenant root: zero-padded environment id (Legacy used "TenantKey").</summary>
    public static string DefaultRoot(int environmentId) => $"{environmentId:00000}";

    /// <summary>The original document's 2-level fan-out directory (e.g., <c>10/00</c> for id 1).</summary>
    public static string HowardDirectory(string root, int documentId)
    {
        // Pads to eight digits, then reverses so the fastest-changing digits pick the directory:
        // id 1234 gives "43210000", so "43/21". Ids wider than eight digits still fan out on their
        // last four digits.
        var reversed = documentId.ToString("00000000").Reverse().ToArray();
        return $"{root}/{reversed[0]}{reversed[1]}/{reversed[2]}{reversed[3]}";
    }

    /// <summary>
    /// The stored name is the padded id plus the upload's extension; the rest of the file name is
    /// dropped.
    /// </summary>
    public static string Howard(string root, int documentId, string fileName)
    {
        string ext = Path.GetExtension(fileName);
        // GetExtension keeps the leading dot and is empty when the name has none, e.g.
        // "00001234.pdf".
        return $"{HowardDirectory(root, documentId)}/{documentId:00000000}{ext}";
    }

    public static string Thumbnail(string root, int documentId) =>
        $"{HowardDirectory(root, documentId)}/{documentId:00000000}-thumb.jpg";

    /// <summary>
    /// The page number goes in as given, unpadded.
    /// </summary>
    public static string Preview(string root, int documentId, int page) =>
        $"{HowardDirectory(root, documentId)}/{documentId:00000000}-preview-{page}.jpg";

    // Legacy paths (flat directory; "<tenant>/<id>.jpg|pdf").
    public static string LegacyThumbnail(string root, int documentId) => $"{root}/{documentId:00000000}.jpg";
    public static string LegacyPreview(string root, int documentId) => $"{root}/{documentId:00000000}.pdf";

    // Convenience overloads that take an environment id directly.
    public static string HowardDirectory(int environmentId, int documentId) =>
        HowardDirectory(DefaultRoot(environmentId), documentId);
    public static string Howard(int environmentId, int documentId, string fileName) =>
        Howard(DefaultRoot(environmentId), documentId, fileName);
    public static string Thumbnail(int environmentId, int documentId) =>
        Thumbnail(DefaultRoot(environmentId), documentId);
    public static string Preview(int environmentId, int documentId, int page) =>
        Preview(DefaultRoot(environmentId), documentId, page);
    public static string LegacyThumbnail(int environmentId, int documentId) =>
        LegacyThumbnail(DefaultRoot(environmentId), documentId);
    public static string LegacyPreview(int environmentId, int documentId) =>
        LegacyPreview(DefaultRoot(environmentId), documentId);
}
