namespace Galtaro.Common.Documents;

/// <summary>
/// Resolves the per-tenant root that prefixes a document's canonical
/// <see cref="DocumentLocation.Path"/>. The default is the zero-padded environment id
/// (Legacy used "TenantKey"); a concrete app may swap in another resolver.
/// </summary>
public interface IDocumentRootResolver
{
    /// <summary>Resolves a per-tenant root (e.g. "00007") from the environment id.</summary>
    string Resolve(int environmentId);
}
