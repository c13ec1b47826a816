namespace Galtaro.Common.Documents;

/// <summary>
/// Object-name derivations shared by the callers that did NOT write the object: stored
/// paths may carry the extension in a different case, and a <c>.jpeg</c> original may
/// have been stored under a <c>.jpg</c> name.
/// </summary>
public static class DocumentBlobNames
{
    /// <summary>The names to try, in reader precedence: every case variant for an original,
    /// the path as-is for any other artifact.</summary>
    public static IReadOnlyList<string> ReadCandidates(DocumentArtifact artifact, string path)
        => artifact == DocumentArtifact.Original ? Candidates(path) : [path];

    /// <summary>The path as given, then its all-lower and all-upper extension spellings; for a
    /// <c>.jpeg</c> path, the same variants of the <c>.jpg</c> sibling follow. No duplicates.</summary>
    public static IReadOnlyList<string> Candidates(string path)
    {
        // At most three variants each for the path and its .jpg sibling.
        List<string> result = new(6);

        static void AddCaseVariants(List<string> result, string path)
        {
            (string stem, string ext) = Split(path);
            // The ordinal check drops repeats, e.g. an extension already in lower case adds its
            // lower variant only once.
            foreach (string variant in new[] { path, stem + ext.ToLowerInvariant(), stem + ext.ToUpperInvariant() })
                if (!result.Contains(variant, StringComparer.Ordinal))
                    result.Add(variant);
        }

        AddCaseVariants(result, path);
        (string stemOfPath, string extOfPath) = Split(path);
        // The .jpg siblings come after, so the path as given is always tried first.
        if (extOfPath.Equals(".jpeg", StringComparison.OrdinalIgnoreCase))
            AddCaseVariants(result, stemOfPath + ".jpg");
        return result;
    }

    private static (string Stem, string Ext) Split(string path)
    {
        int dot = path.LastIndexOf('.');
        // A dot counts only after the last '/': "a.b/scan" has no extension, "a/scan.JPEG" splits
        // to ("a/scan", ".JPEG").
        return dot > path.LastIndexOf('/') ? (path[..dot], path[dot..]) : (path, string.Empty);
    }
}
