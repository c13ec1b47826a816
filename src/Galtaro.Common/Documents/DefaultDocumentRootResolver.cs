namespace Galtaro.Common.Documents;

/// <summary>Default per-tenant root resolver: the zero-padded environment id (Legacy used "TenantKey").</summary>
public sealed class DefaultDocumentRootResolver : IDocumentRootResolver
{
    /// <summary>Resolves a per-tenant root from the environment id.</summary>
    public string Resolve(int environmentId) => DocumentPathBuilder.DefaultRoot(environmentId);

    /// <summary>Singleton instance; safe since it has no state.</summary>
    public static readonly DefaultDocumentRootResolver Instance = new();
}
